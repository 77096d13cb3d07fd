// Stand-in for DevExpress.Utils (DevExpress WinForms): format settings, super tooltips, appearance
// settings for buttons, and the mouse event args the grid passes to its DoubleClick handlers.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum FormatType
    {
        DateTime
    }

    // A format string and its kind, as used by DateEdit's DisplayFormat and EditFormat.
    public class FormatInfo
    {
        public string FormatString { get; set; } = "";
        public FormatType FormatType { get; set; }
    }

    public abstract class BaseToolTipItem
    {
        public string Text { get; set; }
        public int LeftIndent { get; set; }
    }

    public class ToolTipItem : BaseToolTipItem
    {
    }

    public class ToolTipTitleItem : BaseToolTipItem
    {
    }

    // A tooltip made of several lines; the ribbon shows it as a plain WinForms tooltip.
    public class SuperToolTip
    {
        public List<BaseToolTipItem> Items { get; } = new List<BaseToolTipItem>();

        internal string ToText()
        {
            return string.Join(Environment.NewLine, Items.Select(x => x.Text));
        }
    }

    // Font settings of a control; the font is applied to the owner when UseFont is on.
    public class AppearanceObject
    {
        private readonly Control owner;
        private Font font;

        internal AppearanceObject(Control owner)
        {
            this.owner = owner;
            Options = new AppearanceOptions(this);
        }

        public AppearanceOptions Options { get; }

        public Font Font
        {
            get { return font; }
            set
            {
                font = value;
                Apply();
            }
        }

        internal void Apply()
        {
            if (Options.UseFont && font != null)
            {
                owner.Font = font;
            }
        }
    }

    public class AppearanceOptions
    {
        private readonly AppearanceObject appearance;
        private bool useFont;

        internal AppearanceOptions(AppearanceObject appearance)
        {
            this.appearance = appearance;
        }

        public bool UseFont
        {
            get { return useFont; }
            set
            {
                useFont = value;
                appearance.Apply();
            }
        }
    }

    public class DXMouseEventArgs : MouseEventArgs
    {
        internal DXMouseEventArgs(MouseButtons buttons, int clicks, int x, int y, int delta)
            : base(buttons, clicks, x, y, delta)
        {
        }
    }
}

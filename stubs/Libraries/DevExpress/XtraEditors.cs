// Stand-in for DevExpress.XtraEditors (DevExpress WinForms) with its Controls, Repository and Mask
// namespaces: SimpleButton, CheckEdit and ComboBoxEdit built on the WinForms button, check box and
// combo box, a text-box based DateEdit, and the Properties (repository item) objects they carry.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public enum ImageLocation
    {
        MiddleCenter
    }

    public class SimpleButton : Button
    {
        private string toolTipText;
        private System.Windows.Forms.ToolTip toolTip;

        public SimpleButton()
        {
            Appearance = new AppearanceObject(this);
        }

        public AppearanceObject Appearance { get; }

        // MiddleCenter, the only location, is where a WinForms button puts its image already.
        public ImageLocation ImageLocation { get; set; }

        // Shown as a WinForms tooltip over the button.
        public string ToolTip
        {
            get { return toolTipText; }
            set
            {
                toolTipText = value;
                if (toolTip == null)
                {
                    toolTip = new System.Windows.Forms.ToolTip();
                }
                toolTip.SetToolTip(this, value);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && toolTip != null)
            {
                toolTip.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    // A check box whose EditValue is its Checked state as a bool.
    public class CheckEdit : CheckBox
    {
        public CheckEdit()
        {
            Properties = new RepositoryItemCheckEdit(this);
        }

        public RepositoryItemCheckEdit Properties { get; }

        public object EditValue
        {
            get { return Checked; }
            set { Checked = value != null && Convert.ToBoolean(value); }
        }
    }

    // An editable combo box: text that is not among the items is kept. With TextEditStyle other
    // than Standard, typing is blocked and only the list can change the value.
    public class ComboBoxEdit : ComboBox
    {
        public ComboBoxEdit()
        {
            Properties = new RepositoryItemComboBox(this);
        }

        public RepositoryItemComboBox Properties { get; }

        // The selected item, or else the text.
        public object EditValue
        {
            get { return SelectedItem ?? Text; }
            set { Text = value == null ? "" : value.ToString(); }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (Properties.TextEditStyle != TextEditStyles.Standard)
            {
                e.Handled = true;
            }
            base.OnKeyPress(e);
        }
    }

    // A text box holding a date. EditValue is a DateTime or null; the text shows it in the display
    // format (else the edit format, else the culture's short date). Text that parses as no date
    // stays as typed and leaves EditValue null.
    public class DateEdit : Control
    {
        private readonly TextBox box = new TextBox { Dock = DockStyle.Fill };
        private object editValue;
        private bool updating;

        public DateEdit()
        {
            Properties = new RepositoryItemDateEdit();
            Size = new Size(100, 20);
            box.TextChanged += BoxTextChanged;
            Controls.Add(box);
        }

        public RepositoryItemDateEdit Properties { get; }

        public event EventHandler EditValueChanged;

        public object EditValue
        {
            get { return editValue; }
            set
            {
                string text = value is DateTime date ? date.ToString(Format()) : (value == null ? "" : value.ToString());
                SetValue(value, text);
            }
        }

        public override string Text
        {
            get { return box.Text; }
            set
            {
                DateTime? date = Parse(value);
                if (date.HasValue)
                {
                    SetValue(date.Value, date.Value.ToString(Format()));
                }
                else
                {
                    SetValue(null, value ?? "");
                }
            }
        }

        private string Format()
        {
            if (!string.IsNullOrEmpty(Properties.DisplayFormat.FormatString))
            {
                return Properties.DisplayFormat.FormatString;
            }
            if (!string.IsNullOrEmpty(Properties.EditFormat.FormatString))
            {
                return Properties.EditFormat.FormatString;
            }
            return CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
        }

        private DateTime? Parse(string text)
        {
            DateTime date;
            if (string.IsNullOrWhiteSpace(text))
            {
                return null;
            }
            if (DateTime.TryParseExact(text, Format(), CultureInfo.CurrentCulture, DateTimeStyles.None, out date) || DateTime.TryParse(text, out date))
            {
                return date;
            }
            return null;
        }

        private void SetValue(object value, string text)
        {
            updating = true;
            box.Text = text;
            updating = false;
            ChangeEditValue(value);
        }

        private void ChangeEditValue(object value)
        {
            if (!Equals(editValue, value))
            {
                editValue = value;
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        // Typing updates EditValue but leaves the typed text alone.
        private void BoxTextChanged(object sender, EventArgs e)
        {
            if (!updating)
            {
                DateTime? date = Parse(box.Text);
                ChangeEditValue(date.HasValue ? (object)date.Value : null);
            }
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines
    {
        Combo
    }

    public enum TextEditStyles
    {
        Standard,
        DisableTextEditor
    }

    // A button of an editor; kept but not drawn.
    public class EditorButton
    {
        public EditorButton(ButtonPredefines kind)
        {
        }
    }
}

namespace DevExpress.XtraEditors.Mask
{
    public class MaskProperties
    {
        public string EditMask { get; set; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    // Settings of an editor (its Properties); BeginInit/EndInit do nothing.
    public class RepositoryItem : ISupportInitialize
    {
        public string Name { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class RepositoryItemSpinEdit : RepositoryItem
    {
        public bool AutoHeight { get; set; } = true;
        public List<EditorButton> Buttons { get; } = new List<EditorButton>();
        public decimal MaxValue { get; set; }
        public decimal MinValue { get; set; }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private readonly CheckEdit owner;

        internal RepositoryItemCheckEdit(CheckEdit owner)
        {
            this.owner = owner;
        }

        // The text shown beside the box.
        public string Caption
        {
            get { return owner.Text; }
            set { owner.Text = value; }
        }
    }

    public class RepositoryItemComboBox : RepositoryItem
    {
        private readonly ComboBoxEdit owner;

        internal RepositoryItemComboBox(ComboBoxEdit owner)
        {
            this.owner = owner;
        }

        public List<EditorButton> Buttons { get; } = new List<EditorButton>();
        public TextEditStyles TextEditStyle { get; set; }

        public ComboBox.ObjectCollection Items
        {
            get { return owner.Items; }
        }

        public bool Sorted
        {
            get { return owner.Sorted; }
            set { owner.Sorted = value; }
        }
    }

    public class RepositoryItemDateEdit : RepositoryItem
    {
        public List<EditorButton> Buttons { get; } = new List<EditorButton>();
        public RepositoryItemTimeEdit CalendarTimeProperties { get; } = new RepositoryItemTimeEdit();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
        public MaskProperties Mask { get; } = new MaskProperties();
    }

    public class RepositoryItemTimeEdit : RepositoryItem
    {
        public List<EditorButton> Buttons { get; } = new List<EditorButton>();
    }
}

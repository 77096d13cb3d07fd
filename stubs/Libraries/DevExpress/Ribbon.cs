// Stand-in for DevExpress.XtraBars.Ribbon (DevExpress WinForms): a ribbon docked at the top of a
// form. It shows one tab per RibbonPage, a group box per RibbonPageGroup and, for each item link,
// a real WinForms control named after the item: a Button for a BarButtonItem, a button-style
// CheckBox for a BarToggleSwitchItem and a NumericUpDown for a spin-edit BarEditItem. Later
// changes to an item's Caption, Visibility, Enabled, SuperTip or Checked show on its control.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars.Ribbon
{
    public enum RibbonQuickAccessToolbarLocation
    {
        Hidden
    }

    public class RibbonControl : Control, ISupportInitialize
    {
        private readonly TabControl tabs = new TabControl();
        private readonly ToolTip toolTip = new ToolTip();
        private readonly Dictionary<BarItem, List<Control>> linkControls = new Dictionary<BarItem, List<Control>>();
        private bool initializing;

        public RibbonControl()
        {
            ExpandCollapseItem = new BarButtonItem();
            Items = new List<BarItem>();
            Pages = new OwnedCollection<RibbonPage>(page =>
            {
                page.Ribbon = this;
                Rebuild();
            });
            RepositoryItems = new List<RepositoryItem>();
            Dock = DockStyle.Top;
            Height = 116;
            tabs.Dock = DockStyle.Fill;
            Controls.Add(tabs);
        }

        public BarButtonItem ExpandCollapseItem { get; }
        public List<BarItem> Items { get; }
        public int MaxItemId { get; set; }
        public OwnedCollection<RibbonPage> Pages { get; }
        public List<RepositoryItem> RepositoryItems { get; }
        /// <summary>
        /// Only stored: this stub draws no quick access toolbar, so Hidden changes nothing. In
        /// DevExpress this value decides where that toolbar shows.
        /// </summary>
        public RibbonQuickAccessToolbarLocation ToolbarLocation { get; set; }

        public void BeginInit()
        {
            initializing = true;
        }

        public void EndInit()
        {
            initializing = false;
            Rebuild();
        }

        // Recreates every tab, group and item control; skipped between BeginInit and EndInit.
        // Names are never left null: Mono's Controls.Find throws on a child with a null Name.
        internal void Rebuild()
        {
            if (initializing)
            {
                return;
            }
            linkControls.Clear();
            TabPage[] oldPages = tabs.TabPages.Cast<TabPage>().ToArray();
            tabs.TabPages.Clear();
            foreach (TabPage old in oldPages)
            {
                old.Dispose();
            }
            foreach (RibbonPage page in Pages)
            {
                var tabPage = new TabPage(page.Text) { Name = page.Name ?? "" };
                var groupsPanel = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false };
                foreach (RibbonPageGroup group in page.Groups)
                {
                    var box = new GroupBox { Name = group.Name ?? "", Text = group.Text, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink };
                    var itemsPanel = new FlowLayoutPanel { AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, WrapContents = false, Location = new Point(3, 16) };
                    foreach (BarItemLink link in group.ItemLinks.Links)
                    {
                        Control control = CreateItemControl(link.Item);
                        if (control == null)
                        {
                            continue;
                        }
                        if (link.BeginGroup)
                        {
                            itemsPanel.Controls.Add(new Label { Width = 2, Height = 56, BorderStyle = BorderStyle.Fixed3D });
                        }
                        itemsPanel.Controls.Add(control);
                    }
                    box.Controls.Add(itemsPanel);
                    groupsPanel.Controls.Add(box);
                }
                tabPage.Controls.Add(groupsPanel);
                tabs.TabPages.Add(tabPage);
            }
        }

        private Control CreateItemControl(BarItem item)
        {
            Control control;
            if (item is BarToggleSwitchItem toggle)
            {
                var check = new CheckBox { Appearance = Appearance.Button, AutoSize = true, MinimumSize = new Size(0, 28), TextAlign = ContentAlignment.MiddleCenter };
                check.CheckedChanged += (s, e) => toggle.Checked = check.Checked;
                control = check;
            }
            else if (item is BarEditItem editItem)
            {
                // Only spin editors get a control here. A BarEditItem with any other editor, or
                // with none, shows nothing in this stub, while DevExpress shows the item with its
                // editor.
                var spin = editItem.Edit as RepositoryItemSpinEdit;
                if (spin == null)
                {
                    return null;
                }
                // The number typed here never reaches the item, because this stub's BarEditItem
                // has no EditValue. In DevExpress, BarEditItem.EditValue follows the editor.
                var number = new NumericUpDown { Width = 60 };
                // When MinValue and MaxValue are both 0, this box accepts only 0. In DevExpress, a
                // spin edit whose MinValue and MaxValue are both 0 has no limits.
                number.Maximum = Math.Max(spin.MinValue, spin.MaxValue);
                number.Minimum = spin.MinValue;
                control = number;
            }
            else
            {
                var button = new Button { AutoSize = true, MinimumSize = new Size(56, 60), TextImageRelation = TextImageRelation.ImageAboveText };
                button.Image = item.LargeGlyph ?? item.Glyph;
                button.Click += (s, e) => item.RaiseItemClick();
                control = button;
            }
            control.Name = item.Name ?? "";
            if (!linkControls.ContainsKey(item))
            {
                linkControls[item] = new List<Control>();
            }
            linkControls[item].Add(control);
            item.Changed -= ItemChanged;
            item.Changed += ItemChanged;
            ApplyItem(item, control);
            return control;
        }

        private void ItemChanged(object sender, EventArgs e)
        {
            var item = (BarItem)sender;
            if (linkControls.TryGetValue(item, out List<Control> controls))
            {
                foreach (Control control in controls)
                {
                    ApplyItem(item, control);
                }
            }
        }

        private void ApplyItem(BarItem item, Control control)
        {
            if (!(control is NumericUpDown))
            {
                control.Text = item.Caption;
            }
            control.Visible = item.Visibility != BarItemVisibility.Never;
            control.Enabled = item.Enabled;
            toolTip.SetToolTip(control, item.SuperTip?.ToText());
            if (item is BarToggleSwitchItem toggle)
            {
                ((CheckBox)control).Checked = toggle.Checked;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                toolTip.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    public class RibbonPage
    {
        public RibbonPage()
        {
            Groups = new OwnedCollection<RibbonPageGroup>(group =>
            {
                group.Page = this;
                Ribbon?.Rebuild();
            });
        }

        public OwnedCollection<RibbonPageGroup> Groups { get; }
        public string Name { get; set; }
        public string Text { get; set; }

        internal RibbonControl Ribbon { get; set; }
    }

    public class RibbonPageGroup
    {
        public RibbonPageGroup()
        {
            ItemLinks = new BarItemLinkCollection(this);
        }

        public BarItemLinkCollection ItemLinks { get; }
        public string Name { get; set; }
        public string Text { get; set; }

        internal RibbonPage Page { get; set; }
    }

    public class BarItemLinkCollection
    {
        private readonly RibbonPageGroup group;

        internal BarItemLinkCollection(RibbonPageGroup group)
        {
            this.group = group;
        }

        internal List<BarItemLink> Links { get; } = new List<BarItemLink>();

        // beginGroup draws a separator before the item.
        public void Add(BarItem item, bool beginGroup = false)
        {
            Links.Add(new BarItemLink { Item = item, BeginGroup = beginGroup });
            group.Page?.Ribbon?.Rebuild();
        }
    }

    internal class BarItemLink
    {
        public BarItem Item;
        public bool BeginGroup;
    }
}

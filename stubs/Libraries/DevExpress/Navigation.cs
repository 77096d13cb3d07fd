// Stand-in for DevExpress.XtraBars.Navigation (DevExpress WinForms): a TabPane that shows a row
// of page captions and, below it, the selected page. Pages are panels; the controls put on a page
// stay its direct children. The row is built again at EndInit and whenever a page is added.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraBars.Navigation
{
    public enum ItemShowMode
    {
        ImageAndText
    }

    public class TabPane : Control, ISupportInitialize
    {
        private readonly FlowLayoutPanel header = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 30, WrapContents = false };
        private NavigationPageBase selectedPage;

        public TabPane()
        {
            Pages = new OwnedCollection<NavigationPageBase>(page =>
            {
                if (!Controls.Contains(page))
                {
                    Controls.Add(page);
                }
                RebuildHeader();
            });
            Controls.Add(header);
        }

        public OwnedCollection<NavigationPageBase> Pages { get; }
        public Size RegularSize { get; set; }

        public NavigationPageBase SelectedPage
        {
            get { return selectedPage; }
            set
            {
                selectedPage = value;
                UpdatePages();
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            RebuildHeader();
        }

        // One button-style radio button per page, in the order of Pages.
        private void RebuildHeader()
        {
            Control[] oldButtons = header.Controls.Cast<Control>().ToArray();
            header.Controls.Clear();
            foreach (Control old in oldButtons)
            {
                old.Dispose();
            }
            foreach (NavigationPageBase page in Pages)
            {
                var tabPage = page as TabNavigationPage;
                var button = new RadioButton { Appearance = Appearance.Button, AutoCheck = false, AutoSize = true, MinimumSize = new Size(70, 26), Tag = page };
                button.Text = string.IsNullOrEmpty(tabPage?.Caption) ? page.Text : tabPage.Caption;
                if (tabPage?.Image != null)
                {
                    // Image on the left, text after it (Mono ignores TextImageRelation here).
                    button.Image = tabPage.Image;
                    button.ImageAlign = ContentAlignment.MiddleLeft;
                    button.TextAlign = ContentAlignment.MiddleRight;
                    button.Padding = new Padding(tabPage.Image.Width + 4, 0, 0, 0);
                }
                button.Click += (s, e) => SelectedPage = page;
                header.Controls.Add(button);
                header.Height = Math.Max(header.Height, button.Height + 6);
            }
            UpdatePages();
        }

        private void UpdatePages()
        {
            if (selectedPage == null && Pages.Count > 0)
            {
                selectedPage = Pages[0];
            }
            foreach (RadioButton button in header.Controls)
            {
                button.Checked = button.Tag == selectedPage;
            }
            foreach (NavigationPageBase page in Pages)
            {
                page.Visible = page == selectedPage;
            }
            PerformLayout();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            foreach (NavigationPageBase page in Pages)
            {
                page.SetBounds(0, header.Height, ClientSize.Width, ClientSize.Height - header.Height);
            }
        }
    }

    public class NavigationPageBase : Panel
    {
    }

    public class TabNavigationPage : NavigationPageBase
    {
        public TabNavigationPageProperties Properties { get; } = new TabNavigationPageProperties();
        public ItemShowMode ItemShowMode { get; set; }
        public string PageText { get; set; }

        // Caption and Image show on the page's button in the TabPane header.
        public string Caption { get; set; }
        public Image Image { get; set; }
    }

    public class TabNavigationPageProperties
    {
        public ItemShowMode ShowMode { get; set; }
    }
}

// Stand-in for DevExpress.XtraBars (DevExpress WinForms): the bar items a RibbonControl shows.
// Items only hold their state and raise their events; RibbonControl renders them as WinForms
// controls and follows their changes through the internal Changed event. OwnedCollection is the
// collection type of the ribbon's pages and groups and of the TabPane's pages.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public enum BarItemVisibility
    {
        Always,
        Never
    }

    // A collection that tells its owner of each item added, through the action it was made with.
    public class OwnedCollection<T> : Collection<T>
    {
        private readonly Action<T> added;

        internal OwnedCollection(Action<T> added)
        {
            this.added = added;
        }

        public void AddRange(T[] items)
        {
            foreach (T item in items)
            {
                Add(item);
            }
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            added(item);
        }
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class ItemClickEventArgs : EventArgs
    {
        internal ItemClickEventArgs(BarItem item)
        {
            Item = item;
        }

        public BarItem Item { get; }
    }

    public class BarItem : Component
    {
        private string caption;
        private BarItemVisibility visibility;
        private bool enabled = true;
        private SuperToolTip superTip;

        public int Id { get; set; }
        public string Name { get; set; }
        public Image Glyph { get; set; }
        public Image LargeGlyph { get; set; }

        public string Caption
        {
            get { return caption; }
            set
            {
                caption = value;
                OnChanged();
            }
        }

        public BarItemVisibility Visibility
        {
            get { return visibility; }
            set
            {
                visibility = value;
                OnChanged();
            }
        }

        public bool Enabled
        {
            get { return enabled; }
            set
            {
                enabled = value;
                OnChanged();
            }
        }

        public SuperToolTip SuperTip
        {
            get { return superTip; }
            set
            {
                superTip = value;
                OnChanged();
            }
        }

        public event ItemClickEventHandler ItemClick;

        internal event EventHandler Changed;

        internal void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }

        internal void RaiseItemClick()
        {
            ItemClick?.Invoke(this, new ItemClickEventArgs(this));
        }
    }

    public class BarButtonItem : BarItem
    {
    }

    public class BarToggleSwitchItem : BarItem
    {
        private bool isChecked;

        // Raised whenever Checked changes, from the ribbon's check box or from code.
        public event ItemClickEventHandler CheckedChanged;

        public bool Checked
        {
            get { return isChecked; }
            set
            {
                if (isChecked == value)
                {
                    return;
                }
                isChecked = value;
                OnChanged();
                CheckedChanged?.Invoke(this, new ItemClickEventArgs(this));
            }
        }
    }

    public class BarEditItem : BarItem
    {
        public RepositoryItem Edit { get; set; }
    }
}

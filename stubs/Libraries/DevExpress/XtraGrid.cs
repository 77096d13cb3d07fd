// Stand-in for DevExpress.XtraGrid (DevExpress WinForms) with its Views and Columns namespaces: a
// GridControl that shows its DataSource in a read-only, full-row-select DataGridView, and a
// GridView that holds one column per item property, answers hit tests and cell values by row
// handle (the DataGridView row index), and raises DoubleClick with a DXMouseEventArgs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid
{
    public class GridControl : Control, ISupportInitialize
    {
        private readonly DataGridView grid = new DataGridView();
        private object dataSource;
        private BaseView mainView;

        public GridControl()
        {
            ViewCollection = new List<BaseView>();
            grid.Name = "dataGridView";
            grid.Dock = DockStyle.Fill;
            // Cells are read-only here, unlike a DevExpress GridView, whose cells can be edited by
            // default.
            grid.ReadOnly = true;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.MultiSelect = false;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.RowHeadersVisible = false;
            grid.AutoGenerateColumns = false;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            grid.BackgroundColor = SystemColors.Window;
            grid.MouseDoubleClick += GridMouseDoubleClick;
            Controls.Add(grid);
        }

        public List<BaseView> ViewCollection { get; }

        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                Bind();
            }
        }

        public BaseView MainView
        {
            get { return mainView; }
            set
            {
                mainView = value;
                if (value != null)
                {
                    value.GridControl = this;
                }
                Bind();
            }
        }

        internal DataGridView Grid
        {
            get { return grid; }
        }

        /// <summary>
        /// BeginInit and EndInit do nothing here; the real GridControl uses them to hold back
        /// updates until initialization ends.
        /// </summary>
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        // Rebuilds the view's columns from the data source's item properties, then binds.
        private void Bind()
        {
            grid.DataSource = null;
            grid.Columns.Clear();
            if (dataSource == null)
            {
                return;
            }
            if (mainView == null)
            {
                MainView = new GridView();
                return;
            }
            var view = mainView as GridView;
            // Columns are cleared and rebuilt on every bind, so any columns added beforehand are
            // lost. DevExpress instead creates columns automatically only when the view has none.
            view.Columns.Clear();
            IList list = ListBindingHelper.GetList(dataSource) as IList;
            PropertyDescriptorCollection props = list is ITypedList typed
                ? typed.GetItemProperties(null)
                : TypeDescriptor.GetProperties(ListBindingHelper.GetListItemType(dataSource));
            foreach (PropertyDescriptor prop in props)
            {
                if (view.Columns[prop.Name] != null)
                {
                    continue;
                }
                // A property marked [Browsable(false)] gets a hidden, unbound column.
                DataGridViewColumn gridColumn = prop.PropertyType == typeof(bool) ? (DataGridViewColumn)new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
                gridColumn.Name = prop.Name;
                gridColumn.HeaderText = prop.DisplayName;
                gridColumn.Visible = prop.IsBrowsable;
                if (prop.IsBrowsable)
                {
                    gridColumn.DataPropertyName = prop.Name;
                }
                grid.Columns.Add(gridColumn);
                view.Columns.Add(new GridColumn(prop));
            }
            grid.DataSource = dataSource;
        }

        private void GridMouseDoubleClick(object sender, MouseEventArgs e)
        {
            (mainView as GridView)?.RaiseDoubleClick(new DXMouseEventArgs(e.Button, e.Clicks, e.X, e.Y, e.Delta));
        }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public class BaseView : Component
    {
        public string Name { get; set; }
        public GridControl GridControl { get; set; }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridView : BaseView, ISupportInitialize
    {
        public GridColumnCollection Columns { get; } = new GridColumnCollection();

        // Raised on a double-click anywhere on the grid; sender is the view and the EventArgs a
        // DXMouseEventArgs with the mouse position in the grid's client coordinates.
        public event EventHandler DoubleClick;

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public GridHitInfo CalcHitInfo(Point point)
        {
            DataGridView.HitTestInfo hit = GridControl.Grid.HitTest(point.X, point.Y);
            bool inRow = hit.RowIndex >= 0;
            return new GridHitInfo(inRow, inRow && hit.Type == DataGridViewHitTestType.Cell, inRow ? hit.RowIndex : -1);
        }

        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            DataGridView grid = GridControl.Grid;
            if (column == null || rowHandle < 0 || rowHandle >= grid.Rows.Count)
            {
                return null;
            }
            return column.Descriptor.GetValue(grid.Rows[rowHandle].DataBoundItem);
        }

        internal void RaiseDoubleClick(DXMouseEventArgs e)
        {
            DoubleClick?.Invoke(this, e);
        }
    }

    // Only used as a parameter type.
    public class GridRow
    {
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public class GridHitInfo
    {
        internal GridHitInfo(bool inRow, bool inRowCell, int rowHandle)
        {
            InRow = inRow;
            InRowCell = inRowCell;
            RowHandle = rowHandle;
        }

        public bool InRow { get; }
        public bool InRowCell { get; }
        public int RowHandle { get; }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    // One bound property; GridView reads its values through the descriptor.
    public class GridColumn
    {
        internal GridColumn(PropertyDescriptor descriptor)
        {
            Descriptor = descriptor;
        }

        internal PropertyDescriptor Descriptor { get; }
    }

    public class GridColumnCollection : Collection<GridColumn>
    {
        // The column of the property named fieldName, or null.
        public GridColumn this[string fieldName]
        {
            get { return this.FirstOrDefault(x => x.Descriptor.Name == fieldName); }
        }
    }
}

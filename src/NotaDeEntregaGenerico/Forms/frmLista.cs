using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using NotaDeEntrega.Model.Otros;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace NotaDeEntregaGenerico.Forms
{
    /// <summary>
    /// Lists rows in a grid; a double-click on a row hands it to Elegir and closes with OK.
    /// </summary>
    public partial class frmLista : Form
    {
        public frmLista()
        {
            InitializeComponent();
        }

        protected void Listar<T>(IEnumerable<T> Filas)
        {
            // InterfaceList reads the columns from the first row, so an empty list takes them from T.
            var Lista = Filas.ToList();
            gridControl1.DataSource = Lista.Any() ? new InterfaceList<T>(Lista) : new InterfaceList<T>();
        }

        protected virtual void Elegir(GridView view, DXMouseEventArgs ea)
        {
        }

        private void gridView1_DoubleClick(object sender, EventArgs e)
        {
            GridView view = sender as GridView;
            DXMouseEventArgs ea = e as DXMouseEventArgs;
            GridHitInfo hi = view.CalcHitInfo(ea.Location);
            if (hi.InRow || hi.InRowCell)
            {
                Elegir(view, ea);
                DialogResult = DialogResult.OK;
            }
        }
    }
}

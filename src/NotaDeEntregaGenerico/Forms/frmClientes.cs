/*
 * Dialog over frmLista that loads the clients RemitoDA.Get returns into the grid and, on a
 * double-click on a row, stores that row in cliente before the base form closes with OK.
 */
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Grid;
using NotaDeEntrega.DA.ReflectiveDA;
using NotaDeEntrega.Lib.FormHelpers;
using NotaDeEntrega.Model.Entities;
using NotaDeEntrega.Model.Interfaces;

namespace NotaDeEntregaGenerico.Forms
{
    /// <summary>
    /// Lists the clients; the chosen one comes back in cliente.
    /// </summary>
    public class frmClientes : frmLista
    {
        public ICliente cliente { get; set; }
        private readonly NotaGenericaDI Dependencies;

        public frmClientes(NotaGenericaDI Dependencies, frmMain Main)
        {
            this.Dependencies = Dependencies;
            this.Text = "Clientes";
            // The list is read only here, so clients added later appear only in a new dialog.
            Listar(RemitoDA.Get(Dependencies.MakeCliente()));
        }

        protected override void Elegir(GridView view, DXMouseEventArgs ea)
        {
            // frmLista calls this only for a hit on a row or row cell, so cliente stays null when
            // the dialog closes any other way.
            cliente = DXGridHandler.GetEntityFromDoubleClick(Dependencies.MakeCliente(), view, ea);
        }
    }
}

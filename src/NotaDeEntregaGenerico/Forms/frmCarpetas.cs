/*
 * Dialog over frmLista that fills the grid once, in the constructor, with the folders RemitoDA.Get
 * returns for the entity made by Main.Dependencies. When frmLista reports a double-click on a row,
 * Elegir stores that row in carpeta and may look up its client in the same step, before the base
 * form closes with OK. The caller reads carpeta and cliente afterwards.
 */
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Grid;
using NotaDeEntrega.DA.ReflectiveDA;
using NotaDeEntrega.Lib.FormHelpers;
using NotaDeEntrega.Model.Entities;
using NotaDeEntrega.Model.Interfaces;
using System;
using System.Linq;

namespace NotaDeEntregaGenerico.Forms
{
    /// <summary>
    /// Lists the folders; the chosen one comes back with its client, looked up by Cuit.
    /// </summary>
    public class frmCarpetas : frmLista
    {
        public ICarpeta carpeta { get; set; }
        public ICliente cliente { get; set; }
        private readonly frmMain Main;

        public frmCarpetas(frmMain Main)
        {
            this.Main = Main;
            this.Text = "Carpetas";
            Listar(RemitoDA.Get(Main.Dependencies.MakeCarpeta()));
        }

        protected override void Elegir(GridView view, DXMouseEventArgs ea)
        {
            carpeta = DXGridHandler.GetEntityFromDoubleClick(Main.Dependencies.MakeCarpeta(), view, ea);
            // A null or blank CuitCliente skips the lookup, so cliente keeps its earlier value,
            // which is null on a first pick.
            if (!String.IsNullOrWhiteSpace(carpeta.CuitCliente))
            {
                // FirstOrDefault gives null when no client has this Cuit, and takes only the first
                // when several match.
                cliente = RemitoDA.Get<ICliente>(Main.Dependencies.MakeCliente(), new SqlParam("Cuit", carpeta.CuitCliente, SqlComparision.Equal, SqlClauseSeparator.AND)).FirstOrDefault();
            }
        }
    }
}

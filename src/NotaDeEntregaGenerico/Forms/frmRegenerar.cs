/*
 * Dialog over frmLista that loads, once in its constructor, the rows RemitoDA.Get returns for the
 * entity made by MakeParamsCargaManual. A double-click on a row stores that row in Params before
 * the base form closes with OK, and the caller reads Params afterwards.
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
    /// Lists the stored note values (Remito_Params); the chosen row comes back in Params.
    /// </summary>
    public class frmRegenerar : frmLista
    {
        public IParamsCargaManual Params { get; set; }
        private readonly NotaGenericaDI Dependencies;

        public frmRegenerar(NotaGenericaDI Dependencies)
        {
            this.Dependencies = Dependencies;
            this.Text = "Regenerar Remito";
            Listar(RemitoDA.Get(Dependencies.MakeParamsCargaManual()));
        }

        protected override void Elegir(GridView view, DXMouseEventArgs ea)
        {
            // frmLista calls Elegir only for a hit on a row, so Params stays null when the dialog
            // closes without one.
            Params = DXGridHandler.GetEntityFromDoubleClick(Dependencies.MakeParamsCargaManual(), view, ea);
        }
    }
}

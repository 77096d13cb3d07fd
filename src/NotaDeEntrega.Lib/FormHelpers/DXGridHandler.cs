using NotaDeEntrega.Lib.GeneralHelpers;
using System;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System.Reflection;

namespace NotaDeEntrega.Lib.FormHelpers {
    public static class DXGridHandler {
        /// <summary>
        /// This function will lookup for matching Properties in the Entity object passed,
        /// and check if there's a value for key with same name in DXMouseEventArgs e.
        /// If null, the property will not be set.
        /// </summary>
        /// <typeparam name="T">Entity-type</typeparam>
        /// <param name="Entity">
        /// Uninitialized entity 
        /// It's properties will get set according to DR values loaded into keys.
        /// Keys MUST have the same name of the properties in the entity.
        /// </param>
        /// <param name="view">
        /// DXGridView, Objeto devuelto al darle dobleclick al propio Grid: 
        /// ver TableView_MouseDown_DoubleClick_Metodo(Producto P, DevExpress.XtraGrid.Views.Grid.GridView view, DevExpress.Utils.DXMouseEventArgs ea)
        /// </param>
        /// <param name="ea">
        /// DXMouseEventArgs, Aoutogenerado al darle doble click al propio Grid
        /// </param>
        /// <returns></returns>
        public static T GetEntityFromDoubleClick<T>(T Entity, GridView view, DXMouseEventArgs ea) {
            // Only a hit on a row or row cell fills the entity; a click on a header or empty space
            // returns it unchanged.
            GridHitInfo hi = view.CalcHitInfo(ea.Location);

            if (hi.InRow || hi.InRowCell) {
                var Props = Entity.GetType().GetProperties();

                foreach (var EntityProp in Props) {
                    // A property with no matching column is skipped by the null check below, as is
                    // a null cell value.
                    var value = view.GetRowCellValue(hi.RowHandle, view.Columns[EntityProp.Name]);

                    if (view.Columns[EntityProp.Name] != null && value != null) {
                        try {
                            EntityProp.SetValue(
                                Entity,
                                EntitiesHandler.ChangeType(
                                    value,
                                    EntityProp.PropertyType
                                    ),
                                null
                                );
                        } catch (Exception) { }
                    }
                }
            }

            // The same instance that was passed in is returned, filled in place.
            return Entity;
        }
    }
}

using System;
using System.Linq;
using System.Data;
using System.Reflection;
using DevExpress.XtraGrid.Views.Grid;

namespace NotaDeEntrega.Lib.GeneralHelpers {
    public class EntitiesHandler {
        /// <summary>
        /// This function will lookup for matching Properties in the Entity object passed,
        /// and check if there's a value for key with same name in DataRow DR.
        /// If null, the property will not be set.
        /// </summary>
        /// <typeparam name="T">Entity-type</typeparam>
        /// <param name="Entity">
        /// Uninitialized entity 
        /// It's properties will get set according to DR values loaded into keys.
        /// Keys MUST have the same name of the properties in the entity.
        /// </param>
        /// <param name="DR">
        /// DataRow containing result from request.
        /// </param>
        /// <returns></returns>
        public static T FillEntityFromDTRow<T>(T Entity, DataRow DR) where T : new() {
            var Props = Entity.GetType().GetProperties();

            foreach (var EntityProp in Props) {
                // Values are set as they come from the row, with no conversion, so column types
                // must already match the property types.
                if (!DR.Table.Columns.Contains(EntityProp.Name) || DR[EntityProp.Name] == DBNull.Value) { continue; }
                EntityProp.SetValue(Entity, DR[EntityProp.Name], null);
            }

            return Entity;
        }

        public static T MapEntityForRow<T>(T Entity, GridRow Row){
            var Props = Entity.GetType().GetProperties();
            var GridRowProps = Row.GetType().GetProperties();

            foreach (var EntityProp in Props) {
                var PropInfo = GridRowProps.FirstOrDefault(x => x.Name == EntityProp.Name);

                if (PropInfo != null) {
                    // Every property with a matching name is converted; a null value for a
                    // non-nullable value type throws, unlike the grid and data-row fillers.
                    EntityProp.SetValue(Entity, ChangeType(PropInfo.GetValue(Row, null), EntityProp.PropertyType), null);
                }
            }

            return Entity;
        }

        public static object ChangeType(object value, Type t) {
            if (value == null) {
                if (t.IsValueType && Nullable.GetUnderlyingType(t) == null) {
                    // Null cannot be stored in a non-nullable value type, so the caller gets an
                    // exception instead of a default value.
                    throw new InvalidCastException();
                } else {
                    return null;
                }
            }

            if (t.IsGenericType && t.GetGenericTypeDefinition().Equals(typeof(Nullable<>))) {
                if (value == null) {
                    return null;
                }

                t = Nullable.GetUnderlyingType(t);
            }

            //convert '1.23' to '1,23'
            if (value.GetType() == typeof(string)) {
                if (t == typeof(double)) {
                    // Swaps the decimal point for a comma before conversion: "1.23" becomes
                    // "1,23", which parses as 1.23 only where the comma is the decimal separator.
                    value = ((string)value).Replace('.', ',');
                }
            }

            if (t == typeof(DateTime)) {
                DateTime result;

                if (!DateTime.TryParse(value.ToString(), out result)) {
                    // Unparseable text becomes DateTime.MinValue instead of throwing.
                    result = new DateTime();
                }

                return result;
            }

            if (t.IsEnum) {
                // Parsing is case-sensitive and throws on unknown names.
                return Enum.Parse(t, value.ToString());
            }

            return Convert.ChangeType(value, t);
        }
    }
}

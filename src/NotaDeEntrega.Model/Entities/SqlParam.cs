/*
 * Condition for a SQL filter: a field name, a value, a comparison operator and the AND/OR that
 * joins it to the previous clause. The explicit IParam.Value forwards to the public Value, so both
 * share storage.
 */
using NotaDeEntrega.Model.Interfaces;
using System;

namespace NotaDeEntrega.Model.Entities
{
    /// <summary>
    /// Contiene un nombre Name, un valor Value y un Separator. 
    /// El Separator por defecto es AND.
    /// </summary>
    public class SqlParam : IParam
    {
        public string Name
        { get; set; }
        public object Value
        { get; set; }
        public SqlComparision Comparision
        { get; set; }
        public SqlClauseSeparator Separator
        { get; set; }

        /// <summary>
        /// Comparision defaults to Equal, so new SqlParam("Cuit", x) describes an equality test
        /// joined with AND.
        /// </summary>
        public SqlParam(String Name, object Value, SqlComparision Comparision = SqlComparision.Equal, SqlClauseSeparator Separator = SqlClauseSeparator.AND)
        {
            this.Name = Name;
            this.Value = Value;
            this.Comparision = Comparision;
            this.Separator = Separator;
        }
        /// <summary>
        /// Leaves Name null; only the value, comparison and separator are set.
        /// </summary>
        public SqlParam(object Value, SqlComparision Comparision = SqlComparision.Equal, SqlClauseSeparator Separator = SqlClauseSeparator.AND)
        {
            this.Value = Value;
            this.Comparision = Comparision;
            this.Separator = Separator;
        }

        object IParam.Value
        {
            get
            {
                return this.Value;
            }
            set
            {
                this.Value = value;
            }
        }
    }
}

/*
 * Name/value pair for reports; the explicit IParam.Value implementation forwards to the public
 * Value, so both views share one storage.
 */
using NotaDeEntrega.Model.Interfaces;

namespace NotaDeEntrega.Model.Entities
{
    public class ReportParam : IParam
    {
        public string Name { get; set; }
        public object Value { get; set; }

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

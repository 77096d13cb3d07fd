/*
 * Ordered list of name/value parameters of any IParam type; Add builds each entry through the
 * new() constraint and accepts repeated names without checking.
 */
using NotaDeEntrega.Model.Interfaces;
using System.Collections.Generic;

namespace NotaDeEntrega.Model.Entities
{
    public class ParamCollection<T> where T : IParam, new()
    {
        public List<T> Params { get; private set; }

        public ParamCollection()
        {
            this.Params = new List<T>();
        }

        public void Add(string Name, object Value)
        {
            this.Params.Add(new T() { Name = Name, Value = Value });
        }
    }
}

/*
 * Pairs SQL text with Dapper parameters; Parameters starts as an empty DynamicParameters, so
 * callers can add to it directly.
 */
using Dapper;
using System;

namespace NotaDeEntrega.Model.Entities
{
    public class Query
    {
        public DynamicParameters Parameters { get { return parameters; } set { parameters = value; } }
        public String QueryString { get; set; }

        private DynamicParameters parameters = new DynamicParameters();
    }
}

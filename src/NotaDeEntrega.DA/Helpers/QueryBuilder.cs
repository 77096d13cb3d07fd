/*
 * Builds plain SELECT text by concatenation, with all columns or a given field list, inserting
 * table and field strings exactly as passed.
 */
using NotaDeEntrega.Model.Entities;
using NotaDeEntrega.Model.Otros;

namespace NotaDeEntrega.DA.Helpers
{
    public static class QueryBuilder
    {
        public static string Select(string TableName)
        {
            return "SELECT * FROM " + TableName;
        }

        public static string Select(string TableName, string Fields)
        {
            return "SELECT " + Fields + " FROM " + TableName;
        }
    }
}

/*
 * Static data access for entities that describe their own table. Each method builds SQL with
 * ReflectiveQueryCreator and runs it on a new SqlConnection; reads map rows back with
 * DapperWrapper.MapEntity. ConnectionString is shared by every caller and must be set before any
 * method runs, except the overloads that take their own connection string. Writes return the
 * affected-row count from Dapper's Execute.
 */
using Dapper;
using NotaDeEntrega.DA.Helpers;
using NotaDeEntrega.Model.Entities;
using NotaDeEntrega.Model.Interfaces;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace NotaDeEntrega.DA.ReflectiveDA
{
    public class RemitoDA
    {
        //contexto DB
        public static string ConnectionString;

        /// <summary>
        /// The entity's property values are not used as filters; only its type and TableName shape
        /// the query.
        /// </summary>
        public static IEnumerable<T> Get<T>(T Entity) where T : IReflectiveEntity
        {
            Query GeneratedQuery = ReflectiveQueryCreator.Select(Entity);

            var DapperResult = DapperWrapper.Query(GeneratedQuery.QueryString, ConnectionString);

            return DapperWrapper.MapEntity(Entity, DapperResult);
        }

        public static IEnumerable<T> Get<T>(T Entity, params SqlParam[] WhereParameters) where T : IReflectiveEntity
        {
            Query GeneratedQuery = ReflectiveQueryCreator.Select(Entity, WhereParameters);

            var DapperResult = DapperWrapper.Query(GeneratedQuery.QueryString, ConnectionString, GeneratedQuery.Parameters);

            return DapperWrapper.MapEntity(Entity, DapperResult);
        }

        /// <summary>
        /// A null Top gives a plain Select, and any value gives SELECT TOP with that count.
        /// </summary>
        public static IEnumerable<T> Get<T>(T Entity, int? Top = null) where T : IReflectiveEntity
        {
            Query GeneratedQuery = Top == null ? ReflectiveQueryCreator.Select(Entity) : ReflectiveQueryCreator.SelectTop(Entity, (int)Top);

            var DapperResult = DapperWrapper.Query(GeneratedQuery.QueryString, ConnectionString);

            return DapperWrapper.MapEntity(Entity, DapperResult);
        }

        public static IEnumerable<T> Get<T>(T Entity, int? Top = null, params SqlParam[] WhereParameters) where T : IReflectiveEntity
        {
            Query GeneratedQuery = Top == null ? ReflectiveQueryCreator.Select(Entity, WhereParameters) : ReflectiveQueryCreator.SelectTop(Entity, (int)Top, WhereParameters);

            var DapperResult = DapperWrapper.Query(GeneratedQuery.QueryString, ConnectionString, GeneratedQuery.Parameters);

            return DapperWrapper.MapEntity(Entity, DapperResult);
        }

        /// <summary>
        /// Builds a single INSERT from the Insertable properties and returns the affected-row count
        /// that Execute reports.
        /// </summary>
        public static int Insert(IReflectiveEntity Entity)
        {
            Query GeneratedQuery = ReflectiveQueryCreator.Insert(Entity);

            int result;

            using (IDbConnection conn = new SqlConnection(ConnectionString))
            {
                result = conn.Execute(GeneratedQuery.QueryString, GeneratedQuery.Parameters);
            }

            return result;
        }

        /// <summary>
        /// The same entity values go into SET for every row matching the conditions, and the result
        /// counts those rows.
        /// </summary>
        public static int Update(IReflectiveEntity Entity, params SqlParam[] WhereParams)
        {
            Query GeneratedQuery = ReflectiveQueryCreator.Update(Entity, WhereParams);

            int result;

            using (IDbConnection conn = new SqlConnection(ConnectionString))
            {
                result = conn.Execute(GeneratedQuery.QueryString, GeneratedQuery.Parameters);
            }

            return result;
        }

        /// <summary>
        /// Example: Upsert(e, a condition on Cuit) runs a SELECT filtered by Cuit. With no rows it
        /// calls Insert(e); otherwise it calls Update(e) with the same condition, which rewrites
        /// every matching row. The check and the write each open their own connection.
        /// </summary>
        public static int Upsert<T>(T Entity, params SqlParam[] EqualityParams) where T : IReflectiveEntity
        {
            var SelectionResult = Get(Entity, EqualityParams);

            if (SelectionResult == null || !SelectionResult.Any())
            {
                return Insert(Entity);
            }
            else
            {
                return Update(Entity, EqualityParams);
            }
        }

        /// <summary>
        /// Runs the text on the shared ConnectionString and discards the affected-row count.
        /// </summary>
        public static void RunScript(string ScriptText)
        {
            using (IDbConnection conn = new SqlConnection(ConnectionString))
            {
                conn.Execute(ScriptText);
            }
        }

        /// <summary>
        /// Same as RunScript, on the database the connection string names.
        /// </summary>
        public static void RunScript(string ScriptText, string ConnectionString)
        {
            using (IDbConnection conn = new SqlConnection(ConnectionString))
            {
                conn.Execute(ScriptText);
            }
        }

        /// <summary>
        /// Runs the text as given and hands back its rows, each column readable by name.
        /// </summary>
        public static IEnumerable<dynamic> Raw(string QueryString, string ConnectionString)
        {
            // Uses only the connection string passed in, not the static field, and sends no
            // parameters, so any values must already be in the text.
            return DapperWrapper.Query(QueryString, ConnectionString);
        }
    }
}

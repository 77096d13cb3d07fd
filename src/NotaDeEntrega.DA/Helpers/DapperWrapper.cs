/*
 * Turns SQL text into rows and rows into entities. Query opens a SqlConnection for a single call
 * and returns Dapper's dynamic rows. MapEntity then copies each row's columns into a new instance
 * of the entity's type, matching columns to public properties by name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using Dapper;
using NotaDeEntrega.Lib.GeneralHelpers;

namespace NotaDeEntrega.DA.Helpers
{
    public class DapperWrapper
    {
        /// <summary>
        /// Entity serves only as a type sample: each row becomes a new instance of its runtime
        /// type, so that type needs a parameterless constructor.
        /// </summary>
        public static IEnumerable<T> MapEntity<T>(T Entity, dynamic DapperResult)
        {
            List<T> Expected = new List<T>();

            PropertyInfo[] properties = Entity.GetType().GetProperties();

            foreach (var row in DapperResult)
            {
                T Result = (T)Activator.CreateInstance(Entity.GetType());

                foreach (PropertyInfo property in properties)
                {
                    var innerRow = (IDictionary<string, object>)row;

                    object value = innerRow[property.Name];

                    // A null column leaves the property at its default value.
                    if (value != null)
                    {
                        object convertedValue = EntitiesHandler.ChangeType(value, property.PropertyType);

                        property.SetValue(Result, convertedValue, null);
                    }
                }
                Expected.Add(Result);
            }

            return Expected;
        }

        public static IEnumerable<dynamic> Query(string QueryString, string ConnectionString)
        {
            IEnumerable<dynamic> queryResult;

            using (IDbConnection conn = new SqlConnection(ConnectionString))
            {
                // buffered: true reads every row into memory before the connection is disposed, so
                // the returned sequence stays readable after the using block.
                queryResult = conn.Query(QueryString, buffered: true);
            }

            return queryResult;
        }

        public static IEnumerable<dynamic> Query(string QueryString, string ConnectionString, DynamicParameters Params)
        {
            IEnumerable<dynamic> queryResult;

            using (IDbConnection conn = new SqlConnection(ConnectionString))
            {
                queryResult = conn.Query(QueryString, Params, buffered: true);
            }

            return queryResult;
        }

    }
}

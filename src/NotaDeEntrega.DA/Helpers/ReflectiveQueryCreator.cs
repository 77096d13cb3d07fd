/*
 * Generates SQL text and Dapper parameters for an entity from attributes on its properties, using
 * the entity's TableName as the table. Select and SelectTop list properties marked Selectable, or
 * use * when none are marked. Insert and Update write every property marked Insertable, copying
 * the entity's current values into the Query's parameters. Overloads that take SqlParam values
 * first build the base statement and then append a WHERE clause through AppendWhere. Because of
 * that order, condition parameters are numbered after any SET parameters already added.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using NotaDeEntrega.Model.Entities;
using NotaDeEntrega.Model.Interfaces;
using NotaDeEntrega.Model.Otros;

namespace NotaDeEntrega.DA.Helpers
{
    public class ReflectiveQueryCreator
    {
        /// <summary>
        /// Example: Selectable properties Id and Nombre on table T give "SELECT Id, Nombre FROM T".
        /// </summary>
        public static Query Select(IReflectiveEntity Entity)
        {
            var Props = Entity.GetType().GetProperties().Where(x => Attribute.IsDefined(x, typeof(Selectable)));

            // Checking Any first keeps PropComma from trimming two characters off "SELECT " when
            // no column is listed.
            if (!Props.Any())
            {
                return new Query { QueryString = $"SELECT * FROM {Entity.TableName} " };
            }

            string ResultString = $"SELECT ";

            ResultString =  PropComma(Props.Select(x => x.Name), ResultString);

            ResultString += " ";

            ResultString += "FROM " + Entity.TableName;

            return new Query {QueryString = ResultString };
        }

        public static Query Select(IReflectiveEntity Entity, params SqlParam[] Params)
        {
            Query Result = Select(Entity);

            AppendWhere(Result, Params);

            return Result;
        }

        /// <summary>
        /// Top is written as a literal number after TOP, and defaults to 1000 when not given.
        /// </summary>
        public static Query SelectTop(IReflectiveEntity Entity, int Top = 1000)
        {
            var Props = Entity.GetType().GetProperties().Where(x => Attribute.IsDefined(x, typeof(Selectable)));

            if (!Props.Any())
            {
                return new Query { QueryString = $"SELECT TOP {Top} * FROM {Entity.TableName} " };
            }

            string ResultString = $"SELECT TOP {Top} ";

            ResultString = PropComma(Props.Select(x => x.Name), ResultString);

            ResultString += " ";
            ResultString += "FROM " + Entity.TableName;

            return new Query { QueryString = ResultString };
        }

        public static Query SelectTop(IReflectiveEntity Entity, int Top = 1000, params SqlParam[] Params)
        {
            Query Result = SelectTop(Entity, Top);

            AppendWhere(Result, Params);

            return Result;
        }

        public static Query Insert(IReflectiveEntity Entity)
        {
            var Props = Entity.GetType().GetProperties().Where(x => Attribute.IsDefined(x, typeof(Insertable)));

            Query Result = new Query();

            Result.QueryString = $"INSERT INTO {Entity.TableName} (";

            Result.QueryString = PropComma(Props.Select(x => x.Name), Result.QueryString);

            Result.QueryString += ") VALUES (";

            foreach (PropertyInfo Prop in Props)
            {
                Result.QueryString += "@" + Prop.Name + ", ";
                Result.Parameters.Add(Prop.Name, Prop.GetValue(Entity, null));
            }

            // Drops the ", " left after the last placeholder before closing the value list.
            Result.QueryString = Result.QueryString.Substring(0, Result.QueryString.Length - 2) + ")";

            return Result;
        }

        public static Query Update(IReflectiveEntity Entity, params SqlParam[] Params)
        {
            Query Result = Update(Entity);

            AppendWhere(Result, Params);

            return Result;
        }

        /// <summary>
        /// Produces a SET entry for each Insertable property and no WHERE clause, so on its own the
        /// statement applies to every row of the table; the overload taking SqlParam values adds
        /// the condition.
        /// </summary>
        public static Query Update(IReflectiveEntity Entity)
        {
            var Props = Entity.GetType().GetProperties().Where(x => Attribute.IsDefined(x, typeof(Insertable)));

            Query Result = new Query();

            Result.QueryString = $"UPDATE {Entity.TableName} SET ";

            foreach (PropertyInfo Prop in Props)
            {
                Result.QueryString += Prop.Name + " = @" + Prop.Name + ", ";
                // Where parameters carry a numbered name of their own, so a condition on this
                // column does not replace this value.
                Result.Parameters.Add(Prop.Name, Prop.GetValue(Entity, null));
            }

            Result.QueryString = Result.QueryString.Substring(0, Result.QueryString.Length - 2);

            return Result;
        }

        /// <summary>
        /// Appends "name, " for each entry and trims the last two characters, so it needs at least
        /// one name; with none, it would cut the end of the prefix instead.
        /// </summary>
        private static string PropComma(IEnumerable<string> Props, string QueryToAppend)
        {
            foreach (string prop in Props)
            {
                QueryToAppend += prop + ", ";
            }

            return QueryToAppend.Substring(0, QueryToAppend.Length - 2);
        }

        /// <summary>
        /// Params needs at least one element, because the trim length is read from Last(). Each
        /// condition writes its own separator after itself, so conditions join left to right, for
        /// example "(A ...) AND (B ...) OR (C ...)", with no grouping beyond each condition's
        /// parentheses.
        /// </summary>
        private static void AppendWhere(Query Query, params SqlParam[] Params)
        {
            Query.QueryString += " WHERE ";

            foreach (SqlParam param in Params)
            {
                AppendWhereParams(Query, param);
            }

            // Cuts the trailing separator plus its space and the space after ") ", e.g. " AND " or
            // " OR ".
            Query.QueryString = Query.QueryString.Substring(0, Query.QueryString.Length - Params.Last().Separator.ToString().Length - 2);
        }

        /// <summary>
        /// Although declared params, AppendWhere calls this with one SqlParam at a time.
        /// </summary>
        private static void AppendWhereParams(Query Query, params SqlParam[] Params)
        {
            foreach (SqlParam param in Params)
            {

                // Operator text comes from the comparison's Description; the value always goes
                // through a parameter named after the column and numbered by its place, e.g.
                // @Cuit_W2, so it does not replace a SET value or another condition on the column.
                string Nombre = param.Name + "_W" + Query.Parameters.ParameterNames.Count();
                Query.QueryString += "(" + param.Name + " " + GeneralUtil.ToDescriptionString(param.Comparision) + " @" + Nombre + ") ";
                if (param.Comparision == SqlComparision.Like)
                {
                    // Like wraps the value in % wildcards for a LIKE match.
                    Query.Parameters.Add(Nombre, "%" + param.Value + "%");
                }
                else
                {
                    Query.Parameters.Add(Nombre, param.Value);
                }
                Query.QueryString += $"{param.Separator} ";
            }
        }
    }
}

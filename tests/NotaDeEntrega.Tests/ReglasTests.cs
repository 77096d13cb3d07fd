/*
 * Checks the rules of query building, row mapping, type conversion, report parameter handling and
 * binding-list column discovery against the real entity classes. Each test builds an entity, a
 * query or a report viewer, then asserts on the SQL text, the parameter bag, the mapped objects or
 * the report's parameter values. The constructor runs before each test, so every expectation is
 * read under the es-AR culture. The report tests load RemitoCaltalin.rdlc through Reporte and read
 * values back through Valor.
 */
using Microsoft.Reporting.WinForms;
using NotaDeEntrega.DA.Helpers;
using NotaDeEntrega.Lib.FormHelpers;
using NotaDeEntrega.Lib.GeneralHelpers;
using NotaDeEntrega.Model.Entities;
using NotaDeEntrega.Model.Interfaces;
using NotaDeEntrega.Model.Otros;
using NotaDeEntregaCaltalin.Entities;
using NotaDeEntregaMeltenex.Entities;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using Xunit;

namespace NotaDeEntrega.Tests
{
    // The rules the libraries Model, Lib and DA carry, through their own classes.
    public class ReglasTests
    {
        public ReglasTests()
        {
            // The expected values below assume this culture, for example the day-first date
            // "31/01/2026".
            CultureInfo.CurrentCulture = new CultureInfo("es-AR");
        }

        [Fact]
        public void SelectListsSelectableColumnsOrFallsBackToStar()
        {
            string select = ReflectiveQueryCreator.Select(new CarpetaCaltalin()).QueryString;
            Assert.StartsWith("SELECT ", select);
            Assert.EndsWith(" FROM [dbo].[CaratulaRemito]", select);
            // Substring starts at 7 to skip "SELECT " and ends at " FROM". Splitting on ", " and
            // sorting makes the check independent of column order. TableName does not appear among
            // the expected columns.
            Assert.Equal(new[] { "CuitCliente", "Destinacion", "Fecha", "Vendedor" }, select.Substring(7, select.IndexOf(" FROM") - 7).Split(new[] { ", " }, StringSplitOptions.None).OrderBy(x => x));

            // With no column list, the query falls back to "*". The trailing space is part of the
            // expected text.
            Assert.Equal("SELECT * FROM [dbo].[ClienteRemito] ", ReflectiveQueryCreator.Select(new Cliente()).QueryString);
            Assert.Equal("SELECT TOP 5 * FROM [dbo].[ClienteRemito] ", ReflectiveQueryCreator.SelectTop(new Cliente(), 5).QueryString);
            Assert.StartsWith("SELECT TOP 7 ", ReflectiveQueryCreator.SelectTop(new CarpetaCaltalin(), 7).QueryString);
        }

        [Fact]
        public void WhereJoinsTermsAndLikeWrapsTheValue()
        {
            Query query = ReflectiveQueryCreator.Select(new Cliente(), new SqlParam("Cuit", "20-1"), new SqlParam("Nombre", "ac", SqlComparision.Like));

            // Each WHERE term gets its own parameter named column plus "_W" plus its position (0,
            // then 1). The terms are joined with AND. The text has two spaces before WHERE.
            Assert.Equal("SELECT * FROM [dbo].[ClienteRemito]  WHERE (Cuit = @Cuit_W0) AND (Nombre LIKE @Nombre_W1)", query.QueryString);
            Assert.Equal("20-1", query.Parameters.Get<string>("Cuit_W0"));
            // A Like comparison wraps the value in percent signs on both sides, so "ac" is sent as
            // "%ac%".
            Assert.Equal("%ac%", query.Parameters.Get<string>("Nombre_W1"));
        }

        [Fact]
        public void InsertAndUpdateTakeTheInsertableColumnsAsParameters()
        {
            var nota = new ParamsCargaManualCaltalin { Destinacion = "D1", Total = "100", NroRemito = "8" };

            Query insert = ReflectiveQueryCreator.Insert(nota);
            Assert.StartsWith("INSERT INTO [dbo].[Remito_Params] (", insert.QueryString);
            Assert.Contains("Total", insert.QueryString);
            // Referencia is expected to be absent from the insert column list.
            Assert.DoesNotContain("Referencia", insert.QueryString);
            Assert.Contains("@Destinacion", insert.QueryString);
            Assert.EndsWith(")", insert.QueryString);
            // Each inserted column is bound by its own name, taking the value from the note's
            // property.
            Assert.Equal("100", insert.Parameters.Get<string>("Total"));

            Query update = ReflectiveQueryCreator.Update(nota, new SqlParam("NroRemito", "7"));
            Assert.StartsWith("UPDATE [dbo].[Remito_Params] SET ", update.QueryString);
            Assert.Contains("Total = @Total", update.QueryString);
            // The condition parameter carries a "_W" suffix, so it is kept apart from the SET
            // parameter for the same column.
            Assert.EndsWith(" WHERE (NroRemito = @NroRemito_W11)", update.QueryString);
            Assert.Equal("7", update.Parameters.Get<string>("NroRemito_W11"));
            // The condition on a column that is also set leaves the note's own value.
            Assert.Equal("8", update.Parameters.Get<string>("NroRemito"));
        }

        [Fact]
        public void MapEntityMakesOneEntityPerRowAndConvertsTheText()
        {
            // The rows are dictionaries typed as dynamic, one per result row. Both rows carry a
            // TableName key with null. The second row holds a date that cannot be parsed and a
            // null Vendedor.
            var rows = new List<dynamic>
            {
                new Dictionary<string, object> { { "Destinacion", "D1" }, { "CuitCliente", null }, { "Fecha", "2026-12-05" }, { "Vendedor", "Ana" }, { "TableName", null } },
                new Dictionary<string, object> { { "Destinacion", "D2" }, { "CuitCliente", "20-2" }, { "Fecha", "no es fecha" }, { "Vendedor", null }, { "TableName", null } }
            };

            // The CarpetaCaltalin passed in sets the type of each produced entity, which the
            // IsType check confirms.
            List<ICarpeta> carpetas = DapperWrapper.MapEntity<ICarpeta>(new CarpetaCaltalin(), rows).ToList();

            Assert.Equal(2, carpetas.Count);
            Assert.IsType<CarpetaCaltalin>(carpetas[0]);
            // The text "2026-12-05" is converted into a DateTime property.
            Assert.Equal(new DateTime(2026, 12, 5), carpetas[0].Fecha);
            Assert.Null(carpetas[0].CuitCliente);
            Assert.Equal("Ana", ((CarpetaCaltalin)carpetas[0]).Vendedor);
            // An unparseable date leaves Fecha at DateTime.MinValue instead of throwing.
            Assert.Equal(DateTime.MinValue, carpetas[1].Fecha);
            Assert.Equal("20-2", carpetas[1].CuitCliente);
        }

        [Fact]
        public void ChangeTypeConvertsTextAndRefusesNullIntoAValueType()
        {
            Assert.Equal(new DateTime(2026, 1, 31), EntitiesHandler.ChangeType("31/01/2026", typeof(DateTime)));
            Assert.Equal(1.5, EntitiesHandler.ChangeType("1.5", typeof(double)));
            Assert.Equal(SqlComparision.Like, EntitiesHandler.ChangeType("Like", typeof(SqlComparision)));
            // A nullable target converts to its underlying type, so "5" becomes the boxed int 5.
            Assert.Equal(5, EntitiesHandler.ChangeType("5", typeof(int?)));
            Assert.Equal(42L, EntitiesHandler.ChangeType("42", typeof(long)));
            Assert.Null(EntitiesHandler.ChangeType(null, typeof(string)));
            // A null converted to a non-nullable value type throws, while the same null into int?
            // yields null.
            Assert.Throws<InvalidCastException>(() => EntitiesHandler.ChangeType(null, typeof(int)));
            Assert.Null(EntitiesHandler.ChangeType(null, typeof(int?)));
            // A name that the enum does not define throws ArgumentException.
            Assert.Throws<ArgumentException>(() => EntitiesHandler.ChangeType("Contains", typeof(SqlComparision)));
        }

        /// <summary>
        /// The report path is relative, so the .rdlc file must sit in the test's working directory.
        /// </summary>
        private static ReportViewer Reporte(string Rdlc)
        {
            var rv = new ReportViewer();
            rv.LocalReport.ReportPath = Rdlc;
            return rv;
        }

        private static string Valor(ReportViewer RV, string Nombre)
        {
            // First throws if the report does not declare the name. FirstOrDefault returns null
            // when a declared parameter holds no value.
            return RV.LocalReport.GetParameters().First(x => x.Name == Nombre).Values.FirstOrDefault();
        }

        [Fact]
        public void SetParamsCargaManualSendsOnlyParamsAndDatesInTheFormat()
        {
            var rv = Reporte("RemitoCaltalin.rdlc");
            // ImgPath is set on the note, yet the report is expected to receive no value for it.
            var nota = new ParamsCargaManualCaltalin { Destinacion = "D1", FechaRemito = "2026-12-05", ImgPath = "/tmp/logo.png", Total = "1.5" };

            // The format is applied to date fields only, so "2026-12-05" becomes "05/12/2026"
            // while Total stays "1.5".
            ReportLib.SetParamsCargaManual(nota, rv, "dd/MM/yyyy");

            Assert.Equal("D1", Valor(rv, "Destinacion"));
            Assert.Equal("05/12/2026", Valor(rv, "FechaRemito"));
            Assert.Equal("1.5", Valor(rv, "Total"));
            Assert.Null(Valor(rv, "ImgPath"));

            // With a null format, the date text is passed through exactly as written.
            ReportLib.SetParamsCargaManual(nota, rv, null);
            Assert.Equal("2026-12-05", Valor(rv, "FechaRemito"));

            // The report reads back into a params object by property name.
            var leido = (ParamsCargaManualCaltalin)ReportLib.SetParamsCargaManualFromRDLC(new ParamsCargaManualCaltalin(), rv);
            // FechaRemito reads back unformatted because the last set used a null format.
            Assert.Equal("D1", leido.Destinacion);
            Assert.Equal("2026-12-05", leido.FechaRemito);
        }

        /// <summary>
        /// One property matches the parameter name directly and another names it through
        /// Description. NoDeclarado matches no parameter in the report.
        /// </summary>
        private class ClienteConAmbos
        {
            public string CuitCliente { get; set; }

            [Description("CuitCliente")]
            public string Cuit { get; set; }

            public DateTime Fecha { get; set; }

            public string NoDeclarado { get; set; }
        }

        [Fact]
        public void SetParamsFromEntityPrefersDescriptionNamesAndFormatsDates()
        {
            var rv = Reporte("RemitoCaltalin.rdlc");

            ReportLib.SetParamsFromEntity(rv, new ClienteConAmbos { CuitCliente = "por nombre", Cuit = "por descripcion", Fecha = new DateTime(2026, 3, 4), NoDeclarado = "x" }, "dd/MM/yyyy");
            ReportLib.SetParamsFromEntity(rv, new Cliente { Nombre = "ACME", CondicionIVA = "Exento" }, "dd/MM/yyyy");

            // When both exist, the Description-named property wins over the property with the
            // matching name.
            Assert.Equal("por descripcion", Valor(rv, "CuitCliente"));
            Assert.Equal("04/03/2026", Valor(rv, "Fecha"));
            // Cliente's Nombre and CondicionIVA arrive in parameters with different names.
            Assert.Equal("ACME", Valor(rv, "NombreCliente"));
            Assert.Equal("Exento", Valor(rv, "CondIVACliente"));
            Assert.DoesNotContain(rv.LocalReport.GetParameters(), x => x.Name == "NoDeclarado");
        }

        [Fact]
        public void SetParamSkipsUndeclaredNamesAndNullsAndGetParamGivesEmptyText()
        {
            var rv = Reporte("RemitoCaltalin.rdlc");

            // An undeclared name is skipped without error.
            ReportLib.SetParam(rv, "NoExiste", "x");
            ReportLib.SetParam(rv, "Total", "10");
            // Setting null leaves the earlier value "10" in place.
            ReportLib.SetParam(rv, "Total", null);

            Assert.Equal("10", ReportLib.GetParam(rv, "Total"));
            // A declared parameter that was never set reads as empty text, as does an undeclared
            // one.
            Assert.Equal(string.Empty, ReportLib.GetParam(rv, "Vendedor"));
            Assert.Equal(string.Empty, ReportLib.GetParam(rv, "NoExiste"));

            // ClearParams removes the value, so Total reads back as empty again.
            ReportLib.ClearParams(rv, "Total");
            Assert.Equal(string.Empty, ReportLib.GetParam(rv, "Total"));
        }

        [Fact]
        public void InterfaceListInheritsInterfaceMembersAndReadsTheRowsType()
        {
            // With no rows, the columns come from ICarpeta, including the members it inherits.
            var vacia = new InterfaceList<ICarpeta>();
            var nombres = vacia.GetItemProperties(null).Cast<PropertyDescriptor>().Select(x => x.Name).ToList();
            Assert.Equal(new[] { "CuitCliente", "Destinacion", "Fecha", "TableName" }, nombres);

            // With rows present, the columns come from the row's runtime type. That type,
            // CarpetaMeltenex, adds Referencia as browsable and MedioTransporte as not browsable.
            var llena = new InterfaceList<ICarpeta>(new List<ICarpeta> { new CarpetaMeltenex { Referencia = "R1" } });
            var columnas = llena.GetItemProperties(null).Cast<PropertyDescriptor>().ToList();
            Assert.Contains(columnas, x => x.Name == "Referencia" && x.IsBrowsable);
            Assert.Contains(columnas, x => x.Name == "MedioTransporte" && !x.IsBrowsable);
        }
    }
}

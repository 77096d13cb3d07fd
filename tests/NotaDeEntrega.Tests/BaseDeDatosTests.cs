/*
 * Tests the data-access layer directly against the test databases: DataAccessHandler.TryConnect
 * falling back across entities, creation scripts that can run again, RemitoDA.Get building its
 * WHERE from SqlParam values, the address and carrier writers passing their errors on, and a
 * program coping with a bad or missing LastGenId. Every test starts from Base.Limpiar, so the
 * tables a test needs come from the programs' own creation scripts, fetched by reflection through
 * Script, or from starting a program with Programa. Base.Entidades restores the entity file on
 * dispose, so a TryConnect call after its using block sees the normal entities again.
 */
using NotaDeEntrega.DA.DA;
using NotaDeEntrega.DA.ReflectiveDA;
using NotaDeEntrega.Model.Entities;
using NotaDeEntrega.Model.Interfaces;
using System;
using System.Data.SqlClient;
using System.Linq;
using Xunit;

namespace NotaDeEntrega.Tests
{
    // Data access against the stand-in SQL Server, through the project's own classes.
    public class BaseDeDatosTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test starts with default settings and
        /// with the remito and KV tables dropped.
        /// </summary>
        public BaseDeDatosTests()
        {
            Base.Limpiar();
        }

        /// <summary>
        /// Reads a static non-public string property of a type in the named assembly, which is how
        /// the programs hold their SQL scripts; a wrong assembly, type or property name ends in an
        /// exception.
        /// </summary>
        private static string Script(string Ensamblado, string Clase, string Nombre)
        {
            return (string)AppDomain.CurrentDomain.Load(Ensamblado).GetType(Clase).GetProperty(Nombre, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
        }

        [Fact]
        public void TryConnectTakesTheFirstEntityThatOpensAndNamesAllWhenNoneDoes()
        {
            // With the normal entity file the first name opens, so TryConnect returns it.
            Assert.Equal("INTERNOS", DataAccessHandler.TryConnect("INTERNOS", "HISTORIAL"));

            // INTERNOS now points at a closed port and HISTORIAL at the working server, so the
            // result falls through to the second name.
            using (new Base.Entidades(Base.Apagada, Base.Internos))
            {
                Assert.Equal("HISTORIAL", DataAccessHandler.TryConnect("INTERNOS", "HISTORIAL"));
            }

            using (new Base.Entidades(Base.Apagada, Base.Apagada))
            {
                // When no entity opens, the message lists every name tried, each after a newline,
                // in the order given.
                var error = Assert.Throws<InvalidOperationException>(() => DataAccessHandler.TryConnect("INTERNOS", "HISTORIAL"));
                Assert.Equal("No se logró conectar con ninguna de las entidades provistas. Se intentó con: \nINTERNOS\nHISTORIAL", error.Message);
            }

            // An entity name that is not in the file ends in the same exception type as a failed
            // connection.
            Assert.Throws<InvalidOperationException>(() => DataAccessHandler.TryConnect("NOEXISTE"));
        }

        [Fact]
        public void CreationScriptsRunTwiceWithoutChange()
        {
            // The one-argument RunScript calls run against this static connection string, so it is
            // set first; the KV calls pass Base.Kv instead.
            RemitoDA.ConnectionString = Base.Internos;
            string script = Script("NotaDeEntregaCaltalin", "NotaDeEntregaCaltalin.Properties.Resources", "RemitoCaltalin");
            string kv = Script("NotaDeEntregaGenerico", "NotaDeEntregaGenerico.SqlRes", "KvTable");

            RemitoDA.RunScript(script);
            RemitoDA.RunScript(kv, Base.Kv);
            // A row and a changed LastGenId are written between the two runs, so the second run
            // shows it keeps existing data instead of recreating tables or reseeding the key.
            Base.Ejecutar(Base.Internos, "INSERT INTO [dbo].[CaratulaRemito] (Destinacion, CuitCliente, Fecha, Vendedor) VALUES ('D1', '20-1', '2026-12-01', 'Ana')");
            Base.Ejecutar(Base.Kv, "UPDATE NotaDeEntregaKV SET Value = '7' WHERE [Key] = 'LastGenId'");

            RemitoDA.RunScript(script);
            RemitoDA.RunScript(kv, Base.Kv);

            Assert.Equal("Ana", Base.Valor(Base.Internos, "SELECT Vendedor FROM [dbo].[CaratulaRemito] WHERE Destinacion = 'D1'"));
            // Still 7 after the second run, so the KV script does not put its seed value back.
            Assert.Equal("7", RemitoDA.Raw("SELECT TOP 1 Value FROM NotaDeEntregaKV WHERE [Key] = 'LastGenId'", Base.Kv).Single().Value);
        }

        [Fact]
        public void GetMapsTheRowsAndFiltersByTheWhereParameters()
        {
            RemitoDA.ConnectionString = Base.Internos;
            RemitoDA.RunScript(Script("NotaDeEntregaGenerico", "NotaDeEntregaGenerico.SqlRes", "RemitoGenerico"));
            // Three clients, two of them sharing a surname, only one with CondicionIVA set.
            Base.Ejecutar(Base.Internos, "INSERT INTO [dbo].[ClienteRemito] (Cuit, Nombre, CondicionIVA) VALUES ('20-1', 'Ana Gómez', 'Exento'), ('20-2', 'Luis Gómez', NULL), ('20-3', 'Eva Paz', NULL)");

            // With no SqlParam, Get returns every row.
            Assert.Equal(3, RemitoDA.Get<ICliente>(new Cliente()).Count());

            // Without a comparison given the param matches equal values, so one Cuit selects one
            // row.
            var uno = RemitoDA.Get<ICliente>(new Cliente(), new SqlParam("Cuit", "20-1")).Cast<Cliente>().Single();
            Assert.Equal("Ana Gómez", uno.Nombre);
            Assert.Equal("Exento", uno.CondicionIVA);

            // Like matches the value anywhere in the column: "Gómez" finds both clients with that
            // surname whatever comes before it.
            var gomez = RemitoDA.Get<ICliente>(new Cliente(), new SqlParam("Nombre", "Gómez", SqlComparision.Like)).Select(x => x.Cuit).OrderBy(x => x);
            Assert.Equal(new[] { "20-1", "20-2" }, gomez);

            // An OR after the last condition, and two conditions on one column.
            var unoOEva = RemitoDA.Get<ICliente>(new Cliente(), new SqlParam("Cuit", "20-1", SqlComparision.Equal, SqlClauseSeparator.OR), new SqlParam("Nombre", "Eva Paz", SqlComparision.Equal, SqlClauseSeparator.OR));
            Assert.Equal(new[] { "20-1", "20-3" }, unoOEva.Select(x => x.Cuit).OrderBy(x => x));
            // Two params on one column with no separator given both apply, forming a range: "20-1"
            // through "20-2" leaves out "20-3".
            var entre = RemitoDA.Get<ICliente>(new Cliente(), new SqlParam("Cuit", "20-1", SqlComparision.GreaterThanOrEqualTo), new SqlParam("Cuit", "20-2", SqlComparision.LesserThanOrEqualTo));
            Assert.Equal(new[] { "20-1", "20-2" }, entre.Select(x => x.Cuit).OrderBy(x => x));
        }

        [Fact]
        public void AddressAndCarrierWritesPassTheirErrorsOnAndAnEmptyNumberingGivesOne()
        {
            // Neither table is on this database, so every write fails.
            var domicilios = new DomiciliosDA(Base.Internos);
            Assert.ThrowsAny<SqlException>(() => domicilios.Save("N", "20-1", "Exento", "Calle 1", "2000", "Rosario"));
            Assert.ThrowsAny<SqlException>(() => domicilios.Update("1", "N", "20-1", "Exento", "Calle 1", "2000", "Rosario"));
            Assert.ThrowsAny<SqlException>(() => domicilios.Delete("1"));
            var transportistas = new TransportistasDA(Base.Internos);
            Assert.ThrowsAny<SqlException>(() => transportistas.Save("T", "T SA", "30-1", "Ruta 9"));
            Assert.ThrowsAny<SqlException>(() => transportistas.Update("1", "T", "T SA", "30-1", "Ruta 9"));
            Assert.ThrowsAny<SqlException>(() => transportistas.Delete("1"));

            Base.Ejecutar(Base.Internos, "DROP TABLE IF EXISTS NUMERACION_REMITOS; CREATE TABLE NUMERACION_REMITOS (NRO_DE_REMITO int, ID_EMPRESA varchar(10))");
            // With an empty numbering table, the next number for a company id with no rows is 1.
            Assert.Equal(1, new GuardarDA(Base.Internos).getNroDeBoleta(""));
        }

        [Fact]
        public void ANonNumericLastGenIdWarnsAndAMissingOneIsMadeAgain()
        {
            RemitoDA.RunScript(Script("NotaDeEntregaGenerico", "NotaDeEntregaGenerico.SqlRes", "KvTable"), Base.Kv);
            Base.Ejecutar(Base.Kv, "UPDATE NotaDeEntregaKV SET Value = 'abc'");
            // Cargar is false because the warning box appears before the main window finishes
            // loading.
            using (var p = new Programa("NotaDeEntregaMeltenex", false))
            {
                Assert.Contains("No se encontró LastGenId en NotaDeEntregaKV", Programa.Responder());
                p.Cargado();
                // An unreadable number leaves the number string empty instead of showing zero.
                Assert.Equal("", p.Parametro("NroRemitoString"));

                // Asked to go on to the next number, it writes nothing over the unread value.
                p.Clic("btnImprimir");
                Programa.Pulsar(Programa.Dialogo("Print"), "Cancel");
                Programa.Responder("Yes");
                Assert.Contains("No se encontró LastGenId en NotaDeEntregaKV", Programa.Responder());
                Assert.Equal("abc", Base.Valor(Base.Kv, "SELECT Value FROM NotaDeEntregaKV WHERE [Key] = 'LastGenId'"));
            }

            // With no rows left, starting the program makes LastGenId again and shows zero padded
            // to eight digits.
            Base.Ejecutar(Base.Kv, "DELETE FROM NotaDeEntregaKV");
            using (var p = new Programa("NotaDeEntregaMeltenex"))
            {
                Assert.Equal("Nº 00000000", p.Parametro("NroRemitoString"));
            }
        }
    }
}

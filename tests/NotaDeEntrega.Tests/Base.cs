using Dapper;
using System.ComponentModel;
using NotaDeEntrega.DA.DA;
using System.Configuration;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace NotaDeEntrega.Tests
{
    // The tests' databases on the stand-in SQL Server, reached through the program's own entities.
    internal static class Base
    {
        public static string Internos
        {
            get
            {
                DataAccessHandler.Conectar("INTERNOS");
                return DataAccessHandler.ConnectionString;
            }
        }

        public static string Kv
        {
            get { return ConfigurationManager.AppSettings["KVDatabase"]; }
        }

        public static int Ejecutar(string Conexion, string Sql, object Parametros = null)
        {
            using (var conn = new SqlConnection(Conexion))
            {
                return conn.Execute(Sql, Parametros);
            }
        }

        public static string Valor(string Conexion, string Sql)
        {
            using (var conn = new SqlConnection(Conexion))
            {
                return conn.Query<string>(Sql).FirstOrDefault();
            }
        }

        public static readonly ApplicationSettingsBase Settings = (ApplicationSettingsBase)typeof(NotaDeEntregaGenerico.Forms.frmMain).Assembly.GetType("NotaDeEntregaGenerico.Properties.Settings").GetProperty("Default").GetValue(null);

        // The user settings (logo, title, Volatile...) go back to their defaults, and the tables are
        // dropped, so the next program to start makes its own with its script.
        public static void Limpiar()
        {
            foreach (SettingsProperty ajuste in Settings.Properties)
            {
                Settings[ajuste.Name] = TypeDescriptor.GetConverter(ajuste.PropertyType).ConvertFromInvariantString((string)ajuste.DefaultValue);
            }
            Settings.Save();
            Ejecutar(Internos, "DROP TABLE IF EXISTS [dbo].[CaratulaRemito]; DROP TABLE IF EXISTS [dbo].[ClienteRemito]; DROP TABLE IF EXISTS [dbo].[Remito_Params]");
            Ejecutar(Kv, "DROP TABLE IF EXISTS [dbo].[NotaDeEntregaKV]");
        }

        // Points the DamNet entities elsewhere (the data file beside the tests) until disposed.
        public sealed class Entidades : System.IDisposable
        {
            private readonly string archivo = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "DataAccessConfig.xml");
            private readonly string original;

            public Entidades(string Internos, string Historial)
            {
                original = File.ReadAllText(archivo);
                File.WriteAllText(archivo, "<DataAccessConfig><Entidad Nombre=\"INTERNOS\" Tipo=\"SERVER\" ConnectionString=\"" + Internos + "\" /><Entidad Nombre=\"HISTORIAL\" Tipo=\"SERVER\" ConnectionString=\"" + Historial + "\" /></DataAccessConfig>");
            }

            public void Dispose()
            {
                File.WriteAllText(archivo, original);
            }
        }

        // A connection string to a port where nothing listens.
        public const string Apagada = "Data Source=127.0.0.1,1;Initial Catalog=Pruebas;User ID=sa;Password=x;Connect Timeout=2";

        // Changes an appSetting in the tests' config file until disposed.
        public sealed class Config : System.IDisposable
        {
            private readonly string archivo = System.AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
            private readonly string original;

            public Config(string Clave, string Valor)
            {
                original = File.ReadAllText(archivo);
                XDocument config = XDocument.Parse(original);
                config.Descendants("add").First(x => (string)x.Attribute("key") == Clave).SetAttributeValue("value", Valor);
                config.Save(archivo);
                Releer();
            }

            // Mono keeps the file it read; dropping it makes the next read take the file again.
            private static void Releer()
            {
                object sistema = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
                sistema.GetType().GetField("cfg", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(sistema, null);
            }

            public void Dispose()
            {
                File.WriteAllText(archivo, original);
                Releer();
            }
        }
    }
}

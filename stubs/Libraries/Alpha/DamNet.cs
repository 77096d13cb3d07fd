// Stand-in for Alpha.DamNet, the maker's directory of database connections by entity name.
// DamNetMain reads the entities from DataAccessConfig.xml beside the program:
// <DataAccessConfig><Entidad Nombre="..." Tipo="SERVER|LOCAL" ConnectionString="..." /></DataAccessConfig>
// Names match without regard to case; an unknown name or a missing file gives null.
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Alpha.DamNet
{
    public enum Tipos
    {
        SERVER,
        LOCAL
    }

    public class DatosConexionNet
    {
        public Tipos Tipo { get; set; }

        public string ConnectionStringNet { get; set; }
    }

    public class DamNetMain
    {
        public DatosConexionNet getDatosConexion(string entidad)
        {
            string archivo = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DataAccessConfig.xml");
            if (!File.Exists(archivo))
            {
                return null;
            }
            XElement encontrada = XDocument.Load(archivo).Root.Elements("Entidad")
                .FirstOrDefault(e => string.Equals((string)e.Attribute("Nombre"), entidad, StringComparison.OrdinalIgnoreCase));
            if (encontrada == null)
            {
                return null;
            }
            return new DatosConexionNet
            {
                Tipo = (Tipos)Enum.Parse(typeof(Tipos), (string)encontrada.Attribute("Tipo"), true),
                ConnectionStringNet = (string)encontrada.Attribute("ConnectionString")
            };
        }
    }
}

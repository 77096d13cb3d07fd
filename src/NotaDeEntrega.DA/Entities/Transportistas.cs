/*
 * Carries carrier data in two independent shapes: TransportistasDA.LoadTransportistas sets only
 * the DataTable, and LoadTransportistasByID sets only the four strings. The strings default to ""
 * and the table to null, so whichever shape was not filled reads as empty values.
 */
using System.Data;

namespace NotaDeEntrega.DA.Entities
{
    public class Transportistas
    {
        private DataTable dttransportistas;
        private string nombre="";
        private string razonSocial="";
        private string cuit="";
        private string domicilio="";

        public DataTable Dttransportistas
        {
            get { return dttransportistas; }
            set { dttransportistas = value; }
        }

        public string Nombre
        {
            get { return nombre; }
            set { nombre = value; }
        }

        public string RazonSocial
        {
            get { return razonSocial; }
            set { razonSocial = value; }
        }

        public string Cuit
        {
            get { return cuit; }
            set { cuit = value; }
        }

        public string Domicilio
        {
            get { return domicilio; }
            set { domicilio = value; }
        }

    }
}

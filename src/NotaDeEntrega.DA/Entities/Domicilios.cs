/*
 * Carries a DataTable together with six text fields describing one record: name, CUIT, IVA
 * condition, address, postcode and locality. The table starts as null while every string starts as
 * "", so reading a field before it is set gives an empty string rather than null. Each property is
 * a plain get/set wrapper with no validation.
 */
using System.Data;


namespace NotaDeEntrega.DA.Entities
{
    public class Domicilios
    {
        private DataTable dtdomicilios;
        private string nombre = "";
        private string cuit = "";
        private string condicion_IVA="";
        /// <summary>
        /// This field is exposed through the property Domicilio1, not through a property named
        /// after it.
        /// </summary>
        private string Domicilio="";
        private string codigoPostal="";
        private string localidad="";
        
        public DataTable Dtdomicilios
        {
            get { return dtdomicilios; }
            set { dtdomicilios = value; }
        }

        public string Nombre
        {
            get { return nombre; }
            set { nombre = value; }
        }

        public string Cuit
        {
            get { return cuit; }
            set { cuit = value; }
        }

        public string Condicion_IVA
        {
            get { return condicion_IVA; }
            set { condicion_IVA = value; }
        }

        public string Domicilio1
        {
            get { return Domicilio; }
            set { Domicilio = value; }
        }

        public string CodigoPostal
        {
            get { return codigoPostal; }
            set { codigoPostal = value; }
        }

        public string Localidad
        {
            get { return localidad; }
            set { localidad = value; }
        }
    }
}

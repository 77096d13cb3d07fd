/*
 * Wraps one DataTable behind DtCarpetas, which stays null until a caller assigns one.
 */
using System.Data;


namespace NotaDeEntrega.DA.Entities
{
    public class Carpetas
    {
        private DataTable dtCarpetas;

        public DataTable DtCarpetas
        {
            get { return dtCarpetas; }
            set { dtCarpetas = value; }
        }
    }
}

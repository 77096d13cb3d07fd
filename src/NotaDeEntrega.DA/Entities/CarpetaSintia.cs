/*
 * Wraps one DataTable behind DtCaratulaSintia, which stays null until a caller assigns one.
 */
using System.Data;

namespace NotaDeEntrega.DA.Entities
{
    public class CarpetaSintia
    {
        DataTable dtCaratulaSintia;

        public DataTable DtCaratulaSintia
        {
            get { return dtCaratulaSintia; }
            set { dtCaratulaSintia = value; }
        }
    }
}

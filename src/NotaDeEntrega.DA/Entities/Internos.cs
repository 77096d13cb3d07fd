/*
 * Wraps one DataTable behind Internos1, which stays null until a caller assigns one.
 */
using System.Data;


namespace NotaDeEntrega.DA.Entities
{
    public class Internos
    {
        private DataTable internos;

        public DataTable Internos1
        {
            get { return internos; }
            set { internos = value; }
        }
    }
}

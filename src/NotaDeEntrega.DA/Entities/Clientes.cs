/*
 * Wraps one DataTable behind Dtclientes, which stays null until a caller assigns one.
 */
using System.Data;


namespace NotaDeEntrega.DA.Entities
{
    public class Clientes
    {
        private DataTable dtclientes;

        public DataTable Dtclientes
        {
            get { return dtclientes; }
            set { dtclientes = value; }
        }
    }
}

/*
 * Fetches only the interno column of the caratula table in the ALPHA2000 database into a DataTable
 * held by Internos.Internos1.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using NotaDeEntrega.DA.Entities;
using System.Windows.Forms;

namespace NotaDeEntrega.DA.DA
{
    public class InternosDA
    {
        private string connectionString;

        public InternosDA(string _conection)
        {
            connectionString = _conection;
        }

        /// <summary>
        /// Each call opens its own connection. On any error the exception text goes to a message
        /// box and null is returned, so callers must test the result.
        /// </summary>
        public Internos LoadInterno()
        {
            try
            {
                using (SqlConnection conexion = new SqlConnection(connectionString))
                {
                    using (SqlCommand comando = new SqlCommand())
                    {
                        conexion.Open();
                        comando.Connection = conexion;
                        // The three-part name fixes the database, so this query reads ALPHA2000
                        // regardless of the initial catalog in the connection string.
                        comando.CommandText = "select interno from [ALPHA2000].[dbo].[caratula]";
                        comando.ExecuteNonQuery();
                        SqlDataAdapter adapter = new SqlDataAdapter(comando);
                        DataTable dt = new DataTable();
                        adapter.Fill(dt);
                        Internos oInterno = new Internos
                        {
                            Internos1 = dt,
                        };
                        return oInterno;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
                return null;
            }
        }
    }
}

/*
 * Reads every row and column of the V_ClientesSintia view into a DataTable and returns it wrapped
 * in a CarpetaSintia. The constructor stores the connection string, and each call to LoadCarpeta
 * opens and disposes its own connection.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using NotaDeEntrega.DA.Entities;
using System.Windows.Forms;

namespace NotaDeEntrega.DA.DA
{
    public class CarpetaSintiaDA
    {
        private string connectionString = "";

        public CarpetaSintiaDA(string connectionString)
        {
            this.connectionString = connectionString;
        }

        /// <summary>
        /// Returns a new CarpetaSintia whose DtCaratulaSintia holds the full result set. If opening
        /// the connection or running the query fails, the exception text is shown in a message box
        /// and null is returned, so callers must check for null.
        /// </summary>
        public CarpetaSintia LoadCarpeta()
        {
            try
            {
                using (SqlConnection conexion = new SqlConnection(connectionString))
                {
                    using (SqlCommand comando = new SqlCommand())
                    {
                        conexion.Open();
                        comando.Connection = conexion;
                        comando.CommandText = "Select * from V_ClientesSintia";
                        comando.ExecuteNonQuery();
                        SqlDataAdapter adapter = new SqlDataAdapter(comando);
                        DataTable dt = new DataTable();
                        adapter.Fill(dt);
                        CarpetaSintia oCarpetaSintia = new CarpetaSintia
                        {
                            DtCaratulaSintia = dt,
                        };
                        return oCarpetaSintia;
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

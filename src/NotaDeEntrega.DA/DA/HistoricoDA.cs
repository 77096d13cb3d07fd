/*
 * Reads the whole historicoNotasDeEntrega table into a DataTable on a Historico, opening and
 * disposing a connection for the one call.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using NotaDeEntrega.DA.Entities;

namespace NotaDeEntrega.DA.DA
{
    public class HistoricoDA
    {
        private string connectionString;

        public HistoricoDA(string connection)
        {
            connectionString = connection;

        }

        /// <summary>
        /// Returns the filled Historico, or null after the exception text is shown in a message
        /// box. An empty table still yields a Historico with zero rows, not null.
        /// </summary>
        public Historico getAll()
        {
            try
            {
                // The Historico is created before the connection opens, but on failure it is
                // discarded and null is returned instead.
                Historico oHistorico = new Historico();
                using (SqlConnection conexion = new SqlConnection(connectionString))
                {
                    using (SqlCommand comando = new SqlCommand())
                    {
                        conexion.Open();
                        comando.Connection = conexion;
                        comando.CommandText = "SELECT * FROM historicoNotasDeEntrega";
                        comando.ExecuteNonQuery();
                        SqlDataAdapter adapter = new SqlDataAdapter(comando);
                        DataTable dt = new DataTable();
                        adapter.Fill(dt);
                        oHistorico.DtHistorico = dt;
                        return oHistorico;
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.ToString());
                return null;
            }
        }
    }
}

/*
 * Loads every row of a named view, IMPORTADORES by default, into a DataTable exposed through
 * Clientes.Dtclientes. The view name is validated and then concatenated into a SELECT that runs on
 * a connection opened and disposed for each call.
 */
using System;
using System.Text.RegularExpressions;
using System.Data;
using System.Data.SqlClient;
using NotaDeEntrega.DA.Entities;

namespace NotaDeEntrega.DA.DA
{
    public class ClientesDA
    {

        private string connectionString;
        
        public ClientesDA(string _conection)
        {
            connectionString = _conection;
        }

        /// <summary>
        /// Same pattern as the folder load: an error is shown and the result is null.
        /// </summary>
        public Clientes LoadClientes(string Vista = "IMPORTADORES")
        {
            try
            {
                // The pattern admits only word characters, dots and square brackets. For example,
                // dbo.IMPORTADORES passes, while IMPORTADORES WHERE 1=1 fails on its spaces, and
                // the resulting ArgumentException is caught below and shown.
                if (!Regex.IsMatch(Vista, @"^[\w\.\[\]]+$"))
                    throw new ArgumentException("Nombre de vista inválido: " + Vista);
                using (SqlConnection conexion = new SqlConnection(connectionString))
                {
                    using (SqlCommand comando = new SqlCommand())
                    {
                        conexion.Open();
                        comando.Connection = conexion;
                        // Zero means no command timeout, so large client lists are never cut off
                        // mid-read.
                        comando.CommandTimeout = 0;
                        comando.CommandText = "SELECT * FROM " + Vista;
                        comando.ExecuteNonQuery();
                        SqlDataAdapter adapter = new SqlDataAdapter(comando);
                        DataTable dt = new DataTable();
                        adapter.Fill(dt);
                        Clientes oClientes = new Clientes
                        {
                            Dtclientes = dt
                        };
                        return oClientes;
                    }
                }
            }
            catch (Exception ex) {
                System.Windows.Forms.MessageBox.Show(ex.ToString());
                return null;
            }
        }        
    }
}

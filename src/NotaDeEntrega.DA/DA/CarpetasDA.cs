/*
 * Loads all rows of a named view or table, REMITO_PROCESOXML by default, into a DataTable wrapped
 * in a Carpetas. Any failure shows a message box and returns null.
 */
using System;
using System.Text.RegularExpressions;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using NotaDeEntrega.DA.Entities;

namespace NotaDeEntrega.DA.DA
{
    public class CarpetasDA
    {
        private string connectionString;

        public CarpetasDA(string _conection)
        {
            connectionString = _conection;
        }

        public Carpetas LoadCarpeta(string Vista = "REMITO_PROCESOXML")
        {
            try
            {
                // Only letters, digits, underscores, dots and square brackets pass. A name like
                // [dbo].REMITO_PROCESOXML is accepted, while one containing a space or semicolon
                // throws and is handled by the catch below.
                if (!Regex.IsMatch(Vista, @"^[\w\.\[\]]+$"))
                    throw new ArgumentException("Nombre de vista inválido: " + Vista);
                using (SqlConnection conexion = new SqlConnection(connectionString))
                {
                    using (SqlCommand comando = new SqlCommand())
                    {
                        conexion.Open();
                        comando.Connection = conexion;
                        // A timeout of zero removes the time limit, so a slow view is never cut
                        // off.
                        comando.CommandTimeout = 0;
                        comando.CommandText = "SELECT * FROM " + Vista;
                        comando.ExecuteNonQuery();
                        SqlDataAdapter adapter = new SqlDataAdapter(comando);
                        DataTable dt = new DataTable();
                        adapter.Fill(dt);
                        Carpetas oCarpeta = new Carpetas
                        {
                            DtCarpetas = dt,
                        };
                        return oCarpeta;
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

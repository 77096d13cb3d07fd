/*
 * Reads and writes rows of the Transportistas_Remito table. Each method opens and disposes its own
 * connection, built from the string given at construction. LoadTransportistas returns the whole
 * table wrapped in a Transportistas, while LoadTransportistasByID copies one row into that type's
 * string properties. The two load methods show errors in a message box and return null, whereas
 * Save, Update and Delete let exceptions reach the caller.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using NotaDeEntrega.DA.Entities;
using System.Data;
using System.Windows.Forms;

namespace NotaDeEntrega.DA.DA
{
   public class TransportistasDA
    {
        string connectionString;

        public TransportistasDA(string connection)
        {
            connectionString = connection;
        }

        /// <summary>
        /// Loads all rows into a DataTable stored in Dttransportistas; the string properties of the
        /// returned object keep their "" defaults. On failure it shows the full exception text and
        /// returns null.
        /// </summary>
        public Transportistas LoadTransportistas()
        {

            try
            {
                using (SqlConnection conn = new SqlConnection(connectionString))
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {

                        conn.Open();
                        cmd.Connection = conn;
                        cmd.CommandText = "Select * from Transportistas_Remito";
                        cmd.ExecuteNonQuery();

                        // The adapter is given a command whose connection is already open, so Fill
                        // leaves it open and the surrounding using closes it.
                        SqlDataAdapter ad = new SqlDataAdapter(cmd);
                        DataTable dtResult = new DataTable();
                        ad.Fill(dtResult);

                        Transportistas transport = new Transportistas();
                        transport.Dttransportistas = dtResult;                        

                        return transport;

                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
                return null;
            }

        }

        /// <summary>
        /// Inserts one row with the four values passed as parameters. The catch only rethrows, so
        /// any database error, such as a constraint violation, reaches the caller unchanged and
        /// nothing is shown to the user here.
        /// </summary>
        public void Save(string nombre, string razonSocial, string cuit, string domicilio)
        { 
            try
            {
                using (SqlConnection conn = new SqlConnection(connectionString))
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        conn.Open();

                        cmd.Connection = conn;
                        cmd.Parameters.AddWithValue("@nombre", nombre);
                        cmd.Parameters.AddWithValue("@Razon_social", razonSocial);
                        cmd.Parameters.AddWithValue("@cuit", cuit);
                        cmd.Parameters.AddWithValue("@domicilio", domicilio);
                        cmd.CommandText = "insert into Transportistas_Remito(nombre,razon_social,cuit,domicilio) values (@nombre,@razon_social,@cuit,@domicilio)";

                        cmd.ExecuteNonQuery();

                    }
                }

            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Returns the row with the given ID. Only the first row read is used. When no row matches,
        /// the result is a Transportistas whose four strings stay "" and whose table is null, not
        /// null itself, so not-found looks like an empty record. A NULL column likewise leaves its
        /// property at "".
        /// </summary>
        public Transportistas LoadTransportistasByID(string ID)
        {
            Transportistas transport = new Transportistas();
            SqlDataReader reader = null; ;


            try
            {
                using (SqlConnection conn = new SqlConnection(connectionString))
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {

                        conn.Open();
                        cmd.Connection = conn;
                        cmd.Parameters.AddWithValue("@ID", ID);
                        cmd.CommandText = "SELECT * FROM Transportistas_Remito WHERE ID=@ID";
                        reader = cmd.ExecuteReader();

                        if (reader.Read())
                        {

                            if (!Convert.IsDBNull(reader["nombre"]))
                            {
                                transport.Nombre = reader["nombre"].ToString();
                            }

                            if (!Convert.IsDBNull(reader["Razon_social"]))
                            {
                                transport.RazonSocial = reader["Razon_social"].ToString();
                            }

                            if (!Convert.IsDBNull(reader["CUIT"]))
                            {
                                transport.Cuit = reader["CUIT"].ToString();
                            }

                            if (!Convert.IsDBNull(reader["domicilio"]))
                            {
                                transport.Domicilio = reader["domicilio"].ToString();
                            }

                        }
                        
                        return transport;
                    }
                }
            }
            catch (Exception ex)
            {
                
                MessageBox.Show(ex.ToString());
                return null;
            }
            finally
            {
                // This runs after the using blocks have disposed the connection, on both the
                // return path and the error path; the null check covers a failure before
                // ExecuteReader assigned the reader.
                if (reader != null)
                {
                    reader.Close();
                }
            }
        }

        /// <summary>
        /// Overwrites all four columns of the row whose ID matches. If no row matches, nothing
        /// changes and no error is raised, because the affected-row count is ignored. Exceptions
        /// reach the caller.
        /// </summary>
        public void Update(string ID, string nombre, string razonSocial, string cuit, string domicilio)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(connectionString))
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {

                        conn.Open();
                        cmd.Connection = conn;
                        cmd.Parameters.AddWithValue("@ID", ID);
                        cmd.Parameters.AddWithValue("@nombre", nombre);
                        cmd.Parameters.AddWithValue("@Razon_social", razonSocial);
                        cmd.Parameters.AddWithValue("@cuit", cuit);
                        cmd.Parameters.AddWithValue("@domicilio", domicilio);
                        cmd.CommandText = "UPDATE Transportistas_Remito SET nombre=@NOMBRE, razon_social=@RAZON_SOCIAL, cuit=@CUIT, domicilio=@DOMICILIO WHERE ID=@ID";
                        cmd.ExecuteNonQuery();


                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Deletes the row with this ID. A missing ID passes silently, and database errors are
        /// rethrown to the caller.
        /// </summary>
        public void Delete(string ID)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(connectionString))
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        conn.Open();
                        cmd.Connection = conn;
                        cmd.Parameters.AddWithValue("@ID", ID);
                        cmd.CommandText = "DELETE FROM Transportistas_Remito WHERE ID=@ID";
                        cmd.ExecuteNonQuery();


                    }
                }
            }
            catch (Exception)
            {
                throw;
                
            }

        }
       
    }
}

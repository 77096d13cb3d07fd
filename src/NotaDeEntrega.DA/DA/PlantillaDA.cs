/*
 * Stores, lists and deletes template rows in SQL Server through a class that keeps only the
 * connection string it was given. InsertPlantilla turns each string argument into a
 * stored-procedure parameter, sending null or empty text as SQL NULL, and runs the call inside a
 * local transaction that it commits or tries to roll back. getAllPlantillas reads every row of the
 * Plantillas table and hands each row to loadPlantilla, which copies the non-NULL columns into a
 * Plantilla. DeletePlantilla removes rows by client id. Each method opens and disposes its own
 * connection, so calls share no connection or transaction state, and errors are reported to the
 * user through message boxes.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using NotaDeEntrega.DA.Entities;


namespace NotaDeEntrega.DA.DA
{
    public class PlantillaDA
    {
        /// <summary>
        /// Set once by the constructor; each method opens a fresh SqlConnection from it, and none
        /// keeps a connection open between calls.
        /// </summary>
        string connectionString;

         /// <summary>
         /// Stores the string as given without opening or checking it, so a bad string only fails
         /// when a method first calls Open.
         /// </summary>
         public PlantillaDA(string connection)
        {
            connectionString = connection;
        }


        /// <summary>
        /// Sends one template to the stored procedure named below, inside a transaction. Each
        /// argument handled below becomes a parameter of the same meaning. On failure the user sees
        /// a message, a rollback is attempted, and the original exception still reaches the caller.
        /// </summary>
        public void InsertPlantilla(string idCliente,string despacho, string cliente,string documentoDeTransporte,
                                    string CUITimportadorExportador,string compradorVendedor,string pesoBrutoBultos,
                                    string CUITransportista,string medioDeTransporte,string cantidadDeBultos,
                                    string nroDeGuia,string matriculaMedioTransporte,
                                    string inscriptoEnIVA,
                                    string nombreCliente,
                                    string cuitCliente,string condicionIVACliente,
                                    string nombreClienteDomicilio,string CUITClienteDomicilio,string condicionIVADomicilio,
                                    string domicilio,string localidad,string CP,
                                    string nombreTransportista,string RazonSocialTransportista,string domicilioTransportista,string id_empresa)
        {
            // The using block disposes the connection on every path, including the rethrow at the
            // end of the catch.
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                // Open and BeginTransaction sit outside the try. A failure at either step reaches
                // the caller directly, with no message box and no rollback attempt.
                conn.Open();
                // This is a named local transaction. Every command run on this connection while it
                // is pending must carry it, so cmd.Transaction is set before executing.
                SqlTransaction trx = conn.BeginTransaction("Transaccion");

                try
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cmd.Connection = conn;
                        // Without this assignment ADO.NET refuses to execute a command on a
                        // connection that has a pending local transaction.
                        cmd.Transaction = trx;
                        // Gives the procedure 90 seconds instead of the 30-second default. A
                        // timeout raises an exception, which then goes through the rollback path
                        // below.
                        cmd.CommandTimeout = 90;
                        // CommandText is assigned only after all the parameters; ADO.NET only
                        // needs both to be set before ExecuteNonQuery.
                        cmd.CommandType = System.Data.CommandType.StoredProcedure;

                        // Every block below follows the same rule. String.IsNullOrEmpty is true
                        // for both null and "", so idCliente = "" is stored as NULL rather than as
                        // an empty string, while " " (a space) is sent unchanged. AddWithValue
                        // infers the parameter type from the .NET string, so the procedure
                        // receives text.
                        if (String.IsNullOrEmpty(idCliente))
                        {
                            cmd.Parameters.AddWithValue("@idCliente", DBNull.Value);
                        }
                        else
                        {
                            cmd.Parameters.AddWithValue("@idCliente", idCliente);
                        }

                        if (String.IsNullOrEmpty(despacho))
                        {
                            cmd.Parameters.AddWithValue("@despacho", DBNull.Value);
                        }
                        else
                        {
                            cmd.Parameters.AddWithValue("@despacho", despacho);
                        }

                        if (String.IsNullOrEmpty(cliente))
                        {
                            cmd.Parameters.AddWithValue("@cliente", DBNull.Value);
                        }
                        else
                        {
                            cmd.Parameters.AddWithValue("@cliente", cliente);
                        }

                        if (String.IsNullOrEmpty(documentoDeTransporte))
                        {
                            cmd.Parameters.AddWithValue("@documentoDeTransporte", DBNull.Value);
                        }
                        else
                        {
                            cmd.Parameters.AddWithValue("@documentoDeTransporte", documentoDeTransporte);
                        }

                        if (String.IsNullOrEmpty(CUITimportadorExportador))
                        {
                            cmd.Parameters.AddWithValue("@CUITimportadorExportador", DBNull.Value);
                        }
                        else
                        {
                            cmd.Parameters.AddWithValue("@CUITimportadorExportador", CUITimportadorExportador);
                        }

                        if (String.IsNullOrEmpty(compradorVendedor))
                        {
                            cmd.Parameters.AddWithValue("@compradorVendedor", DBNull.Value);
                        }
                        else
                        {
                            cmd.Parameters.AddWithValue("@compradorVendedor", compradorVendedor);
                        }

                        // A weight such as "12,5" is passed exactly as typed; no number parsing or
                        // culture conversion happens on this side.
                        if (String.IsNullOrEmpty(pesoBrutoBultos))
                        {
                            cmd.Parameters.AddWithValue("@pesoBrutoBultos", DBNull.Value);
                        }
                        else
                        {
                            cmd.Parameters.AddWithValue("@pesoBrutoBultos", pesoBrutoBultos);
                        }

                        if (String.IsNullOrEmpty(CUITransportista))
                        {
                            cmd.Parameters.AddWithValue("@CUITransportista", DBNull.Value);
                        }
                        else
                        {
                            cmd.Parameters.AddWithValue("@CUITransportista", CUITransportista);
                        }

                        // Parameter names reach the procedure exactly as spelled here, and these
                        // do not always share the argument's casing (@mediodetransporte,
                        // @cantidaddebultos, @inscriptoenIVA, @cuitclienteDomicilio). Renaming
                        // either side needs the procedure's declaration checked against these
                        // strings.
                        if (String.IsNullOrEmpty(medioDeTransporte))
                        {
                            cmd.Parameters.AddWithValue("@mediodetransporte", DBNull.Value);
                        }
                        else
                        {
                            cmd.Parameters.AddWithValue("@mediodetransporte", medioDeTransporte);
                        }

                        if (String.IsNullOrEmpty(cantidadDeBultos))
                        {
                            cmd.Parameters.AddWithValue("@cantidaddebultos", DBNull.Value);
                        }
                        else
                        {
                            cmd.Parameters.AddWithValue("@cantidaddebultos", cantidadDeBultos);
                        }

                        if (String.IsNullOrEmpty(nroDeGuia))
                        {
                            cmd.Parameters.AddWithValue("@nroDeGuia", DBNull.Value);
                        }
                        else
                        {
                            cmd.Parameters.AddWithValue("@nroDeGuia", nroDeGuia);
                        }

                        if (String.IsNullOrEmpty(matriculaMedioTransporte))
                        {
                            cmd.Parameters.AddWithValue("@matriculaMedioTransporte", DBNull.Value);
                        }
                        else
                        {
                            cmd.Parameters.AddWithValue("@matriculaMedioTransporte", matriculaMedioTransporte);
                        }

                        if (String.IsNullOrEmpty(inscriptoEnIVA))
                        {
                            cmd.Parameters.AddWithValue("@inscriptoenIVA", DBNull.Value);
                        }
                        else
                        {
                            cmd.Parameters.AddWithValue("@inscriptoenIVA", inscriptoEnIVA);
                        }

                        if (String.IsNullOrEmpty(nombreCliente))
                        {
                            cmd.Parameters.AddWithValue("@nombreCliente", DBNull.Value);
                        }
                        else
                        {
                            cmd.Parameters.AddWithValue("@nombreCliente", nombreCliente);
                        }

                        if (String.IsNullOrEmpty(cuitCliente))
                        {
                            cmd.Parameters.AddWithValue("@cuitCliente", DBNull.Value);
                        }
                        else
                        {
                            cmd.Parameters.AddWithValue("@cuitCliente", cuitCliente);
                        }

                        if (String.IsNullOrEmpty(condicionIVACliente))
                        {
                            cmd.Parameters.AddWithValue("@condicionIVACliente", DBNull.Value);
                        }
                        else
                        {
                            cmd.Parameters.AddWithValue("@condicionIVACliente", condicionIVACliente);
                        }

                        if (String.IsNullOrEmpty(nombreClienteDomicilio))
                        {
                            cmd.Parameters.AddWithValue("@nombreClienteDomicilio", DBNull.Value);
                        }
                        else
                        {
                            cmd.Parameters.AddWithValue("@nombreClienteDomicilio", nombreClienteDomicilio);
                        }


                        if (String.IsNullOrEmpty(CUITClienteDomicilio))
                        {
                            cmd.Parameters.AddWithValue("@cuitclienteDomicilio", DBNull.Value);
                        }
                        else
                        {
                            cmd.Parameters.AddWithValue("@cuitclienteDomicilio", CUITClienteDomicilio);
                        }

                        if (String.IsNullOrEmpty(condicionIVADomicilio))
                        {
                            cmd.Parameters.AddWithValue("@condicionIVADomicilio", DBNull.Value);
                        }
                        else
                        {
                            cmd.Parameters.AddWithValue("@condicionIVADomicilio", condicionIVADomicilio);
                        }

                        if (String.IsNullOrEmpty(domicilio))
                        {
                            cmd.Parameters.AddWithValue("@domicilio", DBNull.Value);
                        }
                        else
                        {
                            cmd.Parameters.AddWithValue("@domicilio", domicilio);
                        }

                        if (String.IsNullOrEmpty(localidad))
                        {
                            cmd.Parameters.AddWithValue("@localidad", DBNull.Value);
                        }
                        else
                        {
                            cmd.Parameters.AddWithValue("@localidad", localidad);
                        }

                        if (String.IsNullOrEmpty(CP))
                        {
                            cmd.Parameters.AddWithValue("@CP", DBNull.Value);
                        }
                        else
                        {
                            cmd.Parameters.AddWithValue("@CP", CP);
                        }

                        if (String.IsNullOrEmpty(nombreTransportista))
                        {
                            cmd.Parameters.AddWithValue("@nombreTransportista", DBNull.Value);
                        }
                        else
                        {
                            cmd.Parameters.AddWithValue("@nombreTransportista", nombreTransportista);
                        }

                        if (String.IsNullOrEmpty(RazonSocialTransportista))
                        {
                            cmd.Parameters.AddWithValue("@RazonSocialTransportista", DBNull.Value);
                        }
                        else
                        {
                            cmd.Parameters.AddWithValue("@RazonSocialTransportista", RazonSocialTransportista);
                        }

                        if (String.IsNullOrEmpty(domicilioTransportista))
                        {
                            cmd.Parameters.AddWithValue("@domicilioTransportista", DBNull.Value);
                        }
                        else
                        {
                            cmd.Parameters.AddWithValue("@domicilioTransportista", domicilioTransportista);
                        }                       

                        // This only names the stored procedure; which tables it writes is decided
                        // in the database, and this method only supplies the parameters.
                        cmd.CommandText = "SP_INSERTAR_PLANTILLA";
                        // The rows-affected count returned here is ignored, so a call that changes
                        // no rows still commits and returns normally.
                        cmd.ExecuteNonQuery();

                        // Commit runs inside the try, so if Commit itself throws, the catch below
                        // still attempts a rollback.
                        trx.Commit();

                    }
                }
                catch (Exception ex)
                {
                    // The user sees this text before any rollback is attempted; the caller still
                    // receives the exception afterwards through the rethrow.
                    MessageBox.Show("Ha ocurrido un error al insertar los registros en la base. Se hara un Rollback." + ex.Message.ToString());

                    try
                    {
                        // Rollback can fail too, for example on a broken connection. That failure
                        // is shown in its own boxes and does not replace the original exception.
                        trx.Rollback();
                    }
                    catch (Exception ex2)
                    {
                        MessageBox.Show("Rollback error " + ex2.GetType());
                        MessageBox.Show(ex2.Message.ToString());
                    }
                    // A bare throw rethrows the original exception with its stack trace, so
                    // callers must still handle it even though a message was already shown.
                    throw;
                }
            }
        }

        /// <summary>
        /// Returns the rows of Plantillas in whatever order the server yields, since the query has
        /// no ORDER BY. An empty table gives an empty list, while any failure shows a message and
        /// gives null, so callers must treat null and empty differently.
        /// </summary>
        public List<Plantilla> getAllPlantillas()
        {
            SqlDataReader reader = null;

            List<Plantilla> lista = new List<Plantilla>();            

            try
            {
                using (SqlConnection conn = new SqlConnection(connectionString))
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        conn.Open();
                        cmd.Connection = conn;
                        cmd.CommandType = System.Data.CommandType.Text;
                        // SELECT * means loadPlantilla finds columns by name. If a column it reads
                        // is absent, the indexer throws, the catch runs, and the whole call
                        // returns null.
                        cmd.CommandText = "SELECT * FROM Plantillas";
                        reader = cmd.ExecuteReader();

                        // Each Read moves to the next row, and loadPlantilla reads from the
                        // current row, so it is called only after Read returns true.
                        while (reader.Read())
                        {
                            lista.Add(loadPlantilla(reader));
                        }
                        // Returning inside the using blocks disposes the command and connection
                        // after the list is built; the list holds plain strings copied from the
                        // reader.
                        return lista;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("No se pueden cargar las plantillas. " + ex.Message.ToString());
                return null;
            }

        }

        /// <summary>
        /// Builds one Plantilla from the reader's current row. Each column is fetched by name and
        /// checked with Convert.IsDBNull; a NULL column leaves its property at the default null, so
        /// callers see null rather than "" for absent values. Other values go through ToString, so
        /// a numeric column arrives as culture-formatted text, for example a decimal 12.5 may read
        /// "12,5".
        /// </summary>
        private Plantilla loadPlantilla(IDataReader dr)
        {
            Plantilla Pltilla = new Plantilla();


            // SqlDataReader looks up a column name with an exact match first and then falls back
            // to a case-insensitive match.
            if (!Convert.IsDBNull(dr["IDCliente"]))
            {
                Pltilla.IdCliente = dr["IDCliente"].ToString();
            }

            if (!Convert.IsDBNull(dr["despacho"]))
            {
                Pltilla.Despacho = dr["despacho"].ToString();
            }

            if (!Convert.IsDBNull(dr["documentoDeTransporte"]))
            {
                Pltilla.DocumentoDeTransporte = dr["documentoDeTransporte"].ToString();
            }

            if (!Convert.IsDBNull(dr["CUITimportadorExportador"]))
            {
                // Properties ending in 1 (this one, CUITtransportista1 and CUITclienteDomicilio1
                // below) wrap the capitalised fields of the same name in Plantilla.
                Pltilla.CuitImportadorExportador1 = dr["CUITimportadorExportador"].ToString();
            }
            
            if (!Convert.IsDBNull(dr["compradorVendedor"]))
            {
                Pltilla.CompradorVendedor = dr["compradorVendedor"].ToString();
            }

            if (!Convert.IsDBNull(dr["pesoBrutoBultos"]))
            {
                Pltilla.PesoBrutoBultos = dr["pesoBrutoBultos"].ToString();
            }

            if (!Convert.IsDBNull(dr["CUITransportista"]))
            {
                Pltilla.CUITtransportista1 = dr["CUITransportista"].ToString();
            }

            if (!Convert.IsDBNull(dr["medioDeTransporte"]))
            {
                Pltilla.MedioDeTransporte = dr["medioDeTransporte"].ToString();
            }

            if (!Convert.IsDBNull(dr["cantidadDeBultos"]))
            {
                Pltilla.CantidadDeBultos = dr["cantidadDeBultos"].ToString();
            }

            if (!Convert.IsDBNull(dr["nroDeGuia"]))
            {
                Pltilla.NroDeGuia = dr["nroDeGuia"].ToString();
            }

            if (!Convert.IsDBNull(dr["matriculaMedioTransporte"]))
            {
                Pltilla.MatriculaMedioDeTransporte = dr["matriculaMedioTransporte"].ToString();
            }

            if (!Convert.IsDBNull(dr["inscriptoEnIVA"]))
            {
                Pltilla.InscriptoEnIVA = dr["inscriptoEnIVA"].ToString();
            }

            if (!Convert.IsDBNull(dr["nombreCliente"]))
            {
                Pltilla.NombreCliente = dr["nombreCliente"].ToString();
            }

            if (!Convert.IsDBNull(dr["cuitCliente"]))
            {
                Pltilla.CuitCliente = dr["cuitCliente"].ToString();
            }

            if (!Convert.IsDBNull(dr["condicionIVACliente"]))
            {
                Pltilla.CondicionIVAcliente = dr["condicionIVACliente"].ToString();
            }

            if (!Convert.IsDBNull(dr["nombreClienteDomicilio"]))
            {
                Pltilla.NombreClienteDomicilio = dr["nombreClienteDomicilio"].ToString();
            }

            if (!Convert.IsDBNull(dr["CUITClienteDomicilio"]))
            {
                Pltilla.CUITclienteDomicilio1 = dr["CUITClienteDomicilio"].ToString();
            }

            if (!Convert.IsDBNull(dr["condicionIVADomicilio"]))
            {
                Pltilla.CondicionIVAdomicilio = dr["condicionIVADomicilio"].ToString();
            }

            if (!Convert.IsDBNull(dr["domicilio"]))
            {
                Pltilla.Domicilio = dr["domicilio"].ToString();
            }

            if (!Convert.IsDBNull(dr["localidad"]))
            {
                Pltilla.Localidad = dr["localidad"].ToString();
            }

            if (!Convert.IsDBNull(dr["CP"]))
            {
                Pltilla.Cp = dr["CP"].ToString();
            }

            if (!Convert.IsDBNull(dr["nombreTransportista"]))
            {
                Pltilla.NombreTransportista = dr["nombreTransportista"].ToString();
            }

            if (!Convert.IsDBNull(dr["RazonSocialTransportista"]))
            {
                Pltilla.RazonSocialTransportista = dr["RazonSocialTransportista"].ToString();
            }

            if (!Convert.IsDBNull(dr["domicilioTransportista"]))
            {
                Pltilla.DomicilioTransportista = dr["domicilioTransportista"].ToString();
            }



            return Pltilla;
        }

        /// <summary>
        /// Deletes every Plantillas row whose IDCliente equals codigo, which may be zero, one or
        /// several rows. The success message appears whenever the statement runs without error,
        /// even if nothing matched. Errors are only shown and never rethrown, so the caller cannot
        /// tell whether the delete happened.
        /// </summary>
        public void DeletePlantilla(String codigo)
        {

            try
            {
                using (SqlConnection conn = new SqlConnection(connectionString))
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        conn.Open();
                        cmd.Connection = conn;
                        cmd.CommandType = System.Data.CommandType.Text;
                        // codigo travels as a parameter rather than being pasted into the SQL
                        // text, so quotes inside it do not change the statement.
                        cmd.Parameters.AddWithValue("@IDCliente", codigo);
                        cmd.CommandText = "DELETE FROM Plantillas WHERE IDCliente=@IDCliente";
                        cmd.ExecuteNonQuery();

                        MessageBox.Show("Plantilla Eliminada.");
                    }
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show("No se puede eliminar esta plantilla." + ex.Message.ToString());

            }



        }
    }
}

/*
 * Tracks delivery note numbers and stores a completed note. getNroDeBoleta reads the highest
 * NRO_DE_REMITO in NUMERACION_REMITOS, across all companies or for one ID_EMPRESA, and returns 1
 * when none exists. guardarFormulario passes the form's fields to the SP_INSERTAR_FORMULARIO_NE
 * stored procedure and then inserts the note's number into NUMERACION_REMITOS, both on one
 * connection inside one transaction. The numbering table links the two: a number saved by
 * guardarFormulario becomes the maximum that getNroDeBoleta later reports. Neither method keeps
 * state besides the connection string, and each opens and disposes its own connection.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;
namespace NotaDeEntrega.DA.DA
{
    public class GuardarDA
    {
        /// <summary>
        /// Set once by the constructor; each call builds a new connection from it.
        /// </summary>
        private string connectionString;

        public GuardarDA(string _connection)
        {
            connectionString = _connection;
        }

        /// <summary>
        /// Returns the highest note number, for all companies when id_empresa is empty, otherwise
        /// for that company.
        /// </summary>
        public int getNroDeBoleta(string id_empresa)
        {
            // This initial value is never returned, because each branch assigns numero before
            // returning.
            int numero = 0;
             // One connection serves either branch; the branch opens it and the using block closes
             // it.
             using (SqlConnection conexion = new SqlConnection(connectionString))
            {
                // Only an exactly empty string selects the all-companies query; any other text,
                // including spaces, is treated as a company id.
                if (id_empresa == "")
                {
                    using (SqlCommand comando = new SqlCommand())
                    {
                        conexion.Open();
                        comando.Connection = conexion;
                        // Allows the query 90 seconds before SqlCommand throws a timeout
                        // exception, which this method does not catch.
                        comando.CommandTimeout = 90;
                        comando.CommandText = "select max(nro_de_remito) from NUMERACION_REMITOS";
                        // With an empty table MAX returns NULL, which becomes ""; as for a company
                        // with no notes, the result is then 1.
                        string valor = comando.ExecuteScalar().ToString();
                        // Example: a maximum of 57 gives "57" and returns 57; an empty table gives
                        // "" and returns 1. Text that is not an integer makes Convert.ToInt32
                        // throw to the caller.
                        numero = Convert.ToInt32(valor == "" ? "1" : valor);
                        return numero;

                    }
                }
                else
                {
                    using (SqlCommand comando = new SqlCommand())
                    {
                        conexion.Open();
                        comando.Connection = conexion;
                        comando.CommandTimeout = 90;
                        comando.CommandText = "select max(nro_de_remito) from NUMERACION_REMITOS where ID_EMPRESA=@ID_EMPRESA";
                        // Parameters are bound only when the command executes, so adding this one
                        // after setting CommandText works.
                        comando.Parameters.AddWithValue("@ID_EMPRESA", id_empresa);
                        // ExecuteScalar returns DBNull when MAX finds no rows, and its ToString is
                        // the empty string tested next.
                        string valor = comando.ExecuteScalar().ToString();
                        // With no notes for the company yet the result is 1, not 0, so the first
                        // number in use is 1.
                        if (valor == "")
                        {
                            valor = "1";
                        }
                        // Example: if the company's rows hold 118 and 120, MAX gives 120 and 120
                        // is returned unchanged.
                        numero = Convert.ToInt32(valor);
                        return numero;
                     
                    }
                }
            }
        }
        /// <summary>
        /// Saves the form and reserves its number in one transaction, so the note and its number
        /// are both stored or neither.
        /// </summary>
        public void guardarFormulario(string Nroboleta, string despacho, string cliente,
             string documentoDeTransporte, string CUITimportadorExportador, string compradorVendedor,
             string pesoBrutoBultos, string CUITransportista, string medioDeTransporte, string cantidadDeBultos,
             string nroDeGuia, string matriculaMedioTransporte, string inscriptoEnIVA,
             string nombreCliente, string cuitCliente, string condicionIVACliente, string nombreClienteDomicilio,
             string CUITClienteDomicilio, string condicionIVADomicilio, string domicilio, string localidad, string CP,
             string nombreTransportista, string RazonSocialTransportista, string domicilioTransportista, string id_empresa)
        {
            // Both commands run on this single connection, which the transaction below is bound
            // to.
            using (SqlConnection conexion = new SqlConnection(connectionString))
            {
                // Opened before BeginTransaction, which needs an open connection.
                conexion.Open();

                // Every command below must be enlisted in this transaction, or SQL Server rejects
                // it on this connection.
                SqlTransaction tran = conexion.BeginTransaction("Transaccion");

                // The try spans both commands and the commit, so a failure at any step before the
                // commit leads to the rollback below.
                try
                {
                    #region DatosFomulario
                    using (SqlCommand comando = new SqlCommand())
                    {
                        comando.Connection = conexion;
                        comando.Transaction = tran;
                        comando.CommandTimeout = 90;
                        // With StoredProcedure, CommandText holds only the procedure name and each
                        // parameter is matched by name, so every @name here must match a parameter
                        // of the procedure.
                        comando.CommandType = CommandType.StoredProcedure;

                        // Empty or null strings are sent as DBNull so the procedure stores NULL
                        // instead of an empty text.
                        if (String.IsNullOrEmpty(Nroboleta))
                            comando.Parameters.AddWithValue("@nro_nota", DBNull.Value);
                        else
                            comando.Parameters.AddWithValue("@nro_nota", Nroboleta);

                        if (String.IsNullOrEmpty(despacho))
                            comando.Parameters.AddWithValue("@despacho", DBNull.Value);
                        else
                            comando.Parameters.AddWithValue("@despacho", despacho);

                        if (String.IsNullOrEmpty(cliente))
                            comando.Parameters.AddWithValue("@cliente", DBNull.Value);
                        else
                            comando.Parameters.AddWithValue("@cliente", cliente);

                        if (String.IsNullOrEmpty(documentoDeTransporte))
                            comando.Parameters.AddWithValue("@documentoDeTransporte", DBNull.Value);
                        else
                            comando.Parameters.AddWithValue("@documentoDeTransporte", documentoDeTransporte);

                        if (String.IsNullOrEmpty(CUITimportadorExportador))
                            comando.Parameters.AddWithValue("@CUITimportadorExportador", DBNull.Value);
                        else
                            comando.Parameters.AddWithValue("@CUITimportadorExportador", CUITimportadorExportador);

                        if (String.IsNullOrEmpty(compradorVendedor))
                            comando.Parameters.AddWithValue("@compradorVendedor", DBNull.Value);
                        else
                            comando.Parameters.AddWithValue("@compradorVendedor", compradorVendedor);

                        if (String.IsNullOrEmpty(pesoBrutoBultos))
                            comando.Parameters.AddWithValue("@pesoBrutoBultos", DBNull.Value);
                        else
                            comando.Parameters.AddWithValue("@pesoBrutoBultos", pesoBrutoBultos);

                        if (String.IsNullOrEmpty(CUITransportista))
                            comando.Parameters.AddWithValue("@CUITransportista", DBNull.Value);
                        else
                            comando.Parameters.AddWithValue("@CUITransportista", CUITransportista);

                        if (String.IsNullOrEmpty(medioDeTransporte))
                            comando.Parameters.AddWithValue("@mediodetransporte", DBNull.Value);
                        else
                            comando.Parameters.AddWithValue("@mediodetransporte", medioDeTransporte);

                        // IsNullOrEmpty treats whitespace as a value, so a count of " " is sent as
                        // text rather than NULL; no numeric check is done here.
                        if (String.IsNullOrEmpty(cantidadDeBultos))
                            comando.Parameters.AddWithValue("@cantidaddebultos", DBNull.Value);
                        else
                            comando.Parameters.AddWithValue("@cantidaddebultos", cantidadDeBultos);

                        if (String.IsNullOrEmpty(nroDeGuia))
                            comando.Parameters.AddWithValue("@nroDeGuia", DBNull.Value);
                        else
                            comando.Parameters.AddWithValue("@nroDeGuia", nroDeGuia);

                        if (String.IsNullOrEmpty(matriculaMedioTransporte))
                            comando.Parameters.AddWithValue("@matriculaMedioTransporte", DBNull.Value);
                        else
                            comando.Parameters.AddWithValue("@matriculaMedioTransporte", matriculaMedioTransporte);

                        if (String.IsNullOrEmpty(inscriptoEnIVA))
                            comando.Parameters.AddWithValue("@inscriptoenIVA", DBNull.Value);
                        else
                            comando.Parameters.AddWithValue("@inscriptoenIVA", inscriptoEnIVA);

                        if (String.IsNullOrEmpty(nombreCliente))
                            comando.Parameters.AddWithValue("@nombreCliente", DBNull.Value);
                        else
                            comando.Parameters.AddWithValue("@nombreCliente", nombreCliente);
                        if (String.IsNullOrEmpty(cuitCliente))
                            comando.Parameters.AddWithValue("@cuitCliente", DBNull.Value);
                        else
                            comando.Parameters.AddWithValue("@cuitCliente", cuitCliente);

                        if (String.IsNullOrEmpty(condicionIVACliente))
                            comando.Parameters.AddWithValue("@condicionIVACliente", DBNull.Value);
                        else
                            comando.Parameters.AddWithValue("@condicionIVACliente", condicionIVACliente);

                        if (String.IsNullOrEmpty(nombreClienteDomicilio))
                            comando.Parameters.AddWithValue("@nombreClienteDomicilio", DBNull.Value);
                        else
                            comando.Parameters.AddWithValue("@nombreClienteDomicilio", nombreClienteDomicilio);

                        if (String.IsNullOrEmpty(CUITClienteDomicilio))
                            comando.Parameters.AddWithValue("@cuitclienteDomicilio", DBNull.Value);
                        else
                            comando.Parameters.AddWithValue("@cuitclienteDomicilio", CUITClienteDomicilio);

                        if (String.IsNullOrEmpty(condicionIVADomicilio))
                            comando.Parameters.AddWithValue("@condicionIVADomicilio", DBNull.Value);
                        else
                            comando.Parameters.AddWithValue("@condicionIVADomicilio", condicionIVADomicilio);

                        if (String.IsNullOrEmpty(domicilio))
                            comando.Parameters.AddWithValue("@domicilio", DBNull.Value);
                        else
                            comando.Parameters.AddWithValue("@domicilio", domicilio);

                        if (String.IsNullOrEmpty(localidad))
                            comando.Parameters.AddWithValue("@localidad", DBNull.Value);
                        else
                            comando.Parameters.AddWithValue("@localidad", localidad);

                        if (String.IsNullOrEmpty(CP))
                            comando.Parameters.AddWithValue("@CP", DBNull.Value);
                        else
                            comando.Parameters.AddWithValue("@CP", CP);

                        if (String.IsNullOrEmpty(nombreTransportista))
                            comando.Parameters.AddWithValue("@nombreTransportista", DBNull.Value);
                        else
                            comando.Parameters.AddWithValue("@nombreTransportista", nombreTransportista);

                        if (String.IsNullOrEmpty(RazonSocialTransportista))
                            comando.Parameters.AddWithValue("@RazonSocialTransportista", DBNull.Value);
                        else
                            comando.Parameters.AddWithValue("@RazonSocialTransportista", RazonSocialTransportista);

                        if (String.IsNullOrEmpty(domicilioTransportista))
                            comando.Parameters.AddWithValue("@domicilioTransportista", DBNull.Value);
                        else
                            comando.Parameters.AddWithValue("@domicilioTransportista", domicilioTransportista);

                        // Sent as given, unlike the other fields, so an empty company id is stored
                        // as "" rather than NULL.
                        comando.Parameters.AddWithValue("@ID_EMPRESA", id_empresa);

                        // Setting the procedure name after the parameters is fine, because nothing
                        // runs until ExecuteNonQuery.
                        comando.CommandText = "SP_INSERTAR_FORMULARIO_NE";


                        // If the procedure raises an error, control jumps to the catch and the
                        // number insert below never runs.
                        comando.ExecuteNonQuery();
                    }
                    #endregion
                    #region Numero
                    using (SqlCommand comando = new SqlCommand())
                    {
                        comando.Connection = conexion;
                        // Enlisted in the same transaction as the procedure call, so this insert
                        // commits or rolls back together with it.
                        comando.Transaction = tran;
                        comando.CommandTimeout = 90;
                        // Nroboleta is recorded as given; getNroDeBoleta reads the maximum of this
                        // table, so the next note follows it.
                        comando.Parameters.AddWithValue("@NUMERO", Nroboleta);
                        // The same id_empresa as the form, so the per-company maximum in
                        // getNroDeBoleta includes this number.
                        comando.Parameters.AddWithValue("@ID_EMPRESA", id_empresa);
                        comando.CommandText = "INSERT INTO NUMERACION_REMITOS(NRO_DE_REMITO,ID_EMPRESA) VALUES(@NUMERO,@ID_EMPRESA)";
                        // Runs after the procedure has finished on the same connection; the commit
                        // below then makes both rows permanent together.
                        comando.ExecuteNonQuery();
                        // Commit happens only after both inserts succeed; the success message
                        // comes after it, so it is never shown for a rolled-back note.
                        tran.Commit();
                        // Reports the number exactly as it was passed in, not a value read back
                        // from the database.
                        MessageBox.Show("Se genero la Nota de Entrega Nº: " + Nroboleta, "Generado", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }

                    #endregion
                }
                catch (Exception ex)
                {
                    // The error is shown, then rethrown after the rollback, so the caller knows the
                    // note was not saved.
                    MessageBox.Show("Ha ocurrido un error al insertar los registros en la base. Se hara un Rollback." + ex.Message.ToString());
                    try
                    {
                        // Rollback can itself fail once the connection is broken, hence the
                        // separate catch.
                        tran.Rollback();
                    }
                    catch (Exception ex2)
                    {
                        // Two dialogs follow: first the exception type, then its message.
                        MessageBox.Show("Rollback error " + ex2.GetType());
                        MessageBox.Show(ex2.Message.ToString());
                    }
                    // Rethrows the original exception rather than any rollback error, so the
                    // caller sees why the save failed; the using block then disposes the
                    // connection.
                    throw;
                }

            }
        }
    }
}

/*
 * Reads and writes rows of the Domicilios_PROCESOXML address table. Every method opens its own
 * SqlConnection from the stored connection string and disposes it before returning. Calls
 * therefore share no state besides that string and can come in any order. LoadDomicilio returns
 * the whole table as a DataTable inside a Domicilios object, while LoadDomicilioByID copies one
 * row's columns into Domicilios properties. The two loads show any error in a message box and
 * return null; Save, Update and Delete let the exception reach the caller instead.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;
using NotaDeEntrega.DA.Entities;


namespace NotaDeEntrega.DA.DA
{
  public class DomiciliosDA
  {
      /// <summary>
      /// Set once by the constructor and never changed; nothing else is kept between calls.
      /// </summary>
      private string connectionString;

      public DomiciliosDA(string connection)
      {
          connectionString = connection;
      }
      /// <summary>
      /// Loads the whole address book; any error is shown and yields null.
      /// </summary>
      public Domicilios LoadDomicilio()
      {
          try
          {
              using (SqlConnection conexion = new SqlConnection(connectionString))
              {
                  using (SqlCommand comando = new SqlCommand())
                  {
                      // The connection is opened before any command runs, and the using blocks
                      // close it whether the method returns or throws.
                      conexion.Open();
                      comando.Connection = conexion;
                      comando.CommandText = "Select * from Domicilios_PROCESOXML";
                      comando.ExecuteNonQuery();
                      // The adapter executes the command's SELECT and loads every row into dt,
                      // with columns named as in the table, which is how callers read the values
                      // back.
                      SqlDataAdapter adapter = new SqlDataAdapter(comando);
                      DataTable dt = new DataTable();
                      adapter.Fill(dt);
                      Domicilios oDomicilios = new Domicilios
                      {
                          Dtdomicilios = dt
                      };
                      // Returned from inside the using blocks; the connection is still disposed as
                      // control leaves them.
                      return oDomicilios;
                  }
              }
          }
          catch (Exception ex)
          {
              MessageBox.Show(ex.ToString());
              // Null here means failure, not an empty table; a table with no rows still yields a
              // Domicilios whose DataTable has zero rows.
              return null;
          }
      }
      /// <summary>
      /// Returns an empty Domicilios when no row matches, but null when the query fails (the error is
      /// shown), so callers must tell the two apart.
      /// </summary>
      public Domicilios LoadDomicilioByID(string ID)
      {
          // Created before the query so that a missing ID returns this instance with every
          // property at its default rather than null.
          Domicilios oDomicilios = new Domicilios();
          // Declared outside the try so the finally block can reach it.
          SqlDataReader drDomicilios = null;
          try
          {
              using (SqlConnection conexion = new SqlConnection(connectionString))
              {
                  using (SqlCommand comando = new SqlCommand())
                  {
                      conexion.Open();
                      comando.Connection = conexion;
                      // The ID is bound as a parameter, so its text cannot alter the statement.
                      comando.Parameters.AddWithValue("@ID", ID);
                      comando.CommandText = "SELECT * FROM Domicilios_PROCESOXML WHERE ID=@ID";
                      drDomicilios = comando.ExecuteReader();
                      // Read returns false when no row matches; if several rows share the ID, only
                      // the first is copied.
                      if (drDomicilios.Read())
                      {
                          // Null columns are skipped, leaving that property at its default.
                          if (!Convert.IsDBNull(drDomicilios["nombre"]))
                          oDomicilios.Nombre = drDomicilios["nombre"].ToString();
                          if (!Convert.IsDBNull(drDomicilios["CUIT"]))
                          oDomicilios.Cuit = drDomicilios["CUIT"].ToString();
                          if (!Convert.IsDBNull(drDomicilios["Condicion_IVA"]))
                          oDomicilios.Condicion_IVA = drDomicilios["Condicion_IVA"].ToString();
                          if (!Convert.IsDBNull(drDomicilios["domicilio"]))
                          oDomicilios.Domicilio1 = drDomicilios["domicilio"].ToString();
                          if (!Convert.IsDBNull(drDomicilios["CP"]))
                          oDomicilios.CodigoPostal = drDomicilios["CP"].ToString();
                          if (!Convert.IsDBNull(drDomicilios["Localidad"]))
                          oDomicilios.Localidad = drDomicilios["Localidad"].ToString();
                      }

                      return oDomicilios;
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
              // The reader is closed here as well as by disposing the connection, so it is
              // released even when reading throws.
              if (drDomicilios != null)
                  drDomicilios.Close();
          }


      }
      /// <summary>
      /// Inserts one address; no identifier is passed, so the table assigns it, and errors reach
      /// the caller.
      /// </summary>
      public void Save(string nombre, string cuit, string condicion_IVA, string domicilio, string cp, string localidad)
      {
          try
          {
              using (SqlConnection conexion = new SqlConnection(connectionString))
              {
                  using (SqlCommand comando = new SqlCommand())
                  {
                      conexion.Open();
                      comando.Connection = conexion;
                      // Parameter names match the VALUES placeholders; the column list and the
                      // VALUES list must stay in the same order, or values land in the wrong
                      // columns.
                      comando.Parameters.AddWithValue("@nombre", nombre);
                      comando.Parameters.AddWithValue("@cuit", cuit);
                      comando.Parameters.AddWithValue("@condicion_iva", condicion_IVA);
                      comando.Parameters.AddWithValue("@domicilio", domicilio);
                      comando.Parameters.AddWithValue("@cp", cp);
                      comando.Parameters.AddWithValue("@localidad", localidad);
                      comando.CommandText = "INSERT INTO Domicilios_PROCESOXML(nombre,cuit,condicion_iva,domicilio,cp,localidad) VALUES(@nombre,@cuit,@condicion_iva,@domicilio,@cp,@localidad)";
                      comando.ExecuteNonQuery();
                  }
              }
          }
          catch (Exception)
          {
              // A bare throw rethrows with the original stack trace; the catch adds nothing beyond
              // that.
              throw;
             
          }
      }
      /// <summary>
      /// Overwrites every field of the row with the given ID; no match changes nothing and reports
      /// nothing, while an error reaches the caller.
      /// </summary>
      public void Update(string ID, string nombre, string cuit, string condicion_IVA, string domicilio, string cp, string localidad)
      {
          try
          {
              using (SqlConnection conexion = new SqlConnection(connectionString))
              {
                  using (SqlCommand comando = new SqlCommand())
                  {
                      conexion.Open();
                      comando.Connection = conexion;
                      // ID only selects the row; every other column is overwritten, so callers
                      // must pass current values for fields meant to stay as they are, for example
                      // an empty cp stores an empty postal code.
                      comando.Parameters.AddWithValue("@ID", ID);
                      comando.Parameters.AddWithValue("@nombre", nombre);
                      comando.Parameters.AddWithValue("@cuit", cuit);
                      comando.Parameters.AddWithValue("@condicion_iva", condicion_IVA);
                      comando.Parameters.AddWithValue("@domicilio", domicilio);
                      comando.Parameters.AddWithValue("@cp", cp);
                      comando.Parameters.AddWithValue("@localidad", localidad);
                      comando.CommandText = "UPDATE Domicilios_PROCESOXML SET nombre=@nombre,cuit=@cuit,condicion_iva=@condicion_iva,domicilio=@domicilio,cp=@cp,localidad=@localidad where id=@id";
                      // The affected-row count returned here is discarded, which is why a missing
                      // ID goes unreported.
                      comando.ExecuteNonQuery();
                  }
              }
          }
          catch (Exception)
          {
              throw;

          }
      }
      /// <summary>
      /// Deletes by ID; a missing row is silently ignored, while a failure reaches the caller.
      /// </summary>
      public void Delete(string ID)
      {
          try
          {
              using (SqlConnection conexion = new SqlConnection(connectionString))
              {
                  using (SqlCommand comando = new SqlCommand())
                  {
                      conexion.Open();
                      comando.Connection = conexion;
                      comando.Parameters.AddWithValue("@ID", ID);
                      comando.CommandText = "DELETE FROM Domicilios_PROCESOXML WHERE ID=@ID";
                      // As in Update, the returned row count is ignored.
                      comando.ExecuteNonQuery();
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

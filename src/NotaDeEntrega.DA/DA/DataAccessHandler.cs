/*
 * Resolves a connection string for a named entity through DamNetMain and stores it in the static
 * ConnectionString, which is shared across the process. TryConnect calls Conectar and then
 * CheckConnection for each name in turn and stops at the first whose connection opens, so every
 * attempt overwrites the string left by the one before.
 */
using System;
using Alpha.DamNet;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace NotaDeEntrega.DA.DA
{
   public class DataAccessHandler
    {
       private static string tipoDeConexion = "";
       public static string ConnectionString;

       public static void Conectar(string Entidad)
       {
           DatosConexionNet datosConexion;
           DamNetMain damNetMain = new DamNetMain();
           #region Obtener connection con DamNet usando NombredeEntidad
          
           datosConexion = damNetMain.getDatosConexion(Entidad);

           if (datosConexion != null && datosConexion.Tipo == Tipos.SERVER)
           {
               tipoDeConexion = datosConexion.Tipo.ToString();
               ConnectionString = datosConexion.ConnectionStringNet;
           }
           // For LOCAL entities, a %ProgramFiles% token in any letter case is replaced with this
           // machine's Program Files folder path.
           if (datosConexion != null && datosConexion.Tipo==Tipos.LOCAL)
           {
               tipoDeConexion = datosConexion.Tipo.ToString();
               ConnectionString = datosConexion.ConnectionStringNet;
               string path = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ProgramFiles);
               ConnectionString = System.Text.RegularExpressions.Regex.Replace(ConnectionString, "%ProgramFiles%", path, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
           }
           // The null check comes after the two type checks. A missing entity throws here, while
           // an entity whose type is neither SERVER nor LOCAL returns without error and leaves the
           // previous string untouched.
           if (datosConexion == null)
           {
               throw new InvalidOperationException("No se encontró ninguna entidad en el DataAccessConfig.");
           }

           #endregion
       }

       public static string TryConnect(params string[] Entities)
       {
           string successEnt = string.Empty;
           string IntentoEnt=string.Empty;
           foreach (string entity in Entities)
           {
               // A name unknown to DamNetMain throws from Conectar and ends the loop rather than
               // moving on to the next name.
               Conectar(entity);
               IntentoEnt = IntentoEnt + '\n' + entity;

               if (CheckConnection())
               {
                   successEnt = entity;
                   break;
               }
           }
           
           if (successEnt == string.Empty)
               throw new InvalidOperationException("No se logró conectar con ninguna de las entidades provistas. Se intentó con: " + IntentoEnt); 
           
           return successEnt;
       }

       public static bool CheckConnection()
       {
           try
           {
               using (SqlConnection connection = new SqlConnection(ConnectionString))
               {
                   connection.Open();
               }

               return true;
           }
           catch (Exception)
           {
               return false;
           }
       }
    }
}

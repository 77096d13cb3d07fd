/*
 * Wraps one DataTable behind DtHistorico, which stays null until a caller assigns one.
 */
using System.Data;

namespace NotaDeEntrega.DA.Entities
{
   public class Historico
    {
       private DataTable dtHistorico;

       public DataTable DtHistorico
       {
           get { return dtHistorico; }
           set { dtHistorico = value; }
       }
    }
}

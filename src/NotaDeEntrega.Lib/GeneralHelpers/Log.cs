/*
 * Sends messages to LogsUtils.Loguear. Plain text defaults to Informativo; an exception is logged
 * as message plus stack trace and defaults to Error.
 */
using System;
using Alpha.Utilidades.General.Entidades.WebService.Enums;
using Alpha.Utilidades.General;

namespace NotaDeEntrega.Lib.GeneralHelpers
{
    public class Log
    {
        public static void Loguear(string Message, TipoLogEnum Tipo = TipoLogEnum.Informativo){
            LogsUtils.Loguear(Message, Tipo);
        }

        public static void Loguear(Exception ex, TipoLogEnum Tipo = TipoLogEnum.Error){
            LogsUtils.Loguear(ex.Message + "\n" + ex.StackTrace, Tipo);
        }
    }
}

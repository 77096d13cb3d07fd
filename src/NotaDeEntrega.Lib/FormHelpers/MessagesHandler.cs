/*
 * Shows a message box and then logs the same text through Log.Loguear. Because MessageBox.Show
 * blocks, the log entry is written only after the user closes the box. The exception overload
 * shows and logs the message and the stack trace, joined by a newline.
 */
using NotaDeEntrega.Lib.GeneralHelpers;
using System;
using System.Windows.Forms;
using Alpha.Utilidades.General.Entidades.WebService.Enums;

namespace NotaDeEntrega.Lib.FormHelpers {
    public class MessagesHandler {
        public static void LogAndPromt(string Message, string Caption = "", MessageBoxButtons Button = MessageBoxButtons.OK, MessageBoxIcon Icon = MessageBoxIcon.Exclamation, TipoLogEnum Tipo = TipoLogEnum.Informativo) {
            MessageBox.Show(Message, Caption, Button, Icon);
            Log.Loguear(Message, Tipo);
        }

        public static void LogAndPromt(Exception ex, string Caption = "Error", MessageBoxButtons Button = MessageBoxButtons.OK, MessageBoxIcon Icon = MessageBoxIcon.Hand, TipoLogEnum Tipo = TipoLogEnum.Error) {
            MessageBox.Show(ex.Message + "\n" + ex.StackTrace, Caption, Button, Icon);
            Log.Loguear(ex.Message + "\n" + ex.StackTrace, Tipo);
        }
    }
}

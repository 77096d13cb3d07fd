/*
 * Adds each attachment path to a new MAPI instance, then calls SendMailPopup with the subject and
 * body.
 */
using System.Linq;

namespace NotaDeEntrega.Lib.GeneralHelpers {
    public class MailHandler {
        public static void MailTo(string Subject, string Body, params string[] Attachments) {
            MAPI mapi = new MAPI();

            Attachments.ToList().ForEach(x => mapi.AddAttachment(x));

            mapi.SendMailPopup(Subject, Body);
        }
    }
}

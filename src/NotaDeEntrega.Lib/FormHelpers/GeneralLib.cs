/*
 * Wraps WinForms save and open file dialogs, reads appSettings values and fills empty DevExpress
 * date editors with the current time. The two dialog helpers report a cancel differently:
 * SaveFileDialog returns null and OpenFileDialog returns string.Empty.
 */
using System;
using System.Linq;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using System.Configuration;

namespace NotaDeEntrega.Lib.FormHelpers {
    public class GeneralLib {
        public static string SaveFileDialog(string Filter, string SuggestedName = "FileName", string InitialDirectory = null) {
            using (SaveFileDialog sfd = new SaveFileDialog()) {
                sfd.Filter = Filter;
                sfd.FileName = SuggestedName;
                if (!string.IsNullOrWhiteSpace(InitialDirectory)) {
                    sfd.InitialDirectory = InitialDirectory;
                    // RestoreDirectory is set only when a starting folder is given, so the
                    // process's current directory goes back to what it was when the dialog closes.
                    sfd.RestoreDirectory = true;
                }

                if (sfd.ShowDialog() == DialogResult.OK && !string.IsNullOrWhiteSpace(sfd.FileName)) {
                    return sfd.FileName;
                }
            }

            return null;
        }

        public static string OpenFileDialog(params string[] FilterExtensions) {
            using (OpenFileDialog fbd = new OpenFileDialog()) {
                // For ".pdf" and ".xml", Mask grows to "(*.pdf, *.xml, ", then loses its trailing
                // ", " and becomes the filter "(*.pdf, *.xml)|*.pdf;*.xml;".
                string Mask = "(";
                string PipedFilters = string.Empty;

                foreach (string FilterExtension in FilterExtensions) {
                    Mask += String.Format("*{0}, ", FilterExtension);
                    PipedFilters += String.Format("*{0};", FilterExtension);
                }

                Mask = String.Format("{0})|{1}", Mask.Substring(0, Mask.Length - 2), PipedFilters);
                fbd.Filter = Mask;

                if (fbd.ShowDialog() == DialogResult.OK && !string.IsNullOrWhiteSpace(fbd.FileName)) {
                    // The chosen file name is checked again against the extensions without regard
                    // to case; a name that matches none of them gives string.Empty.
                    if (FilterExtensions.Any(x => fbd.SafeFileName.ToLower().EndsWith(x.ToLower()))) {
                        return fbd.FileName;
                    }
                }
            }

            return string.Empty;
        }

        public static object GetConfig(string Key, string DefaultTo = "") {
            // A missing key returns DefaultTo, which is "" unless the caller gives another value.
            return ConfigurationManager.AppSettings[Key] ?? DefaultTo;
        }

        public static void DefaultDate(params DateEdit[] Edits) {
            foreach (DateEdit Edit in Edits) {
                // Editors that already hold a value are left as they are.
                if (Edit.EditValue == null) { Edit.EditValue = DateTime.Now; }
            }
        }
    }
}

/*
 * Renders a ReportViewer's local report as PDF bytes. The bytes are written either to a path
 * picked in a save dialog or to an automatic desktop path, and a file can be printed through the
 * shell's Print verb. The static FilePath holds the last path set by SavePDF or SavePDFToDesktop.
 * PrintPDF falls back to that path when called without one, so a save must come before a
 * parameterless print.
 */
using System;
using Microsoft.Reporting.WinForms;
using System.IO;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Diagnostics;
using System.Threading;
using NotaDeEntrega.Lib.FormHelpers;

namespace NotaDeEntrega.Lib.GeneralHelpers {
    public class PdfHandler {
        private static string FilePath = string.Empty;

        public static void SaveAndPrint(ReportViewer RV, string FileName = null, string DefaultDirectory = null) {
            string ThisFilePath = SavePDF(RV, FileName, DefaultDirectory);

            // A cancelled dialog prints nothing.
            if (ThisFilePath == null) { return; }
            PrintPDF(ThisFilePath);
        }

        public static void PrintPDF(string PathFactura = null) {
            using (Process process = new Process()) {
                process.StartInfo.FileName = PathFactura ?? FilePath;
                // The Print verb has the shell open the program registered for the file type to
                // print it. The three-second wait gives that program time before it is asked to
                // close its window.
                process.StartInfo.Verb = "Print";
                process.Start();
                Thread.Sleep(3000);
                process.CloseMainWindow();
                // The break makes this run at most once, so Kill follows after about one more
                // second, unless the application has exited by then.
                while (!process.HasExited) {
                    Thread.Sleep(1000);
                    process.CloseMainWindow();
                    break;
                }

                if (!process.HasExited) { process.Kill(); }
            }
        }

        public static string SavePDF(ReportViewer RV, string FileName = null, string DefaultDirectory = null) {
            // A cancelled dialog also sets FilePath to null, which replaces the path of an earlier
            // save.
            FilePath = GeneralLib.SaveFileDialog("PDF files (.pdf)|.pdf", FileName, DefaultDirectory);

            if (FilePath == null) { return null; }

            byte[] Bytes = RV.LocalReport.Render("PDF");

            // FileMode.Create overwrites a file that already exists at the chosen path.
            using (FileStream FS = new FileStream(FilePath, FileMode.Create)) {
                FS.Write(Bytes, 0, Bytes.Length);
            }

            return FilePath;
        }

        public static string SavePDFToDesktop(ReportViewer RV, string FileName = null) {
            FilePath = AutomaticPath(FileName);

            // An existing file is returned without rendering, so an earlier PDF with the same name
            // is kept.
            if (File.Exists(FilePath)) { return FilePath; }

            byte[] Bytes = RV.LocalReport.Render("PDF");

            using (FileStream FS = new FileStream(FilePath, FileMode.Create)) {
                FS.Write(Bytes, 0, Bytes.Length);
            }

            return FilePath;
        }

        private static string AutomaticPath(string FileName = null, string DefaultDirectory = null) {
            // FileName "123" gives Desktop\RemitosAlpha\Remito_123.pdf. A blank name uses the
            // current tick count instead, so each such call gets a new file name.
            return String.Format("{0}\\{1}_{2}.pdf",
                DefaultDirectory ?? DefaultDesktopPath(),
                "Remito",
                string.IsNullOrWhiteSpace(FileName) ? DateTime.Now.Ticks.ToString() : FileName
                );
        }

        private static string DefaultDesktopPath() {
            string DeskTopPath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + "\\RemitosAlpha";

            if (Directory.Exists(DeskTopPath)) { return DeskTopPath; }

            // The RemitosAlpha folder is created on the desktop the first time it is missing.
            Directory.CreateDirectory(DeskTopPath);
            return DeskTopPath;
        }
    }
}

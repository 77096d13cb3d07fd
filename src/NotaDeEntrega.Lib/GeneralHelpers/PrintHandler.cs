#region using

using Alpha.Utilidades.General;
using Microsoft.Reporting.WinForms;
using System;
using System.Diagnostics;
using System.Drawing.Printing;
using System.IO;
using System.Linq;

#endregion

namespace NotaDeEntrega.Lib.GeneralHelpers
{
    #region class

    public class PrintHandler
    {
        #region Atributos

        /// <summary>
        /// Shared by every caller: each save overwrites it, and PrintPDF falls back to it when no
        /// path is passed, so it prints the file saved last.
        /// </summary>
        private static string FilePath = string.Empty;

        #endregion

        #region Guardar y Imprimir

        /// <summary>
        /// Guarda y Imprime un el PDF de un reporte
        /// </summary>
        /// <param name="RV">reporte</param>
        public static void SaveAndPrint(ReportViewer RV)
        {
            var path = SavePDF(RV);
            PrintPDF(path);
        }

        #endregion

        #region Guardar PDF

        /// <summary>
        /// Guarda un el PDF de un reporte
        /// </summary>
        /// <param name="RV">reporte</param>
        /// <returns>path del archivo guardado</returns>
        public static string SavePDF(ReportViewer RV, string FileName = null)
        {
            byte[] bytes = RV.LocalReport.Render("PDF");
            // When the dialog gives back null, the file goes to the automatic desktop path
            // instead.
            FilePath = FormHelpers.GeneralLib.SaveFileDialog("PDF files (.pdf)|.pdf", FileName) ?? AutomaticPath(FileName);
            using (FileStream fs = new FileStream(FilePath, FileMode.Create))
            {
                fs.Write(bytes, 0, bytes.Length);
            }
            return FilePath;
        }

        /// <summary>
        /// Guarda un el PDF de un reporte
        /// </summary>
        /// <param name="RV">reporte</param>
        /// <returns>path del archivo guardado</returns>
        public static string SavePDFToDesktop(ReportViewer RV, string FileName = null)
        {
            FilePath = AutomaticPath(FileName);
            // An existing file with the same name is returned as is, without rendering the report
            // again.
            if (File.Exists(FilePath)) return FilePath;
            byte[] bytes = RV.LocalReport.Render("PDF");
            using (FileStream fs = new FileStream(FilePath, FileMode.Create))
            {
                fs.Write(bytes, 0, bytes.Length);
            }
            return FilePath;
        }

        #endregion

        #region Imprimir PDF

        public static void PrintPDF(string PathFactura = null)
        {
            var pID = 0;
            int i = 0;
            using (Process p = new Process())
            {
                p.StartInfo.FileName = PathFactura ?? FilePath;
                p.StartInfo.Verb = "Print";
                p.Start();
                pID = p.Id;
                // Waits three seconds after starting before asking the printing application to
                // close its main window.
                System.Threading.Thread.Sleep(3000);
                p.CloseMainWindow();
                // The break ends the loop after one extra wait and close request, so the wait is
                // at most one more second however long the application takes to exit.
                while (!p.HasExited)
                {
                    System.Threading.Thread.Sleep(1000);
                    i++;
                    p.CloseMainWindow();
                    break;

                }
            }

            // Runs after the using block has disposed p, so it looks the process up again by the
            // saved id; it is a no-op if nothing with that id is still running.
            Process.GetProcesses().FirstOrDefault(x => x.Id == pID)?.Kill();
        }

        #endregion

        #region Métodos auxiliares



        /// <summary>
        /// Devuelve un nombre automático de archivo
        /// </summary>
        /// <param name="FileName"></param>
        /// <returns>Ruta y nombre de archivo</returns>
        private static string AutomaticPath(string FileName = null)
        {
            // With no name given, DateTime.Now.Ticks makes the name, e.g.
            // Remito_638000000000000000.pdf.
            return $"{DefaultDesktopPath()}/Remito_{(String.IsNullOrWhiteSpace(FileName) ? DateTime.Now.Ticks.ToString() : FileName)}.pdf";
        }
        /// <summary>
        /// Devuelve la ruta default al escritorio, para guardar los archivos
        /// </summary>
        /// <returns></returns>
        private static string DefaultDesktopPath()
        {
            string path = Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + @"\RemitosAlpha";
            if (Directory.Exists(path)) return path;

            // Creates the folder on first use so the FileStream has a directory to write into.
            Directory.CreateDirectory(path);

            return path;

        }

        #endregion
    }

    #endregion
}

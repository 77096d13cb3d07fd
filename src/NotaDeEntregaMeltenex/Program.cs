/*
 * Starts the Meltenex delivery-note desktop program. It turns on WinForms visual styles, then
 * fills a NotaGenericaDI with two report file names, the executable's file version, an app name
 * and the Meltenex parameter and folder subclasses. It then runs frmMain with that object. Any
 * exception escaping setup or Application.Run is shown in an error dialog with its stack trace.
 */
using NotaDeEntrega.Model.Entities;
using NotaDeEntregaGenerico.Forms;
using NotaDeEntregaMeltenex.Entities;
using System;
using System.Diagnostics;
using System.Globalization;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace NotaDeEntregaMeltenex
{
    static class Program
    {
        [STAThread]
        static void Main()
        {


            // Both calls must come before any window is created; SetCompatibleTextRenderingDefault
            // throws once a window exists.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            try
            {
                Assembly assembly = Assembly.GetExecutingAssembly();
                FileVersionInfo fileVersion = FileVersionInfo.GetVersionInfo(assembly.Location);

                NotaGenericaDI nota = new NotaGenericaDI();

                nota.LocalReport = "RemitoZentarex.rdlc";
                nota.LocalReportPreimpreso = "RemitoZentarexPreimpreso.rdlc";
                nota.Version = fileVersion.FileVersion;
                nota.AppName = "NotaDeEntregaMeltenex";
                nota.ParamsCargaManualImpl = new ParamsCargaManualMeltenex();
                nota.CarpetaImpl = new CarpetaMeltenex();
                Application.Run(new frmMain(nota));
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message + "\n" + e.StackTrace, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Applies es-ES to the current thread, the application and the defaults for new threads,
        /// including their UI culture.
        /// </summary>
        private static void ForceCulture()
        {
            const string CODIGO_IDIOMA = "es-ES";
            var Culture = CultureInfo.CreateSpecificCulture(CODIGO_IDIOMA);
            Thread.CurrentThread.CurrentCulture = Culture;
            Application.CurrentCulture = Culture;
            CultureInfo.DefaultThreadCurrentCulture = Culture;
            CultureInfo.DefaultThreadCurrentUICulture = Culture;
        } // ForceCulture

    } //Program
} //NotaDeEntregaMeltenex

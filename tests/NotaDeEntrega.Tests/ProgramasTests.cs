/*
 * Drives each program's main window end to end through Programa: starting it with its own Main,
 * clicking ribbon items, filling the windows they open and reading the report's parameters back.
 * Every test starts from Base.Limpiar, so each start runs the program's creation scripts on
 * dropped tables with default settings, and rows a test needs are inserted once the Programa
 * constructor returns. Reflection reaches private fields, the controls of Mono's standard dialogs
 * and the protected mouse and key handlers, and every touch of a control runs through Invoke or
 * Programa.En on the program's UI thread. Settings is shared with Base, so values saved here are
 * the ones the next started program reads.
 */
using DevExpress.XtraBars;
using Microsoft.Reporting.WinForms;
using NotaDeEntrega.Lib.FormHelpers;
using NotaDeEntregaGenerico.Forms;
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace NotaDeEntrega.Tests
{
    // The main window's jobs, on each program as its own Main builds it.
    public class ProgramasTests
    {
        /// <summary>
        /// Assembly names passed to Programa; the Theory rows pair each with its own report layouts
        /// and its own folder column.
        /// </summary>
        private const string Meltenex = "NotaDeEntregaMeltenex";
        private const string Caltalin = "NotaDeEntregaCaltalin";

        /// <summary>
        /// The program's Settings.Default, and the programs run in this process, so a Save here is
        /// what they read at start.
        /// </summary>
        private static readonly ApplicationSettingsBase Settings = Base.Settings;

        public ProgramasTests()
        {
            Base.Limpiar();
        }

        private static T Campo<T>(object Objeto, string Nombre)
        {
            return (T)Objeto.GetType().GetField(Nombre, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Objeto);
        }

        private static ReportViewer Reporte(Programa p)
        {
            // The report viewer is a direct child of the main window under the name RV.
            return (ReportViewer)p.Main.Controls["RV"];
        }

        private static void Poner(Programa p, string Nombre, string Valor)
        {
            // SetParam runs on the UI thread; the lambda returns true only because En needs a
            // result.
            p.En(() => { ReportLib.SetParam(Reporte(p), Nombre, Valor); return true; });
        }

        // Double-clicks row N of a list window's grid, as the mouse does.
        private static void DobleClic(Form Lista, int Fila)
        {
            DataGridView grid = (DataGridView)Lista.Invoke(new Func<DataGridView>(() => Programa.Todos(Lista).OfType<DataGridView>().First()));
            // Waits until the row is laid out, a zero height meaning it is not yet on screen, so
            // the click lands on it.
            Programa.Hasta(() => (bool)Lista.Invoke(new Func<bool>(() => grid.GetRowDisplayRectangle(Fila, false).Height > 0)));
            Lista.Invoke(new Action(() =>
            {
                // The click goes 10 pixels in and at mid-height: for a row at Y 40 with height 22
                // the point is (X+10, 51).
                var celda = grid.GetRowDisplayRectangle(Fila, false);
                // OnMouseDoubleClick is protected, so it is invoked by reflection with a left
                // button and a click count of 2.
                typeof(Control).GetMethod("OnMouseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { new MouseEventArgs(MouseButtons.Left, 2, celda.X + 10, celda.Y + celda.Height / 2, 0) });
            }));
        }

        private static string[] Columnas(Form Lista)
        {
            // Bound property names of the visible columns, sorted, so tests compare them
            // regardless of column order.
            return (string[])Lista.Invoke(new Func<string[]>(() => Programa.Todos(Lista).OfType<DataGridView>().First().Columns.Cast<DataGridViewColumn>().Where(x => x.Visible).Select(x => x.DataPropertyName).OrderBy(x => x).ToArray()));
        }

        [Theory]
        [InlineData(Meltenex, "RemitoZentarex.rdlc", "RemitoZentarexPreimpreso.rdlc", "Referencia")]
        [InlineData(Caltalin, "RemitoCaltalin.rdlc", "RemitoPreimpreso.rdlc", "Vendedor")]
        public void StartShowsTheTitleAndTheReportHeader(string Nombre, string Reporte, string Preimpreso, string ColumnaPropia)
        {
            using (var p = new Programa(Nombre))
            {
                // The regex accepts any dotted version and requires the title to end in " - SQL".
                Assert.Matches(@"^Nota de Entrega, v\. [\d.]+ - SQL$", p.En(() => p.Main.Text));
                Assert.Equal(Reporte, p.En(() => ProgramasTests.Reporte(p).LocalReport.ReportPath));
                Assert.Equal("Nota de Entrega", p.Parametro("TituloRemito"));
                Assert.Equal(DateTime.Now.ToString("dd/MM/yyyy"), p.Parametro("FechaRemito"));
                Assert.Equal("Nº 00000000", p.Parametro("NroRemitoString"));
                // DefaultDI keeps what the program set and fills the rest.
                Assert.Equal(Preimpreso, p.Main.Dependencies.LocalReportPreimpreso);
                Assert.IsType<NotaDeEntrega.Model.Entities.Cliente>(p.Main.Dependencies.ClienteImpl);
                // The program's creation script made its own folder table.
                Assert.Equal(0, Base.Ejecutar(Base.Internos, "UPDATE [dbo].[CaratulaRemito] SET " + ColumnaPropia + " = 'x'"));
            }
        }

        [Fact]
        public void VolatileStartDisablesTheDatabaseJobs()
        {
            // Saved before the start, because the program reads it while starting.
            Settings["Volatile"] = true;
            Settings.Save();
            using (var p = new Programa(Caltalin))
            {
                foreach (string boton in new[] { "btnCarpetas", "btnClientes", "btnGuardarRemito" })
                {
                    // Each disabled job explains itself in the first item of its tooltip.
                    BarItem item = Campo<BarItem>(p.Main, boton);
                    Assert.False(item.Enabled);
                    Assert.Equal("Desactivado", item.SuperTip.Items[0].Text);
                }
                // Manual entry needs no database and stays on, while no number is shown.
                Assert.True(Campo<BarItem>(p.Main, "btnCargaManual").Enabled);
                Assert.Equal("", p.Parametro("NroRemitoString"));
            }
        }

        [Fact]
        public void StartWithoutADatabaseNamesTheTriedEntitiesAndGoesOn()
        {
            // Both entities point at a closed port; Cargar is false because the connection error
            // box appears before the window finishes loading.
            using (new Base.Entidades(Base.Apagada, Base.Apagada))
            using (var p = new Programa(Meltenex, false))
            {
                string mensaje = Programa.Responder();
                Assert.Contains("No se logró conectar con ninguna de las entidades provistas. Se intentó con: \nINTERNOS\nHISTORIAL", mensaje);
                p.Cargado();
                // A toggle still changes the report afterwards, so the program goes on without a
                // database.
                p.Clic("togOriginal");
                Assert.Equal("Duplicado", p.Parametro("Duplicado"));
            }
        }

        [Theory]
        [InlineData(Meltenex, "Referencia", "CuitCliente,Destinacion,Fecha,Referencia")]
        [InlineData(Caltalin, "Vendedor", "CuitCliente,Destinacion,Fecha,Vendedor")]
        public void CarpetasPutsTheFolderAndItsClientOnTheReport(string Nombre, string ColumnaPropia, string Visibles)
        {
            using (var p = new Programa(Nombre))
            {
                // Two folders; only the first one's CUIT has a client on file.
                Base.Ejecutar(Base.Internos, "INSERT INTO [dbo].[CaratulaRemito] (Destinacion, CuitCliente, Fecha, " + ColumnaPropia + ") VALUES ('24001IC04000123A', '30-71234567-8', '2026-12-01', 'propia'), ('24001IC04000999B', '20-0', '2026-11-02', 'otra')");
                Base.Ejecutar(Base.Internos, "INSERT INTO [dbo].[ClienteRemito] (Cuit, Nombre, Domicilio, CondicionIVA) VALUES ('30-71234567-8', 'Metales del Sur SA', 'Av. Mitre 100', 'Responsable Inscripto')");

                p.Clic("btnCarpetas");
                Form lista = Programa.Esperar<frmCarpetas>();
                // The expected lists are already in sorted order, matching what Columnas returns.
                Assert.Equal(Visibles.Split(','), Columnas(lista));
                DobleClic(lista, 0);
                // Polls until the main report shows the picked folder.
                Programa.Hasta(() => p.Parametro("Destinacion") == "24001IC04000123A");
                Assert.Equal("01/12/2026", p.Parametro("Fecha"));
                // The program's own column reaches the report under a parameter of the same name.
                Assert.Equal("propia", p.Parametro(ColumnaPropia));
                Assert.Equal("Metales del Sur SA", p.Parametro("NombreCliente"));
                Assert.Equal("Av. Mitre 100", p.Parametro("DomicilioCliente"));
                Assert.Equal("Responsable Inscripto", p.Parametro("CondIVACliente"));

                // A folder whose client is not on file leaves the client's values as they were.
                p.Clic("btnCarpetas");
                DobleClic(Programa.Esperar<frmCarpetas>(), 1);
                Programa.Hasta(() => p.Parametro("Destinacion") == "24001IC04000999B");
                Assert.Equal("20-0", p.Parametro("CuitCliente"));
                // No client row matched "20-0", so NombreCliente keeps the first pick's client.
                Assert.Equal("Metales del Sur SA", p.Parametro("NombreCliente"));
            }
        }

        [Fact]
        public void ClientesPutsTheClientOnTheReport()
        {
            using (var p = new Programa(Caltalin))
            {
                Base.Ejecutar(Base.Internos, "INSERT INTO [dbo].[ClienteRemito] (Cuit, Nombre, Domicilio, Localidad, CondicionIVA) VALUES ('20-11111111-2', 'Juan Pérez', 'Calle 1', 'Rosario', 'Monotributo')");

                p.Clic("btnClientes");
                Form lista = Programa.Esperar<frmClientes>();
                // Localidad is not among the visible columns, yet it still reaches the report
                // below.
                Assert.Equal(new[] { "CondicionIVA", "Cuit", "Domicilio", "Nombre" }, Columnas(lista));
                DobleClic(lista, 0);
                Programa.Hasta(() => p.Parametro("NombreCliente") == "Juan Pérez");
                Assert.Equal("20-11111111-2", p.Parametro("CuitCliente"));
                Assert.Equal("Calle 1", p.Parametro("DomicilioCliente"));
                Assert.Equal("Rosario", p.Parametro("LocalidadCliente"));
                Assert.Equal("Monotributo", p.Parametro("CondIVACliente"));
            }
        }

        private static Control Caja(Form Carga, string Nombre)
        {
            // Searches the whole control tree; First throws on a name that is not there, which
            // fails the test.
            return Programa.Todos(Carga).First(x => x.Name == Nombre);
        }

        [Theory]
        [InlineData(Meltenex, "Total", "Transportista")]
        [InlineData(Caltalin, "Transportista", "Total")]
        public void CargaManualPutsTheTypedValuesOnTheReport(string Nombre, string Falta, string Tiene)
        {
            using (var p = new Programa(Nombre))
            {
                // Set before the window opens, so its prefill from the report can be checked.
                Poner(p, "Destinacion", "D-1");
                p.Clic("btnCargaManual");
                Form carga = Programa.Esperar<frmCargaManual>();
                // All reads and edits run inside one Invoke, since the window's controls belong to
                // the program's UI thread.
                carga.Invoke(new Action(() =>
                {
                    // Filled from the report; the boxes the program's params lack are off.
                    Assert.Equal("D-1", Caja(carga, "txtDestinacion").Text);
                    Assert.Equal("Nota de Entrega", Caja(carga, "txtTituloRemito").Text);
                    Assert.Equal(DateTime.Now.ToString("dd/MM/yyyy"), Caja(carga, "txtFechaRemito").Text);
                    Assert.False(Caja(carga, "txt" + Falta).Enabled);
                    Control etiqueta = Caja(carga, "lbl" + Falta);
                    ((DevExpress.XtraBars.Navigation.TabPane)Caja(carga, "tabPane")).SelectedPage = (DevExpress.XtraBars.Navigation.NavigationPageBase)etiqueta.Parent;
                    // The label's page is selected first, so Visible false comes from the program
                    // hiding it and not from a hidden tab page.
                    Assert.False(etiqueta.Visible);
                    Assert.True(Caja(carga, "txt" + Tiene).Enabled);

                    Caja(carga, "txtDestinacion").Text = "24001EC01000042K";
                    Caja(carga, "txtFechaRemito").Text = "5/3/2026";
                    Caja(carga, "txtNombreCliente").Text = "ACME";
                    Caja(carga, "txt" + Tiene).Text = "propio";
                    Caja(carga, "txtTituloRemito").Text = "Remito R";
                    Caja(carga, "txtPdfDefaultPath").Text = "/tmp";
                    // The force button sits on another page, selected before the click; the 42 it
                    // forces is checked in the KV table after OK.
                    Control forzar = Caja(carga, "btnForceNroRemito");
                    ((DevExpress.XtraBars.Navigation.TabPane)Caja(carga, "tabPane")).SelectedPage = (DevExpress.XtraBars.Navigation.NavigationPageBase)forzar.Parent;
                    ((NumericUpDown)Caja(carga, "txtNroRemito")).Value = 42;
                    ((Button)forzar).PerformClick();
                    ((Button)Caja(carga, "btnAceptar")).PerformClick();
                }));
                // Polls until OK has applied the typed values to the report.
                Programa.Hasta(() => p.Parametro("Destinacion") == "24001EC01000042K");
                // The typed day and month come back zero-padded in the report's date format.
                Assert.Equal("05/03/2026", p.Parametro("FechaRemito"));
                Assert.Equal("ACME", p.Parametro("NombreCliente"));
                Assert.Equal("propio", p.Parametro(Tiene));
                Assert.Equal("Remito R", p.Parametro("TituloRemito"));
                Assert.Equal("42", Base.Valor(Base.Kv, "SELECT Value FROM NotaDeEntregaKV WHERE [Key] = 'LastGenId'"));
                // Remembered for the next start: the title (its box is ticked) and the PDF folder.
                Settings.Reload();
                // Reload drops the cached values and reads the saved file again, so these show the
                // window saved them.
                Assert.Equal("Remito R", Settings["DefaultTitle"]);
                Assert.Equal("/tmp", Settings["DefaultPdfPath"]);
            }
        }

        [Fact]
        public void CargaManualTakesEnterAsOkAndEscapeAsCancel()
        {
            // OnKeyDown is protected; calling it takes the place of a key press, with no focus or
            // keyboard needed.
            MethodInfo tecla = typeof(Form).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance);
            using (var p = new Programa(Caltalin))
            {
                p.Clic("btnCargaManual");
                Form carga = Programa.Esperar<frmCargaManual>();
                carga.Invoke(new Action(() =>
                {
                    Caja(carga, "txtTotal").Text = "1.500";
                    // Escape closes the window without applying anything, so Total stays empty.
                    tecla.Invoke(carga, new object[] { new KeyEventArgs(Keys.Escape) });
                }));
                Programa.Hasta(() => Application.OpenForms.OfType<frmCargaManual>().Count() == 0);
                Assert.Equal("", p.Parametro("Total"));

                p.Clic("btnCargaManual");
                carga = Programa.Esperar<frmCargaManual>();
                carga.Invoke(new Action(() =>
                {
                    Caja(carga, "txtTotal").Text = "1.500";
                    // Return applies the typed total as OK does.
                    tecla.Invoke(carga, new object[] { new KeyEventArgs(Keys.Return) });
                }));
                Programa.Hasta(() => p.Parametro("Total") == "1.500");
            }
        }

        [Fact]
        public void GuardarRemitoSavesThePdfInTheDefaultFolder()
        {
            // A new folder each run, so the file found can only be the one this test wrote.
            string carpeta = Path.Combine(Path.GetTempPath(), "remitos-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(carpeta);
            Settings["DefaultPdfPath"] = carpeta;
            Settings.Save();
            using (var p = new Programa(Meltenex))
            {
                // The slash is dropped from the suggested name, so the name box shows "24001IC04".
                Poner(p, "Destinacion", "24001/IC04");
                p.Clic("btnGuardarRemito");
                Form dialogo = Programa.Dialogo("Save As");
                string archivo = Path.Combine(carpeta, "remito.pdf");
                dialogo.Invoke(new Action(() =>
                {
                    // Mono's Save As has the name in a ComboBox and the folder in a DirComboBox,
                    // which shows the last segment of DefaultPdfPath.
                    ComboBox nombre = Programa.Todos(dialogo).OfType<ComboBox>().First(x => x.Text == "24001IC04");
                    Assert.Equal(Path.GetFileName(carpeta), Programa.Todos(dialogo).First(x => x.GetType().Name == "DirComboBox").Text);
                    nombre.Text = archivo;
                }));
                Programa.Pulsar(dialogo, "Save");
                // Waits for a non-empty file, since the save runs on the program's thread after
                // the click.
                Programa.Hasta(() => File.Exists(archivo) && new FileInfo(archivo).Length > 0);

                string pdf = File.ReadAllText(archivo);
                Assert.StartsWith("%PDF-", pdf);
                // The search on the raw file text needs the label and value stored as plain text
                // in the PDF.
                Assert.Contains("Destinacion: 24001/IC04", pdf);
            }
        }

        [Fact]
        public void SuggestedNameFallsBackAndDropsBadCharacters()
        {
            using (var p = new Programa(Caltalin))
            {
                MethodInfo sugerido = typeof(frmMain).GetMethod("GetSuggestedName", BindingFlags.NonPublic | BindingFlags.Instance);
                // GetSuggestedName is private and is invoked on the UI thread through En.
                Func<string> nombre = () => p.En(() => (string)sugerido.Invoke(p.Main, null));
                // With nothing set the name falls back to "NotaDeEntrega"; then NroRemito gives
                // "7", Destinacion wins over it as "D1", and Referencia wins over both as "R2".
                Assert.Equal("NotaDeEntrega", nombre());
                Poner(p, "NroRemito", "7");
                Assert.Equal("7", nombre());
                Poner(p, "Destinacion", "D/1");
                Assert.Equal("D1", nombre());
                Poner(p, "Referencia", "R/2");
                Assert.Equal("R2", nombre());
            }
        }

        [Fact]
        public void ImprimirThenYesStoresTheNextNumberAndEmptiesTheReport()
        {
            using (var p = new Programa(Meltenex))
            {
                Poner(p, "Destinacion", "D-1");
                p.Clic("btnImprimir");
                // Cancelling the Print dialog still leads to the question about the number.
                Programa.Pulsar(Programa.Dialogo("Print"), "Cancel");
                Assert.Contains("¿Incrementar último número de remito?", Programa.Responder("No"));
                // No leaves LastGenId at its seed of 0 and keeps the filled report.
                Assert.Equal("0", Base.Valor(Base.Kv, "SELECT Value FROM NotaDeEntregaKV WHERE [Key] = 'LastGenId'"));
                Assert.Equal("D-1", p.Parametro("Destinacion"));

                p.Clic("btnImprimir");
                Programa.Pulsar(Programa.Dialogo("Print"), "Cancel");
                Programa.Responder("Yes");
                // Yes stores 1, shows it padded to eight digits, and empties the report's values.
                Programa.Hasta(() => p.Parametro("NroRemitoString") == "Nº 00000001");
                Assert.Equal("1", Base.Valor(Base.Kv, "SELECT Value FROM NotaDeEntregaKV WHERE [Key] = 'LastGenId'"));
                Assert.Equal("", p.Parametro("Destinacion"));
                // The title goes back to the default instead of being emptied.
                Assert.Equal("Nota de Entrega", p.Parametro("TituloRemito"));

                // The pre-printed layout stays on, with the new number.
                p.Clic("togPreimpreso");
                Programa.Hasta(() => p.En(() => Reporte(p).LocalReport.ReportPath) == "RemitoZentarexPreimpreso.rdlc");
                p.Clic("btnImprimir");
                Programa.Pulsar(Programa.Dialogo("Print"), "Cancel");
                Programa.Responder("Yes");
                // The next Yes stores 2 while the pre-printed layout is kept.
                Programa.Hasta(() => p.Parametro("NroRemitoString") == "Nº 00000002");
                Assert.Equal("RemitoZentarexPreimpreso.rdlc", p.En(() => Reporte(p).LocalReport.ReportPath));
            }
        }

        [Fact]
        public void ImprimirWithUsarAdobeSavesThePdfFirst()
        {
            // Config rewrites the appSetting in the config file and drops the cached
            // configuration, restoring both on dispose.
            using (new Base.Config("UsarAdobe", "true"))
            using (var p = new Programa(Caltalin))
            {
                p.Clic("btnImprimir");
                Form dialogo = Programa.Dialogo("Save As");
                string archivo = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".pdf");
                // No parameter is set, so the suggested name is the fallback; the full path typed
                // over it fixes where the file goes.
                dialogo.Invoke(new Action(() => Programa.Todos(dialogo).OfType<ComboBox>().First(x => x.Text == "NotaDeEntrega").Text = archivo));
                Programa.Pulsar(dialogo, "Save");
                Programa.Hasta(() => File.Exists(archivo));
                Assert.StartsWith("%PDF-", File.ReadAllText(archivo));
            }
        }

        [Theory]
        [InlineData(Meltenex, "RemitoZentarex.rdlc", "RemitoZentarexPreimpreso.rdlc")]
        [InlineData(Caltalin, "RemitoCaltalin.rdlc", "RemitoPreimpreso.rdlc")]
        public void PreimpresoSwitchesLayoutsAndCarriesTheValues(string Nombre, string Reporte, string Preimpreso)
        {
            using (var p = new Programa(Nombre))
            {
                Poner(p, "Destinacion", "D-9");
                p.Clic("togPreimpreso");
                // Switching layouts is polled, since the click is posted without waiting.
                Programa.Hasta(() => p.En(() => ProgramasTests.Reporte(p).LocalReport.ReportPath) == Preimpreso);
                // The values set before the switch carry over into the other layout.
                Assert.Equal("D-9", p.Parametro("Destinacion"));
                Assert.Equal("Nota de Entrega", p.Parametro("TituloRemito"));

                p.Clic("togPreimpreso");
                Programa.Hasta(() => p.En(() => ProgramasTests.Reporte(p).LocalReport.ReportPath) == Reporte);
                Assert.Equal("D-9", p.Parametro("Destinacion"));
            }
        }

        [Fact]
        public void OriginalDuplicadoFollowsTheToggle()
        {
            using (var p = new Programa(Meltenex))
            {
                BarItem toggle = Campo<BarItem>(p.Main, "togOriginal");
                p.Clic("togOriginal");
                Programa.Hasta(() => p.Parametro("Duplicado") == "Duplicado");
                // The captions hold trailing spaces, which the asserts compare exactly.
                Assert.Equal("Duplicado   ", toggle.Caption);

                p.Clic("togOriginal");
                Programa.Hasta(() => p.Parametro("Duplicado") == "");
                Assert.Equal("Original      ", toggle.Caption);
            }
        }

        [Fact]
        public void SalirClosesTheWindow()
        {
            using (var p = new Programa(Caltalin))
            {
                p.Clic("btnSalir");
                // Once Close has disposed the window, Programa.Dispose only has to join the
                // thread.
                Programa.Hasta(() => p.Main.IsDisposed);
            }
        }

        [Fact]
        public void DateFormatFallsBackOnABadPattern()
        {
            // "%" alone is not a valid custom date pattern, so DateFormat shows an error box and
            // falls back.
            using (new Base.Config("DateFormat", "%"))
            {
                string formato = null;
                // DateFormat runs on an STA thread of its own because it shows a modal box, which
                // the test thread answers with Responder; formato is read only after Join.
                var hilo = new Thread(() => formato = frmMain.DateFormat());
                hilo.SetApartmentState(ApartmentState.STA);
                hilo.Start();
                Assert.StartsWith("Error validando date format del config", Programa.Responder());
                hilo.Join();
                Assert.Equal("dd/MM/yyyy", formato);
            }
            using (new Base.Config("DateFormat", "yyyy-MM-dd"))
            {
                // A valid pattern is returned as given with no box, so it can run on the test
                // thread.
                Assert.Equal("yyyy-MM-dd", frmMain.DateFormat());
            }
        }
    }
}

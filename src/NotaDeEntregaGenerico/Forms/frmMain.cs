/*
 * Builds a delivery note (remito) inside the ReportViewer RV and lets the user fill it, switch its
 * layout, print it and save it as PDF. On load the form applies defaults to the shared
 * Dependencies object and loads the report layout with its header parameters. Unless the Volatile
 * setting is on, it then connects to REST or SQL and prefills the report from the configured
 * Interno folder and its client. After that, the report parameters on RV are the working state:
 * the folder, client and manual-entry dialogs write into them, and printing, saving and the layout
 * toggle read them back. When UsarIdIncrement is on, a number kept under the LastGenId key of the
 * NotaDeEntregaKV table is read at startup, shown as NroRemitoString, and can be raised by one
 * after each print.
 */
using Alpha.Utilidades.General.Entidades.WebService.Enums;
using Alpha.UtilidadesCalnonix.GeneralLIb.Util;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using Microsoft.Reporting.WinForms;
using NotaDeEntrega.Lib.FormHelpers;
using NotaDeEntrega.Lib.GeneralHelpers;
using NotaDeEntrega.Model.Entities;
using NotaDeEntrega.Model.Interfaces;
using NotaDeEntrega.Model.Otros;
using NotaDeEntregaGenerico.Entities;
using NotaDeEntregaGenerico.Forms;
using NotaDeEntregaGenerico.Properties;
using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace NotaDeEntregaGenerico.Forms
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Shared configuration object, also handed to the child dialogs; the field is readonly but
        /// its members are changed, since DefaultDI fills the null ones during Load, so before Load
        /// many of them may still be null.
        /// </summary>
        public readonly NotaDeEntrega.Model.Entities.NotaGenericaDI Dependencies;
        /// <summary>
        /// Set only in InitDA, and only when UsarIdIncrement is on and KVDatabase is not blank;
        /// GetLastNroRemito, SetNroRemito and CreateKvTableIfDoesntExist all run their SQL against
        /// it.
        /// </summary>
        public string KvConnectionString { get; set; }

        public InterfaceList<ClienteRestApi> Clientes { get; set; }
        public InterfaceList<CarpetaRestApi> Carpetas { get; set; }

        /// <summary>
        /// Logs the file version, the Volatile flag and the raw DataSource setting before the
        /// controls exist; defaults and data access wait until frmMain_Load.
        /// </summary>
        public frmMain(NotaDeEntrega.Model.Entities.NotaGenericaDI Dependencies)
        {
            LogUtil.Log("Init frmMain - v. " + GetFileVersion() + ", volatile: " + Properties.Settings.Default.Volatile + ", data source: " + System.Configuration.ConfigurationManager.AppSettings["DataSource"], TipoLogEnum.Info);
            InitializeComponent();
            this.Dependencies = Dependencies;
        }

        /// <summary>
        /// The order matters: InitDI must run before InitReportViewer, which reads
        /// Dependencies.LocalReport, and InitReportViewer before InitDA, so that the number
        /// parameter InitDA writes goes to the report already loaded.
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
            // With no per-user config file yet, Settings.Upgrade copies user settings kept from a
            // prior install into the current settings, so values such as the logo, title and PDF
            // path carry over.
            if(!ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal).HasFile)
            {
                Properties.Settings.Default.Upgrade();
            }
            LogUtil.ConfigurarLog(Dependencies.AppName, null, true);
            InitDI();
            InitReportViewer();
            SetTitle();
            // Volatile mode skips every data source setup and the Interno prefill; InitControls
            // then turns off the buttons that need them.
            if (Properties.Settings.Default.Volatile == false)
            {
                InitDA();
                // After InitDA has set the connection string and InitReportViewer the report, so
                // the folder found fills the report that is shown.
                InitInterno();
            }
            InitControls();
        }

        /// <summary>
        /// True only when DataSource is "rest" in any letter case; a blank or any other value makes
        /// InitDA take the SQL path.
        /// </summary>
        public bool UseRestApi()
        {
            return !String.IsNullOrWhiteSpace(ConfigurationManager.AppSettings["DataSource"]) && ConfigurationManager.AppSettings["DataSource"].ToLowerInvariant() == "rest";
        }

        /// <summary>
        /// A custom format that .NET rejects throws when the current time is formatted with it,
        /// which is caught and prompted, and "dd/MM/yyyy" is kept. Since the config is read again
        /// on each call, a bad value prompts every time a date is formatted; a valid one such as
        /// "yyyy-MM-dd" is returned as is.
        /// </summary>
        public static string DateFormat()
        {
            var DateFormat = "dd/MM/yyyy";
            if (!String.IsNullOrWhiteSpace(ConfigurationManager.AppSettings["DateFormat"]))
            {
                var cfgDate = ConfigurationManager.AppSettings["DateFormat"];
                try
                {
                    DateTime.Now.ToString(cfgDate);
                    DateFormat = cfgDate;
                }
                catch (Exception e)
                {
                    MessagesHandler.LogAndPromt(e, "Error validando date format del config");
                }
            }
            return DateFormat;
        }

        /// <summary>
        /// Masks every password or pwd value, in any case, up to the next semicolon, keeping the
        /// key as written: "Server=x;PWD=abc;User=y" becomes "Server=x;PWD=*****;User=y". Null or
        /// empty input is returned unchanged.
        /// </summary>
        private static string OcultarPassword(string ConnectionString)
        {
            if (String.IsNullOrEmpty(ConnectionString))
            {
                return ConnectionString;
            }
            return Regex.Replace(ConnectionString, @"(?i)(password|pwd)\s*=[^;]*", "$1=*****");
        }

        /// <summary>
        /// Each branch catches and prompts its own errors, so Load goes on and the form opens even
        /// when no data source could be set up.
        /// </summary>
        private void InitDA()
        {
            if (UseRestApi())
            {
                try
                {
                    NotaDeEntrega.DA.REST.GlobalRestApi.Init(ConfigurationManager.AppSettings["SintiaApiUsername"], ConfigurationManager.AppSettings["SintiaApiPassword"], ConfigurationManager.AppSettings["PostMariaApiUsername"], ConfigurationManager.AppSettings["PostMariaApiPassword"], ConfigurationManager.AppSettings["RestApiBaseUrl"], ConfigurationManager.AppSettings["SintiaApiBaseUrl"]);
                }
                catch (Exception e)
                {
                    MessagesHandler.LogAndPromt(e);
                }
            }
            else
            {
                try
                {
                    // The value TryConnect returns is only logged; RemitoDA takes
                    // DataAccessHandler.ConnectionString instead, and then runs
                    // Dependencies.ScriptSql, which DefaultDI sets to SqlRes.RemitoGenerico when
                    // none was given.
                    var ConnectionString = NotaDeEntrega.DA.DA.DataAccessHandler.TryConnect(new string[] { "INTERNOS", "HISTORIAL" });
                    NotaDeEntrega.DA.ReflectiveDA.RemitoDA.ConnectionString = NotaDeEntrega.DA.DA.DataAccessHandler.ConnectionString;
                    NotaDeEntrega.Lib.GeneralHelpers.Log.Loguear("Corriendo script de creación de vistas/tablas en la entidad: " + ConnectionString, TipoLogEnum.Info);
                    NotaDeEntrega.Lib.GeneralHelpers.Log.Loguear("ConnectionString: " + OcultarPassword(NotaDeEntrega.DA.ReflectiveDA.RemitoDA.ConnectionString), TipoLogEnum.Info);
                    NotaDeEntrega.DA.ReflectiveDA.RemitoDA.RunScript(Dependencies.ScriptSql);
                }
                catch (Exception e)
                {
                    MessagesHandler.LogAndPromt(e);
                }
            }
            // The counter setup runs whichever branch above was taken, but it needs its own
            // KVDatabase connection string.
            if (UsarIdIncrement())
            {
                try
                {
                    var RemitoConnectionString = ConfigurationManager.AppSettings["KVDatabase"];
                    if(!String.IsNullOrWhiteSpace(RemitoConnectionString))
                    {
                        NotaDeEntrega.Lib.GeneralHelpers.Log.Loguear("KVDatabase: " + OcultarPassword(RemitoConnectionString), TipoLogEnum.Info);
                        KvConnectionString = RemitoConnectionString;

                        // The table is created before the first read, so UpdateLocalNroRemito
                        // finds the table even on a new database; a missing LastGenId row still
                        // gives -1.
                        CreateKvTableIfDoesntExist();
                        UpdateLocalNroRemito();
                    }
                    else
                    {
                        MessagesHandler.LogAndPromt("UsarIdIncrement es True pero no hay KVDatabase en el config", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, TipoLogEnum.Info);
                    }
                }
                catch (Exception e)
                {
                    MessagesHandler.LogAndPromt(e);
                }
            }
        }

        /// <summary>
        /// Errors are prompted here and not rethrown, so InitDA still goes on to
        /// UpdateLocalNroRemito.
        /// </summary>
        private void CreateKvTableIfDoesntExist()
        {
            try
            {
                NotaDeEntrega.Lib.GeneralHelpers.Log.Loguear("Corriendo script de creación de tabla KV en: " + OcultarPassword(KvConnectionString), TipoLogEnum.Info);
                NotaDeEntrega.DA.ReflectiveDA.RemitoDA.RunScript(SqlRes.KvTable, KvConnectionString);
            }
            catch (Exception e)
            {
                MessagesHandler.LogAndPromt(e);
            }
        }

        /// <summary>
        /// Validate runs on the object after defaults are filled in, so the defaults count toward
        /// whatever it checks.
        /// </summary>
        private void InitDI()
        {
            DefaultDI();
            Dependencies.Validate();
        }

        /// <summary>
        /// DefaultDI replaces only null paths, so the pre-printed toggle is hidden only when a
        /// blank path is given, for example NombreRDLCPreimpreso present but empty in the config,
        /// which ?? does not replace.
        /// </summary>
        private void InitControls()
        {
            if (String.IsNullOrWhiteSpace(Dependencies.LocalReportPreimpreso))
            {
                togPreimpreso.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            }
            if (Properties.Settings.Default.Volatile)
            {
                var ttip = GetSuperTooltip();
                btnCarpetas.Enabled = btnClientes.Enabled = btnGuardarRemito.Enabled = false;
                btnCarpetas.SuperTip = btnClientes.SuperTip = btnGuardarRemito.SuperTip = ttip;
            }
        }

        /// <summary>
        /// A new tooltip is built on each call; InitControls gives the same instance to all three
        /// disabled buttons.
        /// </summary>
        private DevExpress.Utils.SuperToolTip GetSuperTooltip()
        {
            var tooltip = new SuperToolTip();
            var tooltipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            var toolTipItem = new DevExpress.Utils.ToolTipItem();
            var tooltipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();

            tooltipTitleItem1.Text = "Desactivado";
            toolTipItem.LeftIndent = 6;
            toolTipItem.Text = "La aplicación está corriendo en modo volátil; acceso a carpetas, clientes y persistencia es limitado.";
            tooltipTitleItem2.LeftIndent = 6;
            tooltipTitleItem2.Text = "Si cree que esto es un error, consulte al soporte técnico.";
            tooltip.Items.Add(tooltipTitleItem1);
            tooltip.Items.Add(toolTipItem);
            tooltip.Items.Add(tooltipTitleItem2);

            return tooltip;
        }

        /// <summary>
        /// Because ?? fills only null members, values set by whoever built Dependencies win over
        /// config, and config wins over the built-in names: with LocalReport null and no
        /// NombreRDLC, the layout is "Remito.rdlc". PdfDefaultPath is always overwritten from
        /// settings.
        /// </summary>
        private void DefaultDI()
        {
            Dependencies.ParamsCargaManualImpl = Dependencies.ParamsCargaManualImpl ?? new ParamsCargaManual();
            Dependencies.CarpetaImpl = Dependencies.CarpetaImpl ?? new Carpeta();
            Dependencies.ClienteImpl = Dependencies.ClienteImpl ?? new Cliente();
            Dependencies.ScriptSql = Dependencies.ScriptSql ?? SqlRes.RemitoGenerico;
            Dependencies.LocalReport = Dependencies.LocalReport ?? ConfigurationManager.AppSettings["NombreRDLC"] ?? "Remito.rdlc";
            Dependencies.LocalReportPreimpreso = Dependencies.LocalReportPreimpreso ?? ConfigurationManager.AppSettings["NombreRDLCPreimpreso"] ?? "RemitoPreimpreso.rdlc";
            Dependencies.Version = Dependencies.Version ?? GetFileVersion();
            Dependencies.ParamsCargaManualImpl.PdfDefaultPath = Properties.Settings.Default.DefaultPdfPath;
        }

        /// <summary>
        /// Takes the first folder whose Destinacion equals Interno, loads it into the report, then
        /// looks up its client by CuitCliente; a blank Interno or no match leaves the report
        /// unchanged.
        /// </summary>
        private void InitInterno()
        {
            try
            {
                if (String.IsNullOrWhiteSpace(Dependencies.Interno))
                {
                    return;
                }
                ICarpeta carpeta = NotaDeEntrega.DA.ReflectiveDA.RemitoDA.Get<ICarpeta>(Dependencies.MakeCarpeta(), new SqlParam("Destinacion", Dependencies.Interno, SqlComparision.Equal, SqlClauseSeparator.AND)).FirstOrDefault();
                if (carpeta != null)
                {
                    LoadInterno(carpeta);
                    TryInitCliente(carpeta.CuitCliente);
                }
            }
            catch (Exception e)
            {
                MessagesHandler.LogAndPromt(e);
            }
        }

        /// <summary>
        /// A blank CUIT or no matching client leaves the client parameters as they were.
        /// </summary>
        private void TryInitCliente(string Cuit)
        {
            try
            {
                if(String.IsNullOrWhiteSpace(Cuit))
                {
                    return;
                }
                ICliente cliente = NotaDeEntrega.DA.ReflectiveDA.RemitoDA.Get<ICliente>(Dependencies.MakeCliente(), new SqlParam("Cuit", Cuit, SqlComparision.Equal, SqlClauseSeparator.AND)).FirstOrDefault();
                if (cliente != null)
                {
                    LoadCliente(cliente);
                }
            }
            catch (Exception e)
            {
                MessagesHandler.LogAndPromt(e);
            }
        }

        private void InitReportViewer()
        {
            try
            {
                NotaDeEntrega.Lib.GeneralHelpers.Log.Loguear("Local Report: " + Dependencies.LocalReport, TipoLogEnum.Info);
                // Re-applies the report path of the layout the pre-printed toggle shows and the
                // default header parameters. After printing this runs again.
                RV.LocalReport.ReportPath = togPreimpreso.Checked ? Dependencies.LocalReportPreimpreso : Dependencies.LocalReport;
                ReportLib.SetImage(RV, Properties.Settings.Default.DefaultLogo, "ImgPath");
                ReportLib.SetParam(RV, new ReportParam { Name = "TituloRemito", Value = Properties.Settings.Default.DefaultTitle ?? "Nota de Entrega" });
                ReportLib.SetParam(RV, new ReportParam { Name = "Membrete", Value = Properties.Settings.Default.DefaultMembrete });
                // The date is taken when this runs, so after a print it shows the date of that
                // print, not of startup.
                ReportLib.SetParam(RV, new ReportParam { Name = "FechaRemito", Value = DateTime.Now.ToString(DateFormat()) });
            }
            catch (Exception e)
            {
                MessagesHandler.LogAndPromt(e);
            }
        }

        /// <summary>
        /// Returns the integer stored under LastGenId, or -1 when there is no row, the value does
        /// not parse as an integer, or the query throws.
        /// </summary>
        private int GetLastNroRemito()
        {
            try
            {
                int NroRemito = 0;
                var Res = NotaDeEntrega.DA.ReflectiveDA.RemitoDA.Raw("SELECT TOP 1 Value FROM NotaDeEntregaKV WHERE [Key] = 'LastGenId'", KvConnectionString);
                if (Res != null && Res.FirstOrDefault() != null && Int32.TryParse(Res.FirstOrDefault().Value, out NroRemito))
                {
                    return NroRemito;
                }
                return -1;
            }
            catch (Exception e)
            {
                MessagesHandler.LogAndPromt(e);
                return -1;
            }
        }

        /// <summary>
        /// Shows the counter zero-padded to eight digits: 42 becomes "Nº 00000042", while longer
        /// numbers such as 123456789 are left as is. When the read gives -1, the parameter is set
        /// to an empty string after the prompt.
        /// </summary>
        private void UpdateLocalNroRemito()
        {
            try
            {
                var NroRemito = GetLastNroRemito();
                if (NroRemito == -1)
                {
                    MessagesHandler.LogAndPromt("No se encontró LastGenId en NotaDeEntregaKV, usando ID de remito por defecto", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, TipoLogEnum.Info);
                    ReportLib.SetParam(RV, new ReportParam { Name = "NroRemitoString", Value = "" });
                }
                else
                {
                    ReportLib.SetParam(RV, new ReportParam { Name = "NroRemitoString", Value = "Nº " + NroRemito.ToString().PadLeft(8, '0') });
                }
            }
            catch (Exception e)
            {
                MessagesHandler.LogAndPromt(e);
            }
        }

        private void IncrementNroRemito()
        {
            // If the read fails and returns -1, nothing is written.
            int NroRemito = GetLastNroRemito();
            if (NroRemito != -1)
            {
                // Stores last + 1, for example 41 becomes 42, which the following
                // UpdateLocalNroRemito call in btnImprimir_ItemClick then shows.
                SetNroRemito(NroRemito + 1);
            }
        }

        /// <summary>
        /// The number is written as text into the existing LastGenId row; an UPDATE that matches no
        /// row changes nothing, so this never creates the key.
        /// </summary>
        private void SetNroRemito(int Nro)
        {
            try
            {
                NotaDeEntrega.DA.ReflectiveDA.RemitoDA.Raw("UPDATE NotaDeEntregaKV SET Value='" + Nro + "' WHERE [Key] = 'LastGenId'", KvConnectionString);
            }
            catch (Exception e)
            {
                MessagesHandler.LogAndPromt(e);
            }
        }

        /// <summary>
        /// DataSource is shown raw, so when it is missing the title ends in " - ".
        /// </summary>
        private void SetTitle()
        {
            var Cfg = ConfigurationManager.AppSettings["DataSource"];
            this.Text = "Nota de Entrega, v. " + Dependencies.Version + " - " + Cfg;
        }

        /// <summary>
        /// Reads the FileVersion resource of the running assembly's file on disk.
        /// </summary>
        private string GetFileVersion()
        {
            var asm = Assembly.GetExecutingAssembly();
            FileVersionInfo fvi = FileVersionInfo.GetVersionInfo(asm.Location);
            return fvi.FileVersion;
        }

        private void btnSalir_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The dialog gets this form itself; on OK the folder is loaded first and then the client,
        /// and each Load method skips a null value.
        /// </summary>
        private void btnCarpetas_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                using (frmCarpetas carpetas = new frmCarpetas(this))
                {
                    if (carpetas.ShowDialog() == DialogResult.OK)
                    {
                        LoadInterno(carpetas.carpeta);
                        LoadCliente(carpetas.cliente);
                    }
                }
            }
            catch (Exception err)
            {
                MessagesHandler.LogAndPromt(err);
            }
        }

        private void btnClientes_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                using (frmClientes clientes = new frmClientes(Dependencies, this))
                {
                    if (clientes.ShowDialog() == DialogResult.OK)
                    {
                        LoadCliente(clientes.cliente);
                    }
                }
            }
            catch (Exception err)
            {
                MessagesHandler.LogAndPromt(err);
            }
        }

        /// <summary>
        /// The dialog starts from the values already on the report, so edits build on what is
        /// shown. On OK the image is set before the other parameters; a ForceNroRemito other than
        /// -1 overwrites the stored LastGenId directly, while the number shown comes from what
        /// SetParamsCargaManual wrote.
        /// </summary>
        private void btnCargaManual_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                var Params = NotaDeEntrega.Lib.FormHelpers.ReportLib.SetParamsCargaManualFromRDLC(Dependencies.MakeParamsCargaManual(), RV);
                using (frmCargaManual recarga = new frmCargaManual(Params, Dependencies))
                {
                    if (recarga.ShowDialog() == DialogResult.OK)
                    {
                        NotaDeEntrega.Lib.FormHelpers.ReportLib.SetImage(RV, recarga.Params.ImgPath, "ImgPath");
                        NotaDeEntrega.Lib.FormHelpers.ReportLib.SetParamsCargaManual(recarga.Params, RV, DateFormat());
                        if (recarga.ForceNroRemito != -1)
                        {
                            SetNroRemito(recarga.ForceNroRemito);
                        }
                        RV.RefreshReport();
                    }
                }
            }
            catch (Exception err)
            {
                MessagesHandler.LogAndPromt(err);
            }
        }

        /// <summary>
        /// A null file name means no PDF was written, so no folder is opened.
        /// </summary>
        private void btnGuardarRemito_ItemClick(object sender, ItemClickEventArgs e)
        {
            var FileName = NotaDeEntrega.Lib.GeneralHelpers.PdfHandler.SavePDF(RV, GetSuggestedName(), Dependencies.MakeParamsCargaManual().PdfDefaultPath);
            if (FileName == null)
            {
                return;
            }
            GeneralUtil.OpenFolder(FileName);
        }

        private bool DestinacionVacia(string Value)
        {
            if (String.IsNullOrWhiteSpace(Value))
            {
                MessageBox.Show("Debe especificar una destinación.", "Sin destinación", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Uses the first of Referencia, Destinacion and NroRemito that NullIfEmpty keeps, else
        /// "NotaDeEntrega", then drops characters Windows forbids in file names, so "R/12" becomes
        /// "R12".
        /// </summary>
        private string GetSuggestedName()
        {
            var Params = NotaDeEntrega.Lib.FormHelpers.ReportLib.SetParamsCargaManualFromRDLC(Dependencies.MakeParamsCargaManual(), RV);
            string Name = Params.Referencia.NullIfEmpty() ?? Params.Destinacion.NullIfEmpty() ?? Params.NroRemito.NullIfEmpty() ?? "NotaDeEntrega";
            char[] InvalidChars = Path.GetInvalidFileNameChars();
            Name = new string(Name.Where(x => !InvalidChars.Contains(x)).ToArray());
            return Name;
        }

        /// <summary>
        /// All parameters are cleared first, so nothing from the previous note survives; the params
        /// are then applied with a null date format.
        /// </summary>
        private void btnRegenerarRemito_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                using (frmRegenerar recarga = new frmRegenerar(Dependencies))
                {
                    if (recarga.ShowDialog() == DialogResult.OK)
                    {
                        ReportLib.ClearParams(RV);
                        NotaDeEntrega.Lib.FormHelpers.ReportLib.SetParamsCargaManual(recarga.Params, RV, null);
                        RV.RefreshReport();
                    }
                }
            }
            catch (Exception err)
            {
                MessagesHandler.LogAndPromt(err);
            }
        }

        /// <summary>
        /// The increment prompt comes after either print path returns, whatever the user did in the
        /// print dialog. On Yes the order is needed: parameters are cleared, the stored number goes
        /// from 41 to 42, "Nº 00000042" is shown, and InitReportViewer restores the layout, logo,
        /// title, letterhead and date that the clearing removed.
        /// </summary>
        private void btnImprimir_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                if (UsarAdobe())
                {
                    AdobePrint();
                }
                else
                {
                    RV.PrintDialog();
                }
                if (UsarIdIncrement())
                {
                    if (MessageBox.Show("¿Incrementar último número de remito? El formulario actual se vaciará", "Número de remito", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        ReportLib.ClearParams(RV);
                        IncrementNroRemito();
                        UpdateLocalNroRemito();
                        InitReportViewer();
                    }
                }
            }
            catch (Exception err)
            {
                MessagesHandler.LogAndPromt(err);
            }
        }

        /// <summary>
        /// Lowercases the setting and compares it with "true", so "True" or "TRUE" enable it and
        /// any other or empty value does not.
        /// </summary>
        public static bool UsarAdobe()
        {
            return GeneralLib.GetConfig("UsarAdobe", "").ToString().ToLower() == "true";
        }

        public static bool UsarIdIncrement()
        {
            return GeneralLib.GetConfig("UsarIdIncrement", "").ToString().ToLower() == "true";
        }

        /// <summary>
        /// The PDF folder comes from ParamsCargaManualImpl, whose PdfDefaultPath DefaultDI set from
        /// the DefaultPdfPath setting; the file name comes from GetSuggestedName.
        /// </summary>
        private void AdobePrint()
        {
            try
            {
                Dependencies.MakeParamsCargaManual();
                var PdfDefaultPath = Dependencies.ParamsCargaManualImpl.PdfDefaultPath;
                NotaDeEntrega.Lib.GeneralHelpers.PdfHandler.SaveAndPrint(RV, GetSuggestedName(), PdfDefaultPath);
            }
            catch (Exception e)
            {
                MessagesHandler.LogAndPromt(e);
            }
        }

        /// <summary>
        /// The value of the Destinacion parameter, held in a local named Cuit, is passed as the
        /// name argument of the desktop PDF.
        /// </summary>
        private void btnMail_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                var Cuit = NotaDeEntrega.Lib.FormHelpers.ReportLib.GetParam(RV, "Destinacion");
                NotaDeEntrega.Lib.GeneralHelpers.PdfHandler.SavePDFToDesktop(RV, Cuit);
            }
            catch (Exception err)
            {
                MessagesHandler.LogAndPromt(err);
            }
        }

        /// <summary>
        /// The current parameter values are read before the layout path changes and then moved into
        /// the new report, so data already entered stays when switching between the normal and
        /// pre-printed layouts.
        /// </summary>
        private void togPreimpreso_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            var switchItem = (BarToggleSwitchItem)e.Item;
            try
            {
                var Params = this.RV.LocalReport.GetParameters();
                RV.LocalReport.ReportPath = switchItem.Checked ? Dependencies.LocalReportPreimpreso : Dependencies.LocalReport;
                NotaDeEntrega.Lib.FormHelpers.ReportLib.MigrateReportParams(this.RV, Params);
                RV.RefreshReport();
            }
            catch (Exception err)
            {
                MessagesHandler.LogAndPromt(err);
            }
        }

        /// <summary>
        /// A null client is ignored; otherwise its values become report parameters, with dates
        /// formatted through DateFormat, and the viewer is refreshed.
        /// </summary>
        public void LoadCliente(ICliente cliente)
        {
            try
            {
                if (cliente is null)
                {
                    return;
                }
                ReportLib.SetParamsFromEntity(RV, cliente, DateFormat());
                RV.RefreshReport();
            }
            catch (Exception e)
            {
                MessagesHandler.LogAndPromt(e);
            }
        }

        /// <summary>
        /// Same as LoadCliente but for a folder; errors are prompted, not thrown, so callers
        /// continue.
        /// </summary>
        private void LoadInterno(ICarpeta carpeta)
        {
            try
            {
                if (carpeta is null)
                {
                    return;
                }
                ReportLib.SetParamsFromEntity(RV, carpeta, DateFormat());
                RV.RefreshReport();
            }
            catch (Exception e)
            {
                MessagesHandler.LogAndPromt(e);
            }
        }

        /// <summary>
        /// Clears only the three client parameters, leaving folder, header and number data in
        /// place.
        /// </summary>
        public void ClearCliente()
        {
            ReportLib.ClearParams(RV, "NombreCliente", "CuitCliente", "CondIVACliente");
        }

        private void btnConfig_ItemClick(object sender, ItemClickEventArgs e)
        {

        }

        /// <summary>
        /// Checked sets the Duplicado parameter to "Duplicado" and the caption to match; unchecked
        /// sets the parameter to an empty string and restores the "Original" caption. This handler
        /// does not call RefreshReport.
        /// </summary>
        private void togOriginal_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            var switchItem = e.Item as BarToggleSwitchItem;
            if(switchItem is null)
            {
                return;
            }
            if (switchItem.Checked)
            {
                ReportLib.SetParam(RV, new ReportParam { Name = "Duplicado", Value = "Duplicado" });
                togOriginal.Caption = "Duplicado   ";
            }
            else
            {
                ReportLib.SetParam(RV, new ReportParam { Name = "Duplicado", Value = "" });
                togOriginal.Caption = "Original      ";
            }
        }
    }
}

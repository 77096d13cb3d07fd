/*
 * Runs a dialog for typing delivery-note data by hand, spread over several tab pages. Values flow
 * both ways by reflection: each property name is matched to a control named "txt" or "chk" plus
 * that name. On load, the incoming Params object fills the controls, and saved settings and
 * default dates are applied. Text boxes with no matching property are then disabled. On commit,
 * through the Accept button or Enter, a new Params object is built from the text controls and the
 * chosen defaults are written to Settings.
 */
using DevExpress.XtraEditors;
using NotaDeEntrega.Lib.FormHelpers;
using NotaDeEntrega.Model.Entities;
using NotaDeEntrega.Model.Interfaces;
using NotaDeEntregaGenerico.Properties;
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace NotaDeEntregaGenerico.Forms
{
    public partial class frmCargaManual : Form
    {
        /// <summary>
        /// SetParams replaces this with a new instance on commit, so callers must read it after the
        /// dialog closes rather than keep the object they passed in.
        /// </summary>
        public IParamsCargaManual Params { get; set; }
        public NotaGenericaDI Dependencies { get; set; }
        /// <summary>
        /// -1 means no number was forced. Only btnForceNroRemito_Click changes it.
        /// </summary>
        public int ForceNroRemito { get; set; }

        public frmCargaManual(IParamsCargaManual Params, NotaGenericaDI Dependencies)
        {
            InitializeComponent();
            this.Params = Params;
            this.Dependencies = Dependencies;
            this.ForceNroRemito = -1;
        }

        private void SetValuesFromParams(IParamsCargaManual Params)
        {
            // Null-valued properties are skipped, so their controls keep the designer defaults.
            // Each property is tried as a text control first and falls back to a checkbox only
            // when no "txt" control exists.
            foreach (PropertyInfo p in from x in Params.GetType().GetProperties() where x.GetValue(Params, null) != null select x)
            {
                if (!TrySetTxtParam(p))
                {
                    TrySetChkParam(p);
                }
            }
        }

        private bool TrySetTxtParam(PropertyInfo p)
        {
            string ControlName = "txt" + p.Name;
            // Looks through every page and takes the first one whose Controls collection has a
            // child with that name. With no match the method returns false.
            Control c = tabPane.Pages.FirstOrDefault(x => x.Controls[ControlName] != null);
            if (c == null) return false;
            string Value = p.GetValue(Params, null).ToString();
            DateTime date;
            // Any text that DateTime.TryParse accepts and that is no number (such as "1.500") is
            // rewritten in frmMain.DateFormat(); everything else is copied as is.
            c.Controls[ControlName].Text = DateTime.TryParse(Value, out date) && !double.TryParse(Value, out _) ? date.ToString(frmMain.DateFormat()) : Value;
            return true;
        }

        private bool TrySetChkParam(PropertyInfo p)
        {
            string ControlName = "chk" + p.Name;
            Control c = (from x in tabPane.Pages where x.Controls[ControlName] != null select x).FirstOrDefault();
            if (c == null) return false;
            string Value = p.GetValue(Params, null).ToString();
            if (c.Controls[ControlName] is CheckEdit)
            {
                // If bool.TryParse fails, bValue stays false, so a value such as "1" or "yes"
                // leaves the box unchecked.
                bool bValue = false;
                bool.TryParse(Value, out bValue);
                (c.Controls[ControlName] as CheckEdit).Checked = bValue;
                return true;
            }
            // Also returns false when a control with that name exists but is not a CheckEdit.
            return false;
        }

        private void frmCargaManual_Load(object sender, EventArgs e)
        {
            SetValuesFromParams(Params);
            // Runs after SetValuesFromParams, so the saved Volatile setting overrides any Volatile
            // value in Params. For example, Params true and setting false leaves the box
            // unchecked.
            SetValuesFromSettings();
            GeneralLib.DefaultDate(txtFechaCaratula, txtFechaRemito, txtFechaEntrada);
            VerifyImgPath();
            HideUnusedParams();
            if (!frmMain.UsarIdIncrement())
            {
                btnForceNroRemito.Enabled = false;
                btnForceNroRemito.ToolTip = "Su aplicación no está configurada para utilizar esta función.";
            }
        }

        private void SetValuesFromSettings()
        {
            chkVolatile.Checked = Settings.Default.Volatile;
        }

        private void HideUnusedParams()
        {
            // Property names come from Dependencies.ParamsCargaManualImpl, not from Params. Only
            // System.Windows.Forms.TextBox controls are checked, so the DevExpress date and combo
            // editors are never disabled.
            var props = Dependencies.ParamsCargaManualImpl.GetType().GetProperties();
            foreach (var tabPage in tabPane.Pages)
            {
                foreach (var txtBox in tabPage.Controls.OfType<TextBox>())
                {
                    if (!props.Any(x => "txt" + x.Name == txtBox.Name))
                    {
                        txtBox.Enabled = false;
                        // The label is found by swapping the prefix, for example txtBultos becomes
                        // lblBultos. A text box without such a label is still disabled.
                        var lbl = tabPage.Controls.OfType<Label>().FirstOrDefault(x => x.Name == "lbl" + txtBox.Name.Substring(3));
                        if (lbl != null)
                            lbl.Visible = false;
                    }
                }
            }
        }

        private void VerifyImgPath()
        {
            // An empty or blank path skips the check. Otherwise the text is read as a URI and its
            // local path is tested, and a missing file shows an error icon beside the box.
            if (string.IsNullOrWhiteSpace(txtImgPath.Text)) return;
            if (!File.Exists(new Uri(txtImgPath.Text).LocalPath)) errorProv.SetError(txtImgPath, "No se encontró la imagen.");
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            // btnAceptar carries DialogResult.OK, so the form closes after this handler runs.
            HandleCommit();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Shift+Enter is let through, so it does not commit. Any other Enter, including
            // Ctrl+Enter, commits and sets DialogResult to OK, which closes a modal dialog.
            if (e.KeyCode == Keys.Return && e.Modifiers != Keys.Shift)
            {
                HandleCommit();
                DialogResult = DialogResult.OK;
            }
            else if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
            base.OnKeyDown(e);
        }

        private void HandleCommit()
        {
            // The logo, title and membrete are saved only when their checkboxes are ticked. The
            // PDF path and the Volatile flag are saved every time, and each Remember call saves
            // Settings on its own.
            SetParams();
            RememberLogo();
            RememberTitle();
            RememberPdfPath();
            RememberVolatile();
            RememberMembrete();
        }

        private void RememberLogo()
        {
            if (chkRecordarLogo.Checked)
            {
                Settings.Default.DefaultLogo = txtImgPath.Text;
                Settings.Default.Save();
            }
        }

        private void RememberTitle()
        {
            if (chkTituloRemito.Checked)
            {
                Settings.Default.DefaultTitle = txtTituloRemito.Text;
                Settings.Default.Save();
            }
        }

        private void RememberPdfPath()
        {
            Settings.Default.DefaultPdfPath = txtPdfDefaultPath.Text;
            Settings.Default.Save();
        }

        private void RememberVolatile()
        {
            Settings.Default.Volatile = chkVolatile.Checked;
            Settings.Default.Save();
        }

        private void RememberMembrete()
        {
            if (chkRememberMembrete.Checked)
            {
                Settings.Default.DefaultMembrete = txtMembrete.Text;
                Settings.Default.Save();
            }
        }

        private void SetParams()
        {
            // Properties with no "txt" control keep whatever MakeParamsCargaManual gave them.
            // Checkbox values are not read back here.
            Params = Dependencies.MakeParamsCargaManual();
            var props = Params.GetType().GetProperties();

            foreach (var p in props)
            {
                Control tabPage = tabPane.Pages.FirstOrDefault(x => x.Controls["txt" + p.Name] != null);
                if (tabPage != null)
                {
                    Control c = tabPage.Controls["txt" + p.Name];
                    // The control text is converted to the property type by
                    // EntitiesHandler.ChangeType, so a date shown in a DateEdit goes back as its
                    // text.
                    p.SetValue(Params, NotaDeEntrega.Lib.GeneralHelpers.EntitiesHandler.ChangeType(c.Text, p.PropertyType), null);
                }
            }
        }

        private void btnSearchLogo_Click(object sender, EventArgs e)
        {
            string SelectedImg = GeneralLib.OpenFileDialog(new string[] { ".jpg", ".png" });
            // A blank result, as from a cancelled dialog, keeps the previous path.
            txtImgPath.Text = string.IsNullOrWhiteSpace(SelectedImg) ? txtImgPath.Text : SelectedImg;
        }

        private void txtFechaRemito_EditValueChanged(object sender, EventArgs e)
        {

        }

        private void btnSearchDefaultPath_Click(object sender, EventArgs e)
        {
            Microsoft.WindowsAPICodePack.Dialogs.CommonOpenFileDialog dialog = new Microsoft.WindowsAPICodePack.Dialogs.CommonOpenFileDialog();
            // The picker starts at the Desktop and selects folders. Only an Ok result that is not
            // blank replaces the shown path.
            dialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            dialog.IsFolderPicker = true;
            if (dialog.ShowDialog() == Microsoft.WindowsAPICodePack.Dialogs.CommonFileDialogResult.Ok)
            {
                string SelectedPath = dialog.FileName;
                txtPdfDefaultPath.Text = string.IsNullOrWhiteSpace(SelectedPath) ? txtPdfDefaultPath.Text : SelectedPath;
            }
        }

        private void chkRecordarLogo_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void txtPdfDefaultPath_TextChanged(object sender, EventArgs e)
        {

        }

        private void label1_Click(object sender, EventArgs e)
        {

        }

        private void chkVolatile_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void txtMembrete_KeyDown(object sender, KeyEventArgs e)
        {

        }

        private void btnForceNroRemito_Click(object sender, EventArgs e)
        {
            // The decimal is truncated to int. The control maximum is the largest int, so the
            // cast cannot overflow.
            ForceNroRemito = (int)txtNroRemito.Value;
        }

        private void txtNroRemito_ValueChanged(object sender, EventArgs e)
        {

        }
    }
}

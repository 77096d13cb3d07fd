namespace NotaDeEntregaGenerico.Forms
{
    partial class frmCargaManual
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCargaManual));
            this.tabPane = new DevExpress.XtraBars.Navigation.TabPane();
            this.tabNavigationPage1 = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.txtCondIVACliente = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblDomicilioCliente = new System.Windows.Forms.Label();
            this.txtDomicilioCliente = new System.Windows.Forms.TextBox();
            this.lblCondIVACliente = new System.Windows.Forms.Label();
            this.txtNombreCliente = new System.Windows.Forms.TextBox();
            this.txtCuitCliente = new System.Windows.Forms.TextBox();
            this.lblCuitCliente = new System.Windows.Forms.Label();
            this.lblNombreCliente = new System.Windows.Forms.Label();
            this.tabNavigationPage2 = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.txtFechaEntrada = new DevExpress.XtraEditors.DateEdit();
            this.lblFechaEntrada = new System.Windows.Forms.Label();
            this.txtExpediente = new System.Windows.Forms.TextBox();
            this.lblExpediente = new System.Windows.Forms.Label();
            this.txtPermisoEmbarque = new System.Windows.Forms.TextBox();
            this.lblPermisoEmbarque = new System.Windows.Forms.Label();
            this.txtDNI = new System.Windows.Forms.TextBox();
            this.lblDNI = new System.Windows.Forms.Label();
            this.lblPatente = new System.Windows.Forms.Label();
            this.lblChofer = new System.Windows.Forms.Label();
            this.lblTractorChapa = new System.Windows.Forms.Label();
            this.txtPatente = new System.Windows.Forms.TextBox();
            this.lblCUITTransportista = new System.Windows.Forms.Label();
            this.txtCUITTransportista = new System.Windows.Forms.TextBox();
            this.txtChofer = new System.Windows.Forms.TextBox();
            this.txtTransportista = new System.Windows.Forms.TextBox();
            this.lblTransportista = new System.Windows.Forms.Label();
            this.txtTractorChapa = new System.Windows.Forms.TextBox();
            this.tabNavigationPage3 = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.lblReferencia = new System.Windows.Forms.Label();
            this.txtReferencia = new System.Windows.Forms.TextBox();
            this.lblNroFactura = new System.Windows.Forms.Label();
            this.txtNroFactura = new System.Windows.Forms.TextBox();
            this.lblCondicionVenta = new System.Windows.Forms.Label();
            this.txtCondicionVenta = new System.Windows.Forms.TextBox();
            this.txtDocumentoTransporte = new System.Windows.Forms.TextBox();
            this.txtFechaCaratula = new DevExpress.XtraEditors.DateEdit();
            this.txtVRef = new System.Windows.Forms.TextBox();
            this.txtNRef = new System.Windows.Forms.TextBox();
            this.txtArrSal = new System.Windows.Forms.TextBox();
            this.lblArrSal = new System.Windows.Forms.Label();
            this.lblDocumentoTransporte = new System.Windows.Forms.Label();
            this.lblVRef = new System.Windows.Forms.Label();
            this.lblNRef = new System.Windows.Forms.Label();
            this.txtDestinacion = new System.Windows.Forms.TextBox();
            this.lblFechaCaratula = new System.Windows.Forms.Label();
            this.lblDestinacion = new System.Windows.Forms.Label();
            this.txtMedioTransporte = new System.Windows.Forms.TextBox();
            this.lblMedioTransporte = new System.Windows.Forms.Label();
            this.tabNavigationPage4 = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.chkRememberMembrete = new DevExpress.XtraEditors.CheckEdit();
            this.txtMembrete = new System.Windows.Forms.TextBox();
            this.lblMembrete = new System.Windows.Forms.Label();
            this.txtNroContenedor = new System.Windows.Forms.TextBox();
            this.lblNroContenedor = new System.Windows.Forms.Label();
            this.txtTotal = new System.Windows.Forms.TextBox();
            this.lblTotal = new System.Windows.Forms.Label();
            this.txtVendedor = new System.Windows.Forms.TextBox();
            this.lblVendedor = new System.Windows.Forms.Label();
            this.txtCAINro = new System.Windows.Forms.TextBox();
            this.lblCAINro = new System.Windows.Forms.Label();
            this.txtFechaRemito = new DevExpress.XtraEditors.DateEdit();
            this.lblFechaRemito = new System.Windows.Forms.Label();
            this.txtPrecinto = new System.Windows.Forms.TextBox();
            this.txtPesoBrutoCaratula = new System.Windows.Forms.TextBox();
            this.txtDestinoFinal = new System.Windows.Forms.TextBox();
            this.txtDomicilioDeEntrega = new System.Windows.Forms.TextBox();
            this.txtContenidoBultos = new System.Windows.Forms.TextBox();
            this.lblPrecinto = new System.Windows.Forms.Label();
            this.lblPesoBrutoCaratula = new System.Windows.Forms.Label();
            this.lblDestinoFinal = new System.Windows.Forms.Label();
            this.lblDomicilioDeEntrega = new System.Windows.Forms.Label();
            this.lblContenidoBultos = new System.Windows.Forms.Label();
            this.txtBultos = new System.Windows.Forms.TextBox();
            this.lblBultos = new System.Windows.Forms.Label();
            this.tabGeneral = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.btnForceNroRemito = new DevExpress.XtraEditors.SimpleButton();
            this.txtNroRemito = new System.Windows.Forms.NumericUpDown();
            this.chkVolatile = new DevExpress.XtraEditors.CheckEdit();
            this.lblVolatile = new System.Windows.Forms.Label();
            this.txtPdfDefaultPath = new System.Windows.Forms.TextBox();
            this.btnSearchDefaultPath = new DevExpress.XtraEditors.SimpleButton();
            this.lblPdfDefaultPath = new System.Windows.Forms.Label();
            this.lblNroRemito = new System.Windows.Forms.Label();
            this.chkTituloRemito = new DevExpress.XtraEditors.CheckEdit();
            this.chkRecordarLogo = new DevExpress.XtraEditors.CheckEdit();
            this.label26 = new System.Windows.Forms.Label();
            this.txtTituloRemito = new System.Windows.Forms.TextBox();
            this.lblTituloRemito = new System.Windows.Forms.Label();
            this.btnSearchLogo = new DevExpress.XtraEditors.SimpleButton();
            this.txtImgPath = new System.Windows.Forms.TextBox();
            this.lblImgPath = new System.Windows.Forms.Label();
            this.btnCancelar = new DevExpress.XtraEditors.SimpleButton();
            this.btnAceptar = new DevExpress.XtraEditors.SimpleButton();
            this.errorProv = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.tabPane)).BeginInit();
            this.tabPane.SuspendLayout();
            this.tabNavigationPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCondIVACliente.Properties)).BeginInit();
            this.tabNavigationPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFechaEntrada.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFechaEntrada.Properties)).BeginInit();
            this.tabNavigationPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFechaCaratula.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFechaCaratula.Properties)).BeginInit();
            this.tabNavigationPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkRememberMembrete.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFechaRemito.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFechaRemito.Properties)).BeginInit();
            this.tabGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNroRemito)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkVolatile.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkTituloRemito.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRecordarLogo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProv)).BeginInit();
            this.SuspendLayout();
            // 
            // tabPane
            // 
            this.tabPane.Controls.Add(this.tabNavigationPage1);
            this.tabPane.Controls.Add(this.tabNavigationPage2);
            this.tabPane.Controls.Add(this.tabNavigationPage3);
            this.tabPane.Controls.Add(this.tabNavigationPage4);
            this.tabPane.Controls.Add(this.tabGeneral);
            this.tabPane.Location = new System.Drawing.Point(12, 12);
            this.tabPane.Name = "tabPane";
            this.tabPane.Pages.AddRange(new DevExpress.XtraBars.Navigation.NavigationPageBase[] {
            this.tabNavigationPage1,
            this.tabNavigationPage3,
            this.tabNavigationPage4,
            this.tabNavigationPage2,
            this.tabGeneral});
            this.tabPane.RegularSize = new System.Drawing.Size(574, 501);
            this.tabPane.SelectedPage = this.tabNavigationPage1;
            this.tabPane.Size = new System.Drawing.Size(574, 501);
            this.tabPane.TabIndex = 0;
            this.tabPane.Text = "Cliente";
            // 
            // tabNavigationPage1
            // 
            this.tabNavigationPage1.Caption = "Cliente";
            this.tabNavigationPage1.Controls.Add(this.txtCondIVACliente);
            this.tabNavigationPage1.Controls.Add(this.lblDomicilioCliente);
            this.tabNavigationPage1.Controls.Add(this.txtDomicilioCliente);
            this.tabNavigationPage1.Controls.Add(this.lblCondIVACliente);
            this.tabNavigationPage1.Controls.Add(this.txtNombreCliente);
            this.tabNavigationPage1.Controls.Add(this.txtCuitCliente);
            this.tabNavigationPage1.Controls.Add(this.lblCuitCliente);
            this.tabNavigationPage1.Controls.Add(this.lblNombreCliente);
            this.tabNavigationPage1.Image = ((System.Drawing.Image)(resources.GetObject("tabNavigationPage1.Image")));
            this.tabNavigationPage1.ItemShowMode = DevExpress.XtraBars.Navigation.ItemShowMode.ImageAndText;
            this.tabNavigationPage1.Name = "tabNavigationPage1";
            this.tabNavigationPage1.Properties.ShowMode = DevExpress.XtraBars.Navigation.ItemShowMode.ImageAndText;
            this.tabNavigationPage1.Size = new System.Drawing.Size(556, 437);
            // 
            // txtCondIVACliente
            // 
            this.txtCondIVACliente.EditValue = "Responsable Inscripto";
            this.txtCondIVACliente.Location = new System.Drawing.Point(166, 97);
            this.txtCondIVACliente.Name = "txtCondIVACliente";
            this.txtCondIVACliente.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtCondIVACliente.Properties.Items.AddRange(new object[] {
            "Consumidor Final",
            "Exento",
            "Exento Con Iva",
            "Monotributo",
            "Responsable Inscripto",
            "Responsable No Inscripto"});
            this.txtCondIVACliente.Properties.Sorted = true;
            this.txtCondIVACliente.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.txtCondIVACliente.Size = new System.Drawing.Size(348, 20);
            this.txtCondIVACliente.TabIndex = 56;
            // 
            // lblDomicilioCliente
            // 
            this.lblDomicilioCliente.AutoSize = true;
            this.lblDomicilioCliente.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDomicilioCliente.Location = new System.Drawing.Point(26, 134);
            this.lblDomicilioCliente.Name = "lblDomicilioCliente";
            this.lblDomicilioCliente.Size = new System.Drawing.Size(84, 18);
            this.lblDomicilioCliente.TabIndex = 55;
            this.lblDomicilioCliente.Text = "Domicilio:";
            // 
            // txtDomicilioCliente
            // 
            this.txtDomicilioCliente.Location = new System.Drawing.Point(166, 132);
            this.txtDomicilioCliente.MaxLength = 60;
            this.txtDomicilioCliente.Name = "txtDomicilioCliente";
            this.txtDomicilioCliente.Size = new System.Drawing.Size(348, 20);
            this.txtDomicilioCliente.TabIndex = 54;
            // 
            // lblCondIVACliente
            // 
            this.lblCondIVACliente.AutoSize = true;
            this.lblCondIVACliente.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCondIVACliente.Location = new System.Drawing.Point(26, 96);
            this.lblCondIVACliente.Name = "lblCondIVACliente";
            this.lblCondIVACliente.Size = new System.Drawing.Size(118, 18);
            this.lblCondIVACliente.TabIndex = 46;
            this.lblCondIVACliente.Text = "Condición IVA:";
            // 
            // txtNombreCliente
            // 
            this.txtNombreCliente.Location = new System.Drawing.Point(166, 27);
            this.txtNombreCliente.MaxLength = 60;
            this.txtNombreCliente.Name = "txtNombreCliente";
            this.txtNombreCliente.Size = new System.Drawing.Size(348, 20);
            this.txtNombreCliente.TabIndex = 0;
            // 
            // txtCuitCliente
            // 
            this.txtCuitCliente.Location = new System.Drawing.Point(166, 60);
            this.txtCuitCliente.MaxLength = 60;
            this.txtCuitCliente.Name = "txtCuitCliente";
            this.txtCuitCliente.Size = new System.Drawing.Size(348, 20);
            this.txtCuitCliente.TabIndex = 1;
            // 
            // lblCuitCliente
            // 
            this.lblCuitCliente.AutoSize = true;
            this.lblCuitCliente.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCuitCliente.Location = new System.Drawing.Point(26, 59);
            this.lblCuitCliente.Name = "lblCuitCliente";
            this.lblCuitCliente.Size = new System.Drawing.Size(51, 18);
            this.lblCuitCliente.TabIndex = 51;
            this.lblCuitCliente.Text = "CUIT:";
            // 
            // lblNombreCliente
            // 
            this.lblNombreCliente.AutoSize = true;
            this.lblNombreCliente.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNombreCliente.Location = new System.Drawing.Point(26, 29);
            this.lblNombreCliente.Name = "lblNombreCliente";
            this.lblNombreCliente.Size = new System.Drawing.Size(73, 18);
            this.lblNombreCliente.TabIndex = 47;
            this.lblNombreCliente.Text = "Nombre:";
            // 
            // tabNavigationPage2
            // 
            this.tabNavigationPage2.Caption = "Transporte";
            this.tabNavigationPage2.Controls.Add(this.txtFechaEntrada);
            this.tabNavigationPage2.Controls.Add(this.lblFechaEntrada);
            this.tabNavigationPage2.Controls.Add(this.txtExpediente);
            this.tabNavigationPage2.Controls.Add(this.lblExpediente);
            this.tabNavigationPage2.Controls.Add(this.txtPermisoEmbarque);
            this.tabNavigationPage2.Controls.Add(this.lblPermisoEmbarque);
            this.tabNavigationPage2.Controls.Add(this.txtDNI);
            this.tabNavigationPage2.Controls.Add(this.lblDNI);
            this.tabNavigationPage2.Controls.Add(this.lblPatente);
            this.tabNavigationPage2.Controls.Add(this.lblChofer);
            this.tabNavigationPage2.Controls.Add(this.lblTractorChapa);
            this.tabNavigationPage2.Controls.Add(this.txtPatente);
            this.tabNavigationPage2.Controls.Add(this.lblCUITTransportista);
            this.tabNavigationPage2.Controls.Add(this.txtCUITTransportista);
            this.tabNavigationPage2.Controls.Add(this.txtChofer);
            this.tabNavigationPage2.Controls.Add(this.txtTransportista);
            this.tabNavigationPage2.Controls.Add(this.lblTransportista);
            this.tabNavigationPage2.Controls.Add(this.txtTractorChapa);
            this.tabNavigationPage2.Image = ((System.Drawing.Image)(resources.GetObject("tabNavigationPage2.Image")));
            this.tabNavigationPage2.ItemShowMode = DevExpress.XtraBars.Navigation.ItemShowMode.ImageAndText;
            this.tabNavigationPage2.Name = "tabNavigationPage2";
            this.tabNavigationPage2.Properties.ShowMode = DevExpress.XtraBars.Navigation.ItemShowMode.ImageAndText;
            this.tabNavigationPage2.Size = new System.Drawing.Size(556, 437);
            // 
            // txtFechaEntrada
            // 
            this.txtFechaEntrada.EditValue = null;
            this.txtFechaEntrada.Location = new System.Drawing.Point(210, 281);
            this.txtFechaEntrada.Name = "txtFechaEntrada";
            this.txtFechaEntrada.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtFechaEntrada.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtFechaEntrada.Properties.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.txtFechaEntrada.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.txtFechaEntrada.Properties.EditFormat.FormatString = "dd/MM/yyyy";
            this.txtFechaEntrada.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.txtFechaEntrada.Properties.Mask.EditMask = "dd/MM/yyyy";
            this.txtFechaEntrada.Size = new System.Drawing.Size(306, 20);
            this.txtFechaEntrada.TabIndex = 79;
            // 
            // lblFechaEntrada
            // 
            this.lblFechaEntrada.AutoSize = true;
            this.lblFechaEntrada.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFechaEntrada.Location = new System.Drawing.Point(28, 281);
            this.lblFechaEntrada.Name = "lblFechaEntrada";
            this.lblFechaEntrada.Size = new System.Drawing.Size(145, 18);
            this.lblFechaEntrada.TabIndex = 80;
            this.lblFechaEntrada.Text = "Fecha de Entrada:";
            // 
            // txtExpediente
            // 
            this.txtExpediente.Location = new System.Drawing.Point(210, 251);
            this.txtExpediente.MaxLength = 60;
            this.txtExpediente.Name = "txtExpediente";
            this.txtExpediente.Size = new System.Drawing.Size(306, 20);
            this.txtExpediente.TabIndex = 51;
            // 
            // lblExpediente
            // 
            this.lblExpediente.AutoSize = true;
            this.lblExpediente.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExpediente.Location = new System.Drawing.Point(28, 253);
            this.lblExpediente.Name = "lblExpediente";
            this.lblExpediente.Size = new System.Drawing.Size(95, 18);
            this.lblExpediente.TabIndex = 50;
            this.lblExpediente.Text = "Expediente:";
            // 
            // txtPermisoEmbarque
            // 
            this.txtPermisoEmbarque.Location = new System.Drawing.Point(210, 219);
            this.txtPermisoEmbarque.MaxLength = 60;
            this.txtPermisoEmbarque.Name = "txtPermisoEmbarque";
            this.txtPermisoEmbarque.Size = new System.Drawing.Size(306, 20);
            this.txtPermisoEmbarque.TabIndex = 48;
            // 
            // lblPermisoEmbarque
            // 
            this.lblPermisoEmbarque.AutoSize = true;
            this.lblPermisoEmbarque.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPermisoEmbarque.Location = new System.Drawing.Point(28, 221);
            this.lblPermisoEmbarque.Name = "lblPermisoEmbarque";
            this.lblPermisoEmbarque.Size = new System.Drawing.Size(180, 18);
            this.lblPermisoEmbarque.TabIndex = 49;
            this.lblPermisoEmbarque.Text = "Permiso de Embarque:";
            // 
            // txtDNI
            // 
            this.txtDNI.Location = new System.Drawing.Point(210, 187);
            this.txtDNI.MaxLength = 60;
            this.txtDNI.Name = "txtDNI";
            this.txtDNI.Size = new System.Drawing.Size(306, 20);
            this.txtDNI.TabIndex = 5;
            // 
            // lblDNI
            // 
            this.lblDNI.AutoSize = true;
            this.lblDNI.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDNI.Location = new System.Drawing.Point(28, 189);
            this.lblDNI.Name = "lblDNI";
            this.lblDNI.Size = new System.Drawing.Size(41, 18);
            this.lblDNI.TabIndex = 10;
            this.lblDNI.Text = "DNI:";
            // 
            // lblPatente
            // 
            this.lblPatente.AutoSize = true;
            this.lblPatente.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPatente.Location = new System.Drawing.Point(28, 155);
            this.lblPatente.Name = "lblPatente";
            this.lblPatente.Size = new System.Drawing.Size(111, 18);
            this.lblPatente.TabIndex = 6;
            this.lblPatente.Text = "Patente semi:";
            // 
            // lblChofer
            // 
            this.lblChofer.AutoSize = true;
            this.lblChofer.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChofer.Location = new System.Drawing.Point(28, 124);
            this.lblChofer.Name = "lblChofer";
            this.lblChofer.Size = new System.Drawing.Size(126, 18);
            this.lblChofer.TabIndex = 5;
            this.lblChofer.Text = "Nombre chofer:";
            // 
            // lblTractorChapa
            // 
            this.lblTractorChapa.AutoSize = true;
            this.lblTractorChapa.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTractorChapa.Location = new System.Drawing.Point(28, 95);
            this.lblTractorChapa.Name = "lblTractorChapa";
            this.lblTractorChapa.Size = new System.Drawing.Size(121, 18);
            this.lblTractorChapa.TabIndex = 4;
            this.lblTractorChapa.Text = "Tractor Chapa:";
            // 
            // txtPatente
            // 
            this.txtPatente.Location = new System.Drawing.Point(210, 156);
            this.txtPatente.MaxLength = 60;
            this.txtPatente.Name = "txtPatente";
            this.txtPatente.Size = new System.Drawing.Size(306, 20);
            this.txtPatente.TabIndex = 4;
            // 
            // lblCUITTransportista
            // 
            this.lblCUITTransportista.AutoSize = true;
            this.lblCUITTransportista.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCUITTransportista.Location = new System.Drawing.Point(28, 64);
            this.lblCUITTransportista.Name = "lblCUITTransportista";
            this.lblCUITTransportista.Size = new System.Drawing.Size(51, 18);
            this.lblCUITTransportista.TabIndex = 3;
            this.lblCUITTransportista.Text = "CUIT:";
            // 
            // txtCUITTransportista
            // 
            this.txtCUITTransportista.Location = new System.Drawing.Point(210, 65);
            this.txtCUITTransportista.MaxLength = 60;
            this.txtCUITTransportista.Name = "txtCUITTransportista";
            this.txtCUITTransportista.Size = new System.Drawing.Size(306, 20);
            this.txtCUITTransportista.TabIndex = 1;
            // 
            // txtChofer
            // 
            this.txtChofer.Location = new System.Drawing.Point(210, 125);
            this.txtChofer.MaxLength = 60;
            this.txtChofer.Name = "txtChofer";
            this.txtChofer.Size = new System.Drawing.Size(306, 20);
            this.txtChofer.TabIndex = 3;
            // 
            // txtTransportista
            // 
            this.txtTransportista.Location = new System.Drawing.Point(210, 37);
            this.txtTransportista.MaxLength = 60;
            this.txtTransportista.Name = "txtTransportista";
            this.txtTransportista.Size = new System.Drawing.Size(306, 20);
            this.txtTransportista.TabIndex = 0;
            // 
            // lblTransportista
            // 
            this.lblTransportista.AutoSize = true;
            this.lblTransportista.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTransportista.Location = new System.Drawing.Point(28, 36);
            this.lblTransportista.Name = "lblTransportista";
            this.lblTransportista.Size = new System.Drawing.Size(113, 18);
            this.lblTransportista.TabIndex = 47;
            this.lblTransportista.Text = "Transportista:";
            // 
            // txtTractorChapa
            // 
            this.txtTractorChapa.Location = new System.Drawing.Point(210, 96);
            this.txtTractorChapa.MaxLength = 60;
            this.txtTractorChapa.Name = "txtTractorChapa";
            this.txtTractorChapa.Size = new System.Drawing.Size(306, 20);
            this.txtTractorChapa.TabIndex = 2;
            // 
            // tabNavigationPage3
            // 
            this.tabNavigationPage3.Caption = "Carpeta";
            this.tabNavigationPage3.Controls.Add(this.lblReferencia);
            this.tabNavigationPage3.Controls.Add(this.txtReferencia);
            this.tabNavigationPage3.Controls.Add(this.lblNroFactura);
            this.tabNavigationPage3.Controls.Add(this.txtNroFactura);
            this.tabNavigationPage3.Controls.Add(this.lblCondicionVenta);
            this.tabNavigationPage3.Controls.Add(this.txtCondicionVenta);
            this.tabNavigationPage3.Controls.Add(this.txtDocumentoTransporte);
            this.tabNavigationPage3.Controls.Add(this.txtFechaCaratula);
            this.tabNavigationPage3.Controls.Add(this.txtVRef);
            this.tabNavigationPage3.Controls.Add(this.txtNRef);
            this.tabNavigationPage3.Controls.Add(this.txtArrSal);
            this.tabNavigationPage3.Controls.Add(this.lblArrSal);
            this.tabNavigationPage3.Controls.Add(this.lblDocumentoTransporte);
            this.tabNavigationPage3.Controls.Add(this.lblVRef);
            this.tabNavigationPage3.Controls.Add(this.lblNRef);
            this.tabNavigationPage3.Controls.Add(this.txtDestinacion);
            this.tabNavigationPage3.Controls.Add(this.lblFechaCaratula);
            this.tabNavigationPage3.Controls.Add(this.lblDestinacion);
            this.tabNavigationPage3.Controls.Add(this.txtMedioTransporte);
            this.tabNavigationPage3.Controls.Add(this.lblMedioTransporte);
            this.tabNavigationPage3.Image = ((System.Drawing.Image)(resources.GetObject("tabNavigationPage3.Image")));
            this.tabNavigationPage3.ItemShowMode = DevExpress.XtraBars.Navigation.ItemShowMode.ImageAndText;
            this.tabNavigationPage3.Name = "tabNavigationPage3";
            this.tabNavigationPage3.Properties.ShowMode = DevExpress.XtraBars.Navigation.ItemShowMode.ImageAndText;
            this.tabNavigationPage3.Size = new System.Drawing.Size(556, 437);
            // 
            // lblReferencia
            // 
            this.lblReferencia.AutoSize = true;
            this.lblReferencia.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblReferencia.Location = new System.Drawing.Point(29, 26);
            this.lblReferencia.Name = "lblReferencia";
            this.lblReferencia.Size = new System.Drawing.Size(94, 18);
            this.lblReferencia.TabIndex = 68;
            this.lblReferencia.Text = "Referencia:";
            // 
            // txtReferencia
            // 
            this.txtReferencia.Location = new System.Drawing.Point(222, 24);
            this.txtReferencia.MaxLength = 60;
            this.txtReferencia.Name = "txtReferencia";
            this.txtReferencia.Size = new System.Drawing.Size(277, 20);
            this.txtReferencia.TabIndex = 67;
            // 
            // lblNroFactura
            // 
            this.lblNroFactura.AutoSize = true;
            this.lblNroFactura.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNroFactura.Location = new System.Drawing.Point(29, 291);
            this.lblNroFactura.Name = "lblNroFactura";
            this.lblNroFactura.Size = new System.Drawing.Size(108, 18);
            this.lblNroFactura.TabIndex = 66;
            this.lblNroFactura.Text = "Nro. Factura:";
            // 
            // txtNroFactura
            // 
            this.txtNroFactura.Location = new System.Drawing.Point(222, 289);
            this.txtNroFactura.MaxLength = 60;
            this.txtNroFactura.Name = "txtNroFactura";
            this.txtNroFactura.Size = new System.Drawing.Size(277, 20);
            this.txtNroFactura.TabIndex = 65;
            // 
            // lblCondicionVenta
            // 
            this.lblCondicionVenta.AutoSize = true;
            this.lblCondicionVenta.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCondicionVenta.Location = new System.Drawing.Point(29, 261);
            this.lblCondicionVenta.Name = "lblCondicionVenta";
            this.lblCondicionVenta.Size = new System.Drawing.Size(134, 18);
            this.lblCondicionVenta.TabIndex = 64;
            this.lblCondicionVenta.Text = "Condición venta:";
            // 
            // txtCondicionVenta
            // 
            this.txtCondicionVenta.Location = new System.Drawing.Point(222, 259);
            this.txtCondicionVenta.MaxLength = 60;
            this.txtCondicionVenta.Name = "txtCondicionVenta";
            this.txtCondicionVenta.Size = new System.Drawing.Size(277, 20);
            this.txtCondicionVenta.TabIndex = 63;
            // 
            // txtDocumentoTransporte
            // 
            this.txtDocumentoTransporte.Location = new System.Drawing.Point(222, 111);
            this.txtDocumentoTransporte.MaxLength = 60;
            this.txtDocumentoTransporte.Name = "txtDocumentoTransporte";
            this.txtDocumentoTransporte.Size = new System.Drawing.Size(277, 20);
            this.txtDocumentoTransporte.TabIndex = 2;
            // 
            // txtFechaCaratula
            // 
            this.txtFechaCaratula.EditValue = null;
            this.txtFechaCaratula.Location = new System.Drawing.Point(222, 141);
            this.txtFechaCaratula.Name = "txtFechaCaratula";
            this.txtFechaCaratula.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtFechaCaratula.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtFechaCaratula.Properties.EditFormat.FormatString = "dd/MM/yyyy";
            this.txtFechaCaratula.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.txtFechaCaratula.Properties.Mask.EditMask = "dd/MM/yyyy";
            this.txtFechaCaratula.Size = new System.Drawing.Size(277, 20);
            this.txtFechaCaratula.TabIndex = 3;
            // 
            // txtVRef
            // 
            this.txtVRef.Location = new System.Drawing.Point(222, 231);
            this.txtVRef.MaxLength = 60;
            this.txtVRef.Name = "txtVRef";
            this.txtVRef.Size = new System.Drawing.Size(277, 20);
            this.txtVRef.TabIndex = 6;
            // 
            // txtNRef
            // 
            this.txtNRef.Location = new System.Drawing.Point(222, 201);
            this.txtNRef.MaxLength = 60;
            this.txtNRef.Name = "txtNRef";
            this.txtNRef.Size = new System.Drawing.Size(277, 20);
            this.txtNRef.TabIndex = 5;
            // 
            // txtArrSal
            // 
            this.txtArrSal.Location = new System.Drawing.Point(222, 171);
            this.txtArrSal.MaxLength = 60;
            this.txtArrSal.Name = "txtArrSal";
            this.txtArrSal.Size = new System.Drawing.Size(277, 20);
            this.txtArrSal.TabIndex = 4;
            // 
            // lblArrSal
            // 
            this.lblArrSal.AutoSize = true;
            this.lblArrSal.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblArrSal.Location = new System.Drawing.Point(29, 170);
            this.lblArrSal.Name = "lblArrSal";
            this.lblArrSal.Size = new System.Drawing.Size(64, 18);
            this.lblArrSal.TabIndex = 62;
            this.lblArrSal.Text = "Arr/Sal:";
            // 
            // lblDocumentoTransporte
            // 
            this.lblDocumentoTransporte.AutoSize = true;
            this.lblDocumentoTransporte.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDocumentoTransporte.Location = new System.Drawing.Point(29, 110);
            this.lblDocumentoTransporte.Name = "lblDocumentoTransporte";
            this.lblDocumentoTransporte.Size = new System.Drawing.Size(187, 18);
            this.lblDocumentoTransporte.TabIndex = 61;
            this.lblDocumentoTransporte.Text = "Documento Transporte:";
            // 
            // lblVRef
            // 
            this.lblVRef.AutoSize = true;
            this.lblVRef.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVRef.Location = new System.Drawing.Point(29, 231);
            this.lblVRef.Name = "lblVRef";
            this.lblVRef.Size = new System.Drawing.Size(54, 18);
            this.lblVRef.TabIndex = 60;
            this.lblVRef.Text = "V/Ref.";
            // 
            // lblNRef
            // 
            this.lblNRef.AutoSize = true;
            this.lblNRef.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNRef.Location = new System.Drawing.Point(29, 200);
            this.lblNRef.Name = "lblNRef";
            this.lblNRef.Size = new System.Drawing.Size(61, 18);
            this.lblNRef.TabIndex = 59;
            this.lblNRef.Text = "N/Ref.:";
            // 
            // txtDestinacion
            // 
            this.txtDestinacion.Location = new System.Drawing.Point(222, 53);
            this.txtDestinacion.MaxLength = 60;
            this.txtDestinacion.Name = "txtDestinacion";
            this.txtDestinacion.Size = new System.Drawing.Size(277, 20);
            this.txtDestinacion.TabIndex = 0;
            // 
            // lblFechaCaratula
            // 
            this.lblFechaCaratula.AutoSize = true;
            this.lblFechaCaratula.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFechaCaratula.Location = new System.Drawing.Point(29, 140);
            this.lblFechaCaratula.Name = "lblFechaCaratula";
            this.lblFechaCaratula.Size = new System.Drawing.Size(102, 18);
            this.lblFechaCaratula.TabIndex = 57;
            this.lblFechaCaratula.Text = "Oficializado:";
            // 
            // lblDestinacion
            // 
            this.lblDestinacion.AutoSize = true;
            this.lblDestinacion.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDestinacion.Location = new System.Drawing.Point(29, 52);
            this.lblDestinacion.Name = "lblDestinacion";
            this.lblDestinacion.Size = new System.Drawing.Size(187, 18);
            this.lblDestinacion.TabIndex = 53;
            this.lblDestinacion.Text = "Número de destinación:";
            // 
            // txtMedioTransporte
            // 
            this.txtMedioTransporte.Location = new System.Drawing.Point(222, 82);
            this.txtMedioTransporte.MaxLength = 60;
            this.txtMedioTransporte.Name = "txtMedioTransporte";
            this.txtMedioTransporte.Size = new System.Drawing.Size(277, 20);
            this.txtMedioTransporte.TabIndex = 1;
            // 
            // lblMedioTransporte
            // 
            this.lblMedioTransporte.AutoSize = true;
            this.lblMedioTransporte.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMedioTransporte.Location = new System.Drawing.Point(29, 81);
            this.lblMedioTransporte.Name = "lblMedioTransporte";
            this.lblMedioTransporte.Size = new System.Drawing.Size(169, 18);
            this.lblMedioTransporte.TabIndex = 55;
            this.lblMedioTransporte.Text = "Medio de Transporte:";
            // 
            // tabNavigationPage4
            // 
            this.tabNavigationPage4.Caption = "Remito";
            this.tabNavigationPage4.Controls.Add(this.chkRememberMembrete);
            this.tabNavigationPage4.Controls.Add(this.txtMembrete);
            this.tabNavigationPage4.Controls.Add(this.lblMembrete);
            this.tabNavigationPage4.Controls.Add(this.txtNroContenedor);
            this.tabNavigationPage4.Controls.Add(this.lblNroContenedor);
            this.tabNavigationPage4.Controls.Add(this.txtTotal);
            this.tabNavigationPage4.Controls.Add(this.lblTotal);
            this.tabNavigationPage4.Controls.Add(this.txtVendedor);
            this.tabNavigationPage4.Controls.Add(this.lblVendedor);
            this.tabNavigationPage4.Controls.Add(this.txtCAINro);
            this.tabNavigationPage4.Controls.Add(this.lblCAINro);
            this.tabNavigationPage4.Controls.Add(this.txtFechaRemito);
            this.tabNavigationPage4.Controls.Add(this.lblFechaRemito);
            this.tabNavigationPage4.Controls.Add(this.txtPrecinto);
            this.tabNavigationPage4.Controls.Add(this.txtPesoBrutoCaratula);
            this.tabNavigationPage4.Controls.Add(this.txtDestinoFinal);
            this.tabNavigationPage4.Controls.Add(this.txtDomicilioDeEntrega);
            this.tabNavigationPage4.Controls.Add(this.txtContenidoBultos);
            this.tabNavigationPage4.Controls.Add(this.lblPrecinto);
            this.tabNavigationPage4.Controls.Add(this.lblPesoBrutoCaratula);
            this.tabNavigationPage4.Controls.Add(this.lblDestinoFinal);
            this.tabNavigationPage4.Controls.Add(this.lblDomicilioDeEntrega);
            this.tabNavigationPage4.Controls.Add(this.lblContenidoBultos);
            this.tabNavigationPage4.Controls.Add(this.txtBultos);
            this.tabNavigationPage4.Controls.Add(this.lblBultos);
            this.tabNavigationPage4.Image = ((System.Drawing.Image)(resources.GetObject("tabNavigationPage4.Image")));
            this.tabNavigationPage4.ItemShowMode = DevExpress.XtraBars.Navigation.ItemShowMode.ImageAndText;
            this.tabNavigationPage4.Name = "tabNavigationPage4";
            this.tabNavigationPage4.Properties.ShowMode = DevExpress.XtraBars.Navigation.ItemShowMode.ImageAndText;
            this.tabNavigationPage4.Size = new System.Drawing.Size(556, 437);
            // 
            // chkRememberMembrete
            // 
            this.chkRememberMembrete.Location = new System.Drawing.Point(220, 411);
            this.chkRememberMembrete.Name = "chkRememberMembrete";
            this.chkRememberMembrete.Properties.Caption = "Recordar membrete";
            this.chkRememberMembrete.Size = new System.Drawing.Size(123, 19);
            this.chkRememberMembrete.TabIndex = 89;
            // 
            // txtMembrete
            // 
            this.txtMembrete.Location = new System.Drawing.Point(220, 339);
            this.txtMembrete.MaxLength = 300;
            this.txtMembrete.Multiline = true;
            this.txtMembrete.Name = "txtMembrete";
            this.txtMembrete.Size = new System.Drawing.Size(275, 66);
            this.txtMembrete.TabIndex = 88;
            this.txtMembrete.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMembrete_KeyDown);
            // 
            // lblMembrete
            // 
            this.lblMembrete.AutoSize = true;
            this.lblMembrete.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMembrete.Location = new System.Drawing.Point(20, 340);
            this.lblMembrete.Name = "lblMembrete";
            this.lblMembrete.Size = new System.Drawing.Size(88, 18);
            this.lblMembrete.TabIndex = 87;
            this.lblMembrete.Text = "Membrete:";
            // 
            // txtNroContenedor
            // 
            this.txtNroContenedor.Location = new System.Drawing.Point(220, 169);
            this.txtNroContenedor.MaxLength = 60;
            this.txtNroContenedor.Name = "txtNroContenedor";
            this.txtNroContenedor.Size = new System.Drawing.Size(275, 20);
            this.txtNroContenedor.TabIndex = 85;
            // 
            // lblNroContenedor
            // 
            this.lblNroContenedor.AutoSize = true;
            this.lblNroContenedor.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNroContenedor.Location = new System.Drawing.Point(20, 168);
            this.lblNroContenedor.Name = "lblNroContenedor";
            this.lblNroContenedor.Size = new System.Drawing.Size(139, 18);
            this.lblNroContenedor.TabIndex = 86;
            this.lblNroContenedor.Text = "Nro. Contenedor:";
            // 
            // txtTotal
            // 
            this.txtTotal.Location = new System.Drawing.Point(220, 311);
            this.txtTotal.MaxLength = 60;
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.Size = new System.Drawing.Size(275, 20);
            this.txtTotal.TabIndex = 84;
            // 
            // lblTotal
            // 
            this.lblTotal.AutoSize = true;
            this.lblTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotal.Location = new System.Drawing.Point(20, 312);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(51, 18);
            this.lblTotal.TabIndex = 83;
            this.lblTotal.Text = "Total:";
            // 
            // txtVendedor
            // 
            this.txtVendedor.Location = new System.Drawing.Point(220, 284);
            this.txtVendedor.MaxLength = 60;
            this.txtVendedor.Name = "txtVendedor";
            this.txtVendedor.Size = new System.Drawing.Size(275, 20);
            this.txtVendedor.TabIndex = 82;
            // 
            // lblVendedor
            // 
            this.lblVendedor.AutoSize = true;
            this.lblVendedor.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVendedor.Location = new System.Drawing.Point(20, 285);
            this.lblVendedor.Name = "lblVendedor";
            this.lblVendedor.Size = new System.Drawing.Size(174, 18);
            this.lblVendedor.TabIndex = 81;
            this.lblVendedor.Text = "Comprador/Vendedor:";
            // 
            // txtCAINro
            // 
            this.txtCAINro.Location = new System.Drawing.Point(220, 256);
            this.txtCAINro.MaxLength = 60;
            this.txtCAINro.Name = "txtCAINro";
            this.txtCAINro.Size = new System.Drawing.Size(275, 20);
            this.txtCAINro.TabIndex = 80;
            // 
            // lblCAINro
            // 
            this.lblCAINro.AutoSize = true;
            this.lblCAINro.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCAINro.Location = new System.Drawing.Point(20, 256);
            this.lblCAINro.Name = "lblCAINro";
            this.lblCAINro.Size = new System.Drawing.Size(82, 18);
            this.lblCAINro.TabIndex = 79;
            this.lblCAINro.Text = "C.A.I. Nº: ";
            // 
            // txtFechaRemito
            // 
            this.txtFechaRemito.EditValue = null;
            this.txtFechaRemito.Location = new System.Drawing.Point(220, 227);
            this.txtFechaRemito.Name = "txtFechaRemito";
            this.txtFechaRemito.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtFechaRemito.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtFechaRemito.Properties.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.txtFechaRemito.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.txtFechaRemito.Properties.EditFormat.FormatString = "dd/MM/yyyy";
            this.txtFechaRemito.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.txtFechaRemito.Properties.Mask.EditMask = "dd/MM/yyyy";
            this.txtFechaRemito.Size = new System.Drawing.Size(276, 20);
            this.txtFechaRemito.TabIndex = 77;
            this.txtFechaRemito.EditValueChanged += new System.EventHandler(this.txtFechaRemito_EditValueChanged);
            // 
            // lblFechaRemito
            // 
            this.lblFechaRemito.AutoSize = true;
            this.lblFechaRemito.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFechaRemito.Location = new System.Drawing.Point(20, 227);
            this.lblFechaRemito.Name = "lblFechaRemito";
            this.lblFechaRemito.Size = new System.Drawing.Size(145, 18);
            this.lblFechaRemito.TabIndex = 78;
            this.lblFechaRemito.Text = "Fecha del Remito:";
            // 
            // txtPrecinto
            // 
            this.txtPrecinto.Location = new System.Drawing.Point(220, 196);
            this.txtPrecinto.MaxLength = 60;
            this.txtPrecinto.Name = "txtPrecinto";
            this.txtPrecinto.Size = new System.Drawing.Size(275, 20);
            this.txtPrecinto.TabIndex = 5;
            // 
            // txtPesoBrutoCaratula
            // 
            this.txtPesoBrutoCaratula.Location = new System.Drawing.Point(220, 142);
            this.txtPesoBrutoCaratula.MaxLength = 60;
            this.txtPesoBrutoCaratula.Name = "txtPesoBrutoCaratula";
            this.txtPesoBrutoCaratula.Size = new System.Drawing.Size(275, 20);
            this.txtPesoBrutoCaratula.TabIndex = 4;
            // 
            // txtDestinoFinal
            // 
            this.txtDestinoFinal.Location = new System.Drawing.Point(220, 112);
            this.txtDestinoFinal.MaxLength = 60;
            this.txtDestinoFinal.Name = "txtDestinoFinal";
            this.txtDestinoFinal.Size = new System.Drawing.Size(275, 20);
            this.txtDestinoFinal.TabIndex = 3;
            // 
            // txtDomicilioDeEntrega
            // 
            this.txtDomicilioDeEntrega.Location = new System.Drawing.Point(220, 83);
            this.txtDomicilioDeEntrega.MaxLength = 60;
            this.txtDomicilioDeEntrega.Name = "txtDomicilioDeEntrega";
            this.txtDomicilioDeEntrega.Size = new System.Drawing.Size(275, 20);
            this.txtDomicilioDeEntrega.TabIndex = 2;
            // 
            // txtContenidoBultos
            // 
            this.txtContenidoBultos.Location = new System.Drawing.Point(220, 53);
            this.txtContenidoBultos.MaxLength = 60;
            this.txtContenidoBultos.Name = "txtContenidoBultos";
            this.txtContenidoBultos.Size = new System.Drawing.Size(275, 20);
            this.txtContenidoBultos.TabIndex = 1;
            // 
            // lblPrecinto
            // 
            this.lblPrecinto.AutoSize = true;
            this.lblPrecinto.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPrecinto.Location = new System.Drawing.Point(20, 195);
            this.lblPrecinto.Name = "lblPrecinto";
            this.lblPrecinto.Size = new System.Drawing.Size(136, 18);
            this.lblPrecinto.TabIndex = 76;
            this.lblPrecinto.Text = "Precinto Aduana:";
            // 
            // lblPesoBrutoCaratula
            // 
            this.lblPesoBrutoCaratula.AutoSize = true;
            this.lblPesoBrutoCaratula.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPesoBrutoCaratula.Location = new System.Drawing.Point(20, 141);
            this.lblPesoBrutoCaratula.Name = "lblPesoBrutoCaratula";
            this.lblPesoBrutoCaratula.Size = new System.Drawing.Size(93, 18);
            this.lblPesoBrutoCaratula.TabIndex = 75;
            this.lblPesoBrutoCaratula.Text = "Kg. Brutos:";
            // 
            // lblDestinoFinal
            // 
            this.lblDestinoFinal.AutoSize = true;
            this.lblDestinoFinal.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDestinoFinal.Location = new System.Drawing.Point(20, 111);
            this.lblDestinoFinal.Name = "lblDestinoFinal";
            this.lblDestinoFinal.Size = new System.Drawing.Size(107, 18);
            this.lblDestinoFinal.TabIndex = 74;
            this.lblDestinoFinal.Text = "Destino final:";
            // 
            // lblDomicilioDeEntrega
            // 
            this.lblDomicilioDeEntrega.AutoSize = true;
            this.lblDomicilioDeEntrega.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDomicilioDeEntrega.Location = new System.Drawing.Point(20, 82);
            this.lblDomicilioDeEntrega.Name = "lblDomicilioDeEntrega";
            this.lblDomicilioDeEntrega.Size = new System.Drawing.Size(168, 18);
            this.lblDomicilioDeEntrega.TabIndex = 73;
            this.lblDomicilioDeEntrega.Text = "Domicilio de entrega:";
            // 
            // lblContenidoBultos
            // 
            this.lblContenidoBultos.AutoSize = true;
            this.lblContenidoBultos.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblContenidoBultos.Location = new System.Drawing.Point(20, 52);
            this.lblContenidoBultos.Name = "lblContenidoBultos";
            this.lblContenidoBultos.Size = new System.Drawing.Size(192, 18);
            this.lblContenidoBultos.TabIndex = 72;
            this.lblContenidoBultos.Text = "Contenido de los bultos:";
            // 
            // txtBultos
            // 
            this.txtBultos.Location = new System.Drawing.Point(220, 23);
            this.txtBultos.MaxLength = 60;
            this.txtBultos.Name = "txtBultos";
            this.txtBultos.Size = new System.Drawing.Size(275, 20);
            this.txtBultos.TabIndex = 0;
            // 
            // lblBultos
            // 
            this.lblBultos.AutoSize = true;
            this.lblBultos.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBultos.Location = new System.Drawing.Point(20, 23);
            this.lblBultos.Name = "lblBultos";
            this.lblBultos.Size = new System.Drawing.Size(61, 18);
            this.lblBultos.TabIndex = 70;
            this.lblBultos.Text = "Bultos:";
            // 
            // tabGeneral
            // 
            this.tabGeneral.Caption = "Otros";
            this.tabGeneral.Controls.Add(this.btnForceNroRemito);
            this.tabGeneral.Controls.Add(this.txtNroRemito);
            this.tabGeneral.Controls.Add(this.chkVolatile);
            this.tabGeneral.Controls.Add(this.lblVolatile);
            this.tabGeneral.Controls.Add(this.txtPdfDefaultPath);
            this.tabGeneral.Controls.Add(this.btnSearchDefaultPath);
            this.tabGeneral.Controls.Add(this.lblPdfDefaultPath);
            this.tabGeneral.Controls.Add(this.lblNroRemito);
            this.tabGeneral.Controls.Add(this.chkTituloRemito);
            this.tabGeneral.Controls.Add(this.chkRecordarLogo);
            this.tabGeneral.Controls.Add(this.label26);
            this.tabGeneral.Controls.Add(this.txtTituloRemito);
            this.tabGeneral.Controls.Add(this.lblTituloRemito);
            this.tabGeneral.Controls.Add(this.btnSearchLogo);
            this.tabGeneral.Controls.Add(this.txtImgPath);
            this.tabGeneral.Controls.Add(this.lblImgPath);
            this.tabGeneral.Image = ((System.Drawing.Image)(resources.GetObject("tabGeneral.Image")));
            this.tabGeneral.ItemShowMode = DevExpress.XtraBars.Navigation.ItemShowMode.ImageAndText;
            this.tabGeneral.Name = "tabGeneral";
            this.tabGeneral.PageText = "";
            this.tabGeneral.Properties.ShowMode = DevExpress.XtraBars.Navigation.ItemShowMode.ImageAndText;
            this.tabGeneral.Size = new System.Drawing.Size(556, 437);
            // 
            // btnForceNroRemito
            // 
            this.btnForceNroRemito.Image = ((System.Drawing.Image)(resources.GetObject("btnForceNroRemito.Image")));
            this.btnForceNroRemito.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnForceNroRemito.Location = new System.Drawing.Point(422, 139);
            this.btnForceNroRemito.Name = "btnForceNroRemito";
            this.btnForceNroRemito.Size = new System.Drawing.Size(42, 23);
            this.btnForceNroRemito.TabIndex = 71;
            this.btnForceNroRemito.ToolTip = "Usar este número como último número de remito global. El sistema va a empezar a incrementar desde ese número.";
            this.btnForceNroRemito.Click += new System.EventHandler(this.btnForceNroRemito_Click);
            // 
            // txtNroRemito
            // 
            this.txtNroRemito.Location = new System.Drawing.Point(163, 139);
            this.txtNroRemito.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.txtNroRemito.Name = "txtNroRemito";
            this.txtNroRemito.Size = new System.Drawing.Size(253, 20);
            this.txtNroRemito.TabIndex = 70;
            this.txtNroRemito.ValueChanged += new System.EventHandler(this.txtNroRemito_ValueChanged);
            // 
            // chkVolatile
            // 
            this.chkVolatile.Location = new System.Drawing.Point(484, 349);
            this.chkVolatile.Name = "chkVolatile";
            this.chkVolatile.Properties.Caption = "";
            this.chkVolatile.Size = new System.Drawing.Size(22, 19);
            this.chkVolatile.TabIndex = 69;
            this.chkVolatile.CheckedChanged += new System.EventHandler(this.chkVolatile_CheckedChanged);
            // 
            // lblVolatile
            // 
            this.lblVolatile.AutoSize = true;
            this.lblVolatile.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVolatile.Location = new System.Drawing.Point(285, 348);
            this.lblVolatile.Name = "lblVolatile";
            this.lblVolatile.Size = new System.Drawing.Size(197, 18);
            this.lblVolatile.TabIndex = 68;
            this.lblVolatile.Text = "Volátil (requiere reinicio):";
            this.lblVolatile.Click += new System.EventHandler(this.label1_Click);
            // 
            // txtPdfDefaultPath
            // 
            this.txtPdfDefaultPath.Location = new System.Drawing.Point(163, 174);
            this.txtPdfDefaultPath.MaxLength = 60;
            this.txtPdfDefaultPath.Name = "txtPdfDefaultPath";
            this.txtPdfDefaultPath.ReadOnly = true;
            this.txtPdfDefaultPath.Size = new System.Drawing.Size(253, 20);
            this.txtPdfDefaultPath.TabIndex = 67;
            this.txtPdfDefaultPath.TextChanged += new System.EventHandler(this.txtPdfDefaultPath_TextChanged);
            // 
            // btnSearchDefaultPath
            // 
            this.btnSearchDefaultPath.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btnSearchDefaultPath.Appearance.Options.UseFont = true;
            this.btnSearchDefaultPath.Location = new System.Drawing.Point(422, 173);
            this.btnSearchDefaultPath.Name = "btnSearchDefaultPath";
            this.btnSearchDefaultPath.Size = new System.Drawing.Size(42, 23);
            this.btnSearchDefaultPath.TabIndex = 66;
            this.btnSearchDefaultPath.Text = "...";
            this.btnSearchDefaultPath.Click += new System.EventHandler(this.btnSearchDefaultPath_Click);
            // 
            // lblPdfDefaultPath
            // 
            this.lblPdfDefaultPath.AutoSize = true;
            this.lblPdfDefaultPath.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPdfDefaultPath.Location = new System.Drawing.Point(18, 176);
            this.lblPdfDefaultPath.Name = "lblPdfDefaultPath";
            this.lblPdfDefaultPath.Size = new System.Drawing.Size(139, 18);
            this.lblPdfDefaultPath.TabIndex = 64;
            this.lblPdfDefaultPath.Text = "Ruta por defecto:";
            // 
            // lblNroRemito
            // 
            this.lblNroRemito.AutoSize = true;
            this.lblNroRemito.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNroRemito.Location = new System.Drawing.Point(18, 137);
            this.lblNroRemito.Name = "lblNroRemito";
            this.lblNroRemito.Size = new System.Drawing.Size(128, 18);
            this.lblNroRemito.TabIndex = 62;
            this.lblNroRemito.Text = "Nro. de Remito:";
            // 
            // chkTituloRemito
            // 
            this.chkTituloRemito.EditValue = true;
            this.chkTituloRemito.Location = new System.Drawing.Point(494, 99);
            this.chkTituloRemito.Name = "chkTituloRemito";
            this.chkTituloRemito.Properties.Caption = "";
            this.chkTituloRemito.Size = new System.Drawing.Size(22, 19);
            this.chkTituloRemito.TabIndex = 61;
            // 
            // chkRecordarLogo
            // 
            this.chkRecordarLogo.EditValue = true;
            this.chkRecordarLogo.Location = new System.Drawing.Point(494, 58);
            this.chkRecordarLogo.Name = "chkRecordarLogo";
            this.chkRecordarLogo.Properties.Caption = "";
            this.chkRecordarLogo.Size = new System.Drawing.Size(22, 19);
            this.chkRecordarLogo.TabIndex = 60;
            this.chkRecordarLogo.CheckedChanged += new System.EventHandler(this.chkRecordarLogo_CheckedChanged);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label26.Location = new System.Drawing.Point(466, 37);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(78, 18);
            this.label26.TabIndex = 59;
            this.label26.Text = "Recordar";
            // 
            // txtTituloRemito
            // 
            this.txtTituloRemito.Location = new System.Drawing.Point(163, 99);
            this.txtTituloRemito.MaxLength = 60;
            this.txtTituloRemito.Name = "txtTituloRemito";
            this.txtTituloRemito.Size = new System.Drawing.Size(301, 20);
            this.txtTituloRemito.TabIndex = 58;
            // 
            // lblTituloRemito
            // 
            this.lblTituloRemito.AutoSize = true;
            this.lblTituloRemito.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTituloRemito.Location = new System.Drawing.Point(18, 98);
            this.lblTituloRemito.Name = "lblTituloRemito";
            this.lblTituloRemito.Size = new System.Drawing.Size(115, 18);
            this.lblTituloRemito.TabIndex = 57;
            this.lblTituloRemito.Text = "Título general:";
            // 
            // btnSearchLogo
            // 
            this.btnSearchLogo.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btnSearchLogo.Appearance.Options.UseFont = true;
            this.btnSearchLogo.Location = new System.Drawing.Point(422, 57);
            this.btnSearchLogo.Name = "btnSearchLogo";
            this.btnSearchLogo.Size = new System.Drawing.Size(42, 23);
            this.btnSearchLogo.TabIndex = 56;
            this.btnSearchLogo.Text = "...";
            this.btnSearchLogo.Click += new System.EventHandler(this.btnSearchLogo_Click);
            // 
            // txtImgPath
            // 
            this.txtImgPath.Location = new System.Drawing.Point(163, 57);
            this.txtImgPath.MaxLength = 60;
            this.txtImgPath.Name = "txtImgPath";
            this.txtImgPath.ReadOnly = true;
            this.txtImgPath.Size = new System.Drawing.Size(253, 20);
            this.txtImgPath.TabIndex = 55;
            // 
            // lblImgPath
            // 
            this.lblImgPath.AutoSize = true;
            this.lblImgPath.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblImgPath.Location = new System.Drawing.Point(18, 61);
            this.lblImgPath.Name = "lblImgPath";
            this.lblImgPath.Size = new System.Drawing.Size(51, 18);
            this.lblImgPath.TabIndex = 54;
            this.lblImgPath.Text = "Logo:";
            // 
            // btnCancelar
            // 
            this.btnCancelar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancelar.Image = ((System.Drawing.Image)(resources.GetObject("btnCancelar.Image")));
            this.btnCancelar.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnCancelar.Location = new System.Drawing.Point(595, 92);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(44, 75);
            this.btnCancelar.TabIndex = 4;
            // 
            // btnAceptar
            // 
            this.btnAceptar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAceptar.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnAceptar.Image = ((System.Drawing.Image)(resources.GetObject("btnAceptar.Image")));
            this.btnAceptar.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnAceptar.Location = new System.Drawing.Point(595, 12);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new System.Drawing.Size(44, 74);
            this.btnAceptar.TabIndex = 3;
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            // 
            // errorProv
            // 
            this.errorProv.ContainerControl = this;
            this.errorProv.Icon = ((System.Drawing.Icon)(resources.GetObject("errorProv.Icon")));
            // 
            // frmCargaManual
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(651, 525);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.btnAceptar);
            this.Controls.Add(this.tabPane);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "frmCargaManual";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Carga Manual";
            this.Load += new System.EventHandler(this.frmCargaManual_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tabPane)).EndInit();
            this.tabPane.ResumeLayout(false);
            this.tabNavigationPage1.ResumeLayout(false);
            this.tabNavigationPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCondIVACliente.Properties)).EndInit();
            this.tabNavigationPage2.ResumeLayout(false);
            this.tabNavigationPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFechaEntrada.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFechaEntrada.Properties)).EndInit();
            this.tabNavigationPage3.ResumeLayout(false);
            this.tabNavigationPage3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFechaCaratula.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFechaCaratula.Properties)).EndInit();
            this.tabNavigationPage4.ResumeLayout(false);
            this.tabNavigationPage4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkRememberMembrete.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFechaRemito.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFechaRemito.Properties)).EndInit();
            this.tabGeneral.ResumeLayout(false);
            this.tabGeneral.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNroRemito)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkVolatile.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkTituloRemito.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRecordarLogo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProv)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraBars.Navigation.TabPane tabPane;
        private DevExpress.XtraBars.Navigation.TabNavigationPage tabNavigationPage1;
        private System.Windows.Forms.Label lblCondIVACliente;
        private System.Windows.Forms.TextBox txtNombreCliente;
        private System.Windows.Forms.TextBox txtCuitCliente;
        private System.Windows.Forms.Label lblCuitCliente;
        private System.Windows.Forms.Label lblNombreCliente;
        private DevExpress.XtraBars.Navigation.TabNavigationPage tabNavigationPage2;
        private System.Windows.Forms.TextBox txtDNI;
        private System.Windows.Forms.Label lblDNI;
        private System.Windows.Forms.Label lblPatente;
        private System.Windows.Forms.Label lblChofer;
        private System.Windows.Forms.Label lblTractorChapa;
        private System.Windows.Forms.TextBox txtPatente;
        private System.Windows.Forms.Label lblCUITTransportista;
        private System.Windows.Forms.TextBox txtCUITTransportista;
        private System.Windows.Forms.TextBox txtChofer;
        private System.Windows.Forms.TextBox txtTransportista;
        private System.Windows.Forms.Label lblTransportista;
        private System.Windows.Forms.TextBox txtTractorChapa;
        private DevExpress.XtraBars.Navigation.TabNavigationPage tabNavigationPage3;
        private DevExpress.XtraEditors.DateEdit txtFechaCaratula;
        private System.Windows.Forms.TextBox txtVRef;
        private System.Windows.Forms.TextBox txtNRef;
        private System.Windows.Forms.TextBox txtArrSal;
        private System.Windows.Forms.Label lblArrSal;
        private System.Windows.Forms.Label lblDocumentoTransporte;
        private System.Windows.Forms.Label lblVRef;
        private System.Windows.Forms.Label lblNRef;
        private System.Windows.Forms.TextBox txtDestinacion;
        private System.Windows.Forms.Label lblFechaCaratula;
        private System.Windows.Forms.Label lblDestinacion;
        private System.Windows.Forms.TextBox txtMedioTransporte;
        private System.Windows.Forms.Label lblMedioTransporte;
        private DevExpress.XtraBars.Navigation.TabNavigationPage tabNavigationPage4;
        private System.Windows.Forms.Label lblBultos;
        private DevExpress.XtraEditors.SimpleButton btnCancelar;
        private DevExpress.XtraEditors.SimpleButton btnAceptar;
        private System.Windows.Forms.TextBox txtPrecinto;
        private System.Windows.Forms.TextBox txtPesoBrutoCaratula;
        private System.Windows.Forms.TextBox txtDestinoFinal;
        private System.Windows.Forms.TextBox txtDomicilioDeEntrega;
        private System.Windows.Forms.TextBox txtContenidoBultos;
        private System.Windows.Forms.Label lblPrecinto;
        private System.Windows.Forms.Label lblPesoBrutoCaratula;
        private System.Windows.Forms.Label lblDestinoFinal;
        private System.Windows.Forms.Label lblDomicilioDeEntrega;
        private System.Windows.Forms.Label lblContenidoBultos;
        private System.Windows.Forms.TextBox txtBultos;
        private System.Windows.Forms.TextBox txtDocumentoTransporte;
        private DevExpress.XtraEditors.DateEdit txtFechaRemito;
        private System.Windows.Forms.Label lblFechaRemito;
        private System.Windows.Forms.TextBox txtCAINro;
        private System.Windows.Forms.Label lblCAINro;
        private DevExpress.XtraBars.Navigation.TabNavigationPage tabGeneral;
        private System.Windows.Forms.TextBox txtTituloRemito;
        private System.Windows.Forms.Label lblTituloRemito;
        private DevExpress.XtraEditors.SimpleButton btnSearchLogo;
        private System.Windows.Forms.TextBox txtImgPath;
        private System.Windows.Forms.Label lblImgPath;
        private DevExpress.XtraEditors.CheckEdit chkTituloRemito;
        private DevExpress.XtraEditors.CheckEdit chkRecordarLogo;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.ErrorProvider errorProv;
        private System.Windows.Forms.TextBox txtVendedor;
        private System.Windows.Forms.Label lblVendedor;
        private System.Windows.Forms.TextBox txtTotal;
        private System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.Label lblDomicilioCliente;
        private System.Windows.Forms.TextBox txtDomicilioCliente;
        private System.Windows.Forms.Label lblCondicionVenta;
        private System.Windows.Forms.TextBox txtCondicionVenta;
        private System.Windows.Forms.Label lblNroRemito;
        private System.Windows.Forms.TextBox txtNroContenedor;
        private System.Windows.Forms.Label lblNroContenedor;
        private System.Windows.Forms.TextBox txtPermisoEmbarque;
        private System.Windows.Forms.Label lblPermisoEmbarque;
        private System.Windows.Forms.TextBox txtExpediente;
        private System.Windows.Forms.Label lblExpediente;
        private System.Windows.Forms.Label lblNroFactura;
        private System.Windows.Forms.TextBox txtNroFactura;
        private DevExpress.XtraEditors.DateEdit txtFechaEntrada;
        private System.Windows.Forms.Label lblFechaEntrada;
        private System.Windows.Forms.Label lblReferencia;
        private System.Windows.Forms.TextBox txtReferencia;
        private DevExpress.XtraEditors.ComboBoxEdit txtCondIVACliente;
        private System.Windows.Forms.TextBox txtPdfDefaultPath;
        private DevExpress.XtraEditors.SimpleButton btnSearchDefaultPath;
        private System.Windows.Forms.Label lblPdfDefaultPath;
        private DevExpress.XtraEditors.CheckEdit chkVolatile;
        private System.Windows.Forms.Label lblVolatile;
        private System.Windows.Forms.TextBox txtMembrete;
        private System.Windows.Forms.Label lblMembrete;
        private System.Windows.Forms.NumericUpDown txtNroRemito;
        private DevExpress.XtraEditors.SimpleButton btnForceNroRemito;
        private DevExpress.XtraEditors.CheckEdit chkRememberMembrete;
    }
}

namespace CarWash
{
    partial class FormConfiguracion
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormConfiguracion));
            this.uxAbajoPanel = new System.Windows.Forms.Panel();
            this.uxCancelar = new System.Windows.Forms.Button();
            this.uxAceptar = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.uxLabelIva = new System.Windows.Forms.Label();
            this.uxLabelPorcentaje = new System.Windows.Forms.Label();
            this.uxButtonSeleccionar = new System.Windows.Forms.Button();
            this.uxOpenFileDialogBuscarImagen = new System.Windows.Forms.OpenFileDialog();
            this.uxPictureBoxPreview = new System.Windows.Forms.PictureBox();
            this.uxLabelvista = new System.Windows.Forms.Label();
            this.uxLabelLeyenda = new System.Windows.Forms.Label();
            this.uxLabelCodigoCajonDinero = new System.Windows.Forms.Label();
            this.uxLinkLabelCodigosCajonDinero = new System.Windows.Forms.LinkLabel();
            this.uxLabelTamanoLetraTicket = new System.Windows.Forms.Label();
            this.uxLabelUnidadTamano = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.uxTextEmail = new System.Windows.Forms.TextBox();
            this.uxLabelDireccionCorreo = new System.Windows.Forms.Label();
            this.uxButtonEnviarCorreoDePrueba = new System.Windows.Forms.Button();
            this.enableSSl = new System.Windows.Forms.CheckBox();
            this.uxSmtpPassword = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.uxSmtpUserName = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.uxSmtpPort = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.uxSmtpServer = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.uxRestaurarLogo = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.uxComboBoxMonederoTipoPago = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.uxLabelSucursal = new System.Windows.Forms.Label();
            this.uxComboBoxAperturaTipoPago = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.uxComboBoxSucursal = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.uxNUDIntervalo = new System.Windows.Forms.NumericUpDown();
            this.uxNUDSucursalId = new System.Windows.Forms.NumericUpDown();
            this.uxDTPUltimaActualizacion = new System.Windows.Forms.DateTimePicker();
            this.uxCheckBoxHabilitarAuditoriaTunel = new System.Windows.Forms.CheckBox();
            this.uxNoLogoTicket = new System.Windows.Forms.CheckBox();
            this.uxReimpresionRequiereAutorizacion = new System.Windows.Forms.CheckBox();
            this.uxComboBoxTamanoLetraTicket = new System.Windows.Forms.ComboBox();
            this.uxTextBoxCodigoCajon = new System.Windows.Forms.TextBox();
            this.uxTextBoxIva = new System.Windows.Forms.TextBox();
            this.uxCajonDinero = new System.Windows.Forms.CheckBox();
            this.uxImpresoras = new System.Windows.Forms.ComboBox();
            this.uxPieTicket = new System.Windows.Forms.TextBox();
            this.uxEncabezadoTicket = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.uxAbajoPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxPictureBoxPreview)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxNUDIntervalo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxNUDSucursalId)).BeginInit();
            this.SuspendLayout();
            // 
            // uxAbajoPanel
            // 
            this.uxAbajoPanel.Controls.Add(this.uxCancelar);
            this.uxAbajoPanel.Controls.Add(this.uxAceptar);
            resources.ApplyResources(this.uxAbajoPanel, "uxAbajoPanel");
            this.uxAbajoPanel.Name = "uxAbajoPanel";
            // 
            // uxCancelar
            // 
            this.uxCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.uxCancelar, "uxCancelar");
            this.uxCancelar.Name = "uxCancelar";
            this.uxCancelar.UseVisualStyleBackColor = true;
            this.uxCancelar.Click += new System.EventHandler(this.uxCancelar_Click);
            // 
            // uxAceptar
            // 
            this.uxAceptar.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.uxAceptar, "uxAceptar");
            this.uxAceptar.Name = "uxAceptar";
            this.uxAceptar.UseVisualStyleBackColor = true;
            this.uxAceptar.Click += new System.EventHandler(this.uxAceptar_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // uxLabelIva
            // 
            resources.ApplyResources(this.uxLabelIva, "uxLabelIva");
            this.uxLabelIva.Name = "uxLabelIva";
            // 
            // uxLabelPorcentaje
            // 
            resources.ApplyResources(this.uxLabelPorcentaje, "uxLabelPorcentaje");
            this.uxLabelPorcentaje.Name = "uxLabelPorcentaje";
            // 
            // uxButtonSeleccionar
            // 
            resources.ApplyResources(this.uxButtonSeleccionar, "uxButtonSeleccionar");
            this.uxButtonSeleccionar.Name = "uxButtonSeleccionar";
            this.uxButtonSeleccionar.UseVisualStyleBackColor = true;
            this.uxButtonSeleccionar.Click += new System.EventHandler(this.uxButtonSeleccionar_Click);
            // 
            // uxOpenFileDialogBuscarImagen
            // 
            this.uxOpenFileDialogBuscarImagen.FileName = "uxOpenFileDialogBuscarImagen";
            this.uxOpenFileDialogBuscarImagen.Tag = "";
            // 
            // uxPictureBoxPreview
            // 
            resources.ApplyResources(this.uxPictureBoxPreview, "uxPictureBoxPreview");
            this.uxPictureBoxPreview.Name = "uxPictureBoxPreview";
            this.uxPictureBoxPreview.TabStop = false;
            // 
            // uxLabelvista
            // 
            resources.ApplyResources(this.uxLabelvista, "uxLabelvista");
            this.uxLabelvista.Name = "uxLabelvista";
            // 
            // uxLabelLeyenda
            // 
            resources.ApplyResources(this.uxLabelLeyenda, "uxLabelLeyenda");
            this.uxLabelLeyenda.Name = "uxLabelLeyenda";
            // 
            // uxLabelCodigoCajonDinero
            // 
            resources.ApplyResources(this.uxLabelCodigoCajonDinero, "uxLabelCodigoCajonDinero");
            this.uxLabelCodigoCajonDinero.Name = "uxLabelCodigoCajonDinero";
            // 
            // uxLinkLabelCodigosCajonDinero
            // 
            resources.ApplyResources(this.uxLinkLabelCodigosCajonDinero, "uxLinkLabelCodigosCajonDinero");
            this.uxLinkLabelCodigosCajonDinero.Name = "uxLinkLabelCodigosCajonDinero";
            this.uxLinkLabelCodigosCajonDinero.TabStop = true;
            this.uxLinkLabelCodigosCajonDinero.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.uxLinkLabelCodigosCajonDinero_LinkClicked);
            // 
            // uxLabelTamanoLetraTicket
            // 
            resources.ApplyResources(this.uxLabelTamanoLetraTicket, "uxLabelTamanoLetraTicket");
            this.uxLabelTamanoLetraTicket.Name = "uxLabelTamanoLetraTicket";
            // 
            // uxLabelUnidadTamano
            // 
            resources.ApplyResources(this.uxLabelUnidadTamano, "uxLabelUnidadTamano");
            this.uxLabelUnidadTamano.Name = "uxLabelUnidadTamano";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.uxTextEmail);
            this.tabPage1.Controls.Add(this.uxLabelDireccionCorreo);
            this.tabPage1.Controls.Add(this.uxButtonEnviarCorreoDePrueba);
            this.tabPage1.Controls.Add(this.enableSSl);
            this.tabPage1.Controls.Add(this.uxSmtpPassword);
            this.tabPage1.Controls.Add(this.label8);
            this.tabPage1.Controls.Add(this.uxSmtpUserName);
            this.tabPage1.Controls.Add(this.label7);
            this.tabPage1.Controls.Add(this.uxSmtpPort);
            this.tabPage1.Controls.Add(this.label6);
            this.tabPage1.Controls.Add(this.uxSmtpServer);
            this.tabPage1.Controls.Add(this.label5);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // uxTextEmail
            // 
            this.uxTextEmail.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::CarWash.Properties.Settings.Default, "Email", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.uxTextEmail, "uxTextEmail");
            this.uxTextEmail.Name = "uxTextEmail";
            this.uxTextEmail.Text = global::CarWash.Properties.Settings.Default.Email;
            // 
            // uxLabelDireccionCorreo
            // 
            resources.ApplyResources(this.uxLabelDireccionCorreo, "uxLabelDireccionCorreo");
            this.uxLabelDireccionCorreo.Name = "uxLabelDireccionCorreo";
            // 
            // uxButtonEnviarCorreoDePrueba
            // 
            resources.ApplyResources(this.uxButtonEnviarCorreoDePrueba, "uxButtonEnviarCorreoDePrueba");
            this.uxButtonEnviarCorreoDePrueba.Name = "uxButtonEnviarCorreoDePrueba";
            this.uxButtonEnviarCorreoDePrueba.UseVisualStyleBackColor = true;
            this.uxButtonEnviarCorreoDePrueba.Click += new System.EventHandler(this.uxButtonEnviarCorreoDePrueba_Click);
            // 
            // enableSSl
            // 
            resources.ApplyResources(this.enableSSl, "enableSSl");
            this.enableSSl.Checked = global::CarWash.Properties.Settings.Default.SmtpSsl;
            this.enableSSl.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::CarWash.Properties.Settings.Default, "SmtpSsl", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.enableSSl.Name = "enableSSl";
            this.enableSSl.UseVisualStyleBackColor = true;
            // 
            // uxSmtpPassword
            // 
            this.uxSmtpPassword.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::CarWash.Properties.Settings.Default, "SmtpPassword", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.uxSmtpPassword, "uxSmtpPassword");
            this.uxSmtpPassword.Name = "uxSmtpPassword";
            this.uxSmtpPassword.Text = global::CarWash.Properties.Settings.Default.SmtpPassword;
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // uxSmtpUserName
            // 
            this.uxSmtpUserName.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::CarWash.Properties.Settings.Default, "SmtpUserName", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.uxSmtpUserName, "uxSmtpUserName");
            this.uxSmtpUserName.Name = "uxSmtpUserName";
            this.uxSmtpUserName.Text = global::CarWash.Properties.Settings.Default.SmtpUserName;
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // uxSmtpPort
            // 
            this.uxSmtpPort.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::CarWash.Properties.Settings.Default, "SmtpPort", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.uxSmtpPort, "uxSmtpPort");
            this.uxSmtpPort.Name = "uxSmtpPort";
            this.uxSmtpPort.Text = global::CarWash.Properties.Settings.Default.SmtpPort;
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // uxSmtpServer
            // 
            this.uxSmtpServer.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::CarWash.Properties.Settings.Default, "SmtpServer", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.uxSmtpServer, "uxSmtpServer");
            this.uxSmtpServer.Name = "uxSmtpServer";
            this.uxSmtpServer.Text = global::CarWash.Properties.Settings.Default.SmtpServer;
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // uxRestaurarLogo
            // 
            resources.ApplyResources(this.uxRestaurarLogo, "uxRestaurarLogo");
            this.uxRestaurarLogo.Name = "uxRestaurarLogo";
            this.uxRestaurarLogo.UseVisualStyleBackColor = true;
            this.uxRestaurarLogo.Click += new System.EventHandler(this.uxRestaurarLogo_Click);
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // uxComboBoxMonederoTipoPago
            // 
            this.uxComboBoxMonederoTipoPago.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uxComboBoxMonederoTipoPago.FormattingEnabled = true;
            resources.ApplyResources(this.uxComboBoxMonederoTipoPago, "uxComboBoxMonederoTipoPago");
            this.uxComboBoxMonederoTipoPago.Name = "uxComboBoxMonederoTipoPago";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // uxLabelSucursal
            // 
            resources.ApplyResources(this.uxLabelSucursal, "uxLabelSucursal");
            this.uxLabelSucursal.Name = "uxLabelSucursal";
            // 
            // uxComboBoxAperturaTipoPago
            // 
            this.uxComboBoxAperturaTipoPago.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uxComboBoxAperturaTipoPago.FormattingEnabled = true;
            resources.ApplyResources(this.uxComboBoxAperturaTipoPago, "uxComboBoxAperturaTipoPago");
            this.uxComboBoxAperturaTipoPago.Name = "uxComboBoxAperturaTipoPago";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // uxComboBoxSucursal
            // 
            this.uxComboBoxSucursal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uxComboBoxSucursal.FormattingEnabled = true;
            this.uxComboBoxSucursal.Items.AddRange(new object[] {
            resources.GetString("uxComboBoxSucursal.Items")});
            resources.ApplyResources(this.uxComboBoxSucursal, "uxComboBoxSucursal");
            this.uxComboBoxSucursal.Name = "uxComboBoxSucursal";
            this.uxComboBoxSucursal.ValueMember = global::CarWash.Properties.Settings.Default.NominaEmpleadoPeriodo;
            this.uxComboBoxSucursal.SelectedIndexChanged += new System.EventHandler(this.uxComboBoxSucursal_SelectedIndexChanged);
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            this.label12.Visible = global::CarWash.Properties.Settings.Default.Sincronizacion;
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            this.label13.Visible = global::CarWash.Properties.Settings.Default.Sincronizacion;
            // 
            // uxNUDIntervalo
            // 
            this.uxNUDIntervalo.DataBindings.Add(new System.Windows.Forms.Binding("Value", global::CarWash.Properties.Settings.Default, "IntervaloHoras", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.uxNUDIntervalo, "uxNUDIntervalo");
            this.uxNUDIntervalo.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.uxNUDIntervalo.Name = "uxNUDIntervalo";
            this.uxNUDIntervalo.Value = global::CarWash.Properties.Settings.Default.IntervaloHoras;
            this.uxNUDIntervalo.Visible = global::CarWash.Properties.Settings.Default.Sincronizacion;
            // 
            // uxNUDSucursalId
            // 
            this.uxNUDSucursalId.DataBindings.Add(new System.Windows.Forms.Binding("Value", global::CarWash.Properties.Settings.Default, "SucursalId", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.uxNUDSucursalId, "uxNUDSucursalId");
            this.uxNUDSucursalId.Name = "uxNUDSucursalId";
            this.uxNUDSucursalId.Value = global::CarWash.Properties.Settings.Default.SucursalId;
            // 
            // uxDTPUltimaActualizacion
            // 
            resources.ApplyResources(this.uxDTPUltimaActualizacion, "uxDTPUltimaActualizacion");
            this.uxDTPUltimaActualizacion.DataBindings.Add(new System.Windows.Forms.Binding("Value", global::CarWash.Properties.Settings.Default, "UltimaActualizacion", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.uxDTPUltimaActualizacion.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.uxDTPUltimaActualizacion.Name = "uxDTPUltimaActualizacion";
            this.uxDTPUltimaActualizacion.Value = global::CarWash.Properties.Settings.Default.UltimaActualizacion;
            this.uxDTPUltimaActualizacion.Visible = global::CarWash.Properties.Settings.Default.Sincronizacion;
            // 
            // uxCheckBoxHabilitarAuditoriaTunel
            // 
            this.uxCheckBoxHabilitarAuditoriaTunel.Checked = global::CarWash.Properties.Settings.Default.ContarCarros;
            this.uxCheckBoxHabilitarAuditoriaTunel.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::CarWash.Properties.Settings.Default, "ContarCarros", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.uxCheckBoxHabilitarAuditoriaTunel, "uxCheckBoxHabilitarAuditoriaTunel");
            this.uxCheckBoxHabilitarAuditoriaTunel.Name = "uxCheckBoxHabilitarAuditoriaTunel";
            this.uxCheckBoxHabilitarAuditoriaTunel.UseVisualStyleBackColor = true;
            // 
            // uxNoLogoTicket
            // 
            resources.ApplyResources(this.uxNoLogoTicket, "uxNoLogoTicket");
            this.uxNoLogoTicket.Checked = global::CarWash.Properties.Settings.Default.NoLogo;
            this.uxNoLogoTicket.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::CarWash.Properties.Settings.Default, "NoLogo", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.uxNoLogoTicket.Name = "uxNoLogoTicket";
            this.uxNoLogoTicket.UseVisualStyleBackColor = true;
            // 
            // uxReimpresionRequiereAutorizacion
            // 
            resources.ApplyResources(this.uxReimpresionRequiereAutorizacion, "uxReimpresionRequiereAutorizacion");
            this.uxReimpresionRequiereAutorizacion.Checked = global::CarWash.Properties.Settings.Default.ReimpresionRequiereAutorizacion;
            this.uxReimpresionRequiereAutorizacion.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uxReimpresionRequiereAutorizacion.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::CarWash.Properties.Settings.Default, "ReimpresionRequiereAutorizacion", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.uxReimpresionRequiereAutorizacion.Name = "uxReimpresionRequiereAutorizacion";
            this.uxReimpresionRequiereAutorizacion.UseVisualStyleBackColor = true;
            // 
            // uxComboBoxTamanoLetraTicket
            // 
            this.uxComboBoxTamanoLetraTicket.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::CarWash.Properties.Settings.Default, "TamanoLetraTicket", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.uxComboBoxTamanoLetraTicket.FormattingEnabled = true;
            this.uxComboBoxTamanoLetraTicket.Items.AddRange(new object[] {
            resources.GetString("uxComboBoxTamanoLetraTicket.Items"),
            resources.GetString("uxComboBoxTamanoLetraTicket.Items1"),
            resources.GetString("uxComboBoxTamanoLetraTicket.Items2"),
            resources.GetString("uxComboBoxTamanoLetraTicket.Items3"),
            resources.GetString("uxComboBoxTamanoLetraTicket.Items4"),
            resources.GetString("uxComboBoxTamanoLetraTicket.Items5")});
            resources.ApplyResources(this.uxComboBoxTamanoLetraTicket, "uxComboBoxTamanoLetraTicket");
            this.uxComboBoxTamanoLetraTicket.Name = "uxComboBoxTamanoLetraTicket";
            this.uxComboBoxTamanoLetraTicket.Text = global::CarWash.Properties.Settings.Default.TamanoLetraTicket;
            // 
            // uxTextBoxCodigoCajon
            // 
            this.uxTextBoxCodigoCajon.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::CarWash.Properties.Settings.Default, "CodigoAbrirCajonDinero", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.uxTextBoxCodigoCajon, "uxTextBoxCodigoCajon");
            this.uxTextBoxCodigoCajon.Name = "uxTextBoxCodigoCajon";
            this.uxTextBoxCodigoCajon.ReadOnly = true;
            this.uxTextBoxCodigoCajon.Text = global::CarWash.Properties.Settings.Default.CodigoAbrirCajonDinero;
            // 
            // uxTextBoxIva
            // 
            this.uxTextBoxIva.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::CarWash.Properties.Settings.Default, "Iva", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.uxTextBoxIva, "uxTextBoxIva");
            this.uxTextBoxIva.Name = "uxTextBoxIva";
            this.uxTextBoxIva.Text = global::CarWash.Properties.Settings.Default.Iva;
            // 
            // uxCajonDinero
            // 
            resources.ApplyResources(this.uxCajonDinero, "uxCajonDinero");
            this.uxCajonDinero.Checked = global::CarWash.Properties.Settings.Default.CajonDeDinero;
            this.uxCajonDinero.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::CarWash.Properties.Settings.Default, "CajonDeDinero", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.uxCajonDinero.Name = "uxCajonDinero";
            this.uxCajonDinero.UseVisualStyleBackColor = true;
            this.uxCajonDinero.CheckedChanged += new System.EventHandler(this.uxCajonDinero_CheckedChanged);
            // 
            // uxImpresoras
            // 
            this.uxImpresoras.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::CarWash.Properties.Settings.Default, "Impresora", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.uxImpresoras.FormattingEnabled = true;
            resources.ApplyResources(this.uxImpresoras, "uxImpresoras");
            this.uxImpresoras.Name = "uxImpresoras";
            this.uxImpresoras.Text = global::CarWash.Properties.Settings.Default.Impresora;
            // 
            // uxPieTicket
            // 
            this.uxPieTicket.AcceptsReturn = true;
            this.uxPieTicket.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::CarWash.Properties.Settings.Default, "PieTicket", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.uxPieTicket, "uxPieTicket");
            this.uxPieTicket.Name = "uxPieTicket";
            this.uxPieTicket.Text = global::CarWash.Properties.Settings.Default.PieTicket;
            // 
            // uxEncabezadoTicket
            // 
            this.uxEncabezadoTicket.AcceptsReturn = true;
            this.uxEncabezadoTicket.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::CarWash.Properties.Settings.Default, "EncabezadoTicket", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.uxEncabezadoTicket, "uxEncabezadoTicket");
            this.uxEncabezadoTicket.Name = "uxEncabezadoTicket";
            this.uxEncabezadoTicket.Text = global::CarWash.Properties.Settings.Default.EncabezadoTicket;
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            this.label14.Visible = global::CarWash.Properties.Settings.Default.Sincronizacion;
            // 
            // FormConfiguracion
            // 
            this.AcceptButton = this.uxAceptar;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.uxCancelar;
            this.Controls.Add(this.uxComboBoxSucursal);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.uxComboBoxAperturaTipoPago);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.uxNUDIntervalo);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.uxNUDSucursalId);
            this.Controls.Add(this.uxDTPUltimaActualizacion);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.uxLabelSucursal);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.uxComboBoxMonederoTipoPago);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.uxCheckBoxHabilitarAuditoriaTunel);
            this.Controls.Add(this.uxRestaurarLogo);
            this.Controls.Add(this.uxNoLogoTicket);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.uxReimpresionRequiereAutorizacion);
            this.Controls.Add(this.uxLabelUnidadTamano);
            this.Controls.Add(this.uxComboBoxTamanoLetraTicket);
            this.Controls.Add(this.uxLabelTamanoLetraTicket);
            this.Controls.Add(this.uxLinkLabelCodigosCajonDinero);
            this.Controls.Add(this.uxLabelCodigoCajonDinero);
            this.Controls.Add(this.uxTextBoxCodigoCajon);
            this.Controls.Add(this.uxLabelLeyenda);
            this.Controls.Add(this.uxLabelvista);
            this.Controls.Add(this.uxPictureBoxPreview);
            this.Controls.Add(this.uxButtonSeleccionar);
            this.Controls.Add(this.uxLabelPorcentaje);
            this.Controls.Add(this.uxTextBoxIva);
            this.Controls.Add(this.uxLabelIva);
            this.Controls.Add(this.uxCajonDinero);
            this.Controls.Add(this.uxImpresoras);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.uxPieTicket);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.uxEncabezadoTicket);
            this.Controls.Add(this.uxAbajoPanel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormConfiguracion";
            this.ShowInTaskbar = false;
            this.uxAbajoPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxPictureBoxPreview)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxNUDIntervalo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxNUDSucursalId)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel uxAbajoPanel;
        private System.Windows.Forms.Button uxAceptar;
        private System.Windows.Forms.TextBox uxEncabezadoTicket;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox uxPieTicket;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox uxImpresoras;
        private System.Windows.Forms.CheckBox uxCajonDinero;
        private System.Windows.Forms.Button uxCancelar;
        private System.Windows.Forms.Label uxLabelIva;
        private System.Windows.Forms.TextBox uxTextBoxIva;
        private System.Windows.Forms.Label uxLabelPorcentaje;
        private System.Windows.Forms.Button uxButtonSeleccionar;
        private System.Windows.Forms.OpenFileDialog uxOpenFileDialogBuscarImagen;
        private System.Windows.Forms.PictureBox uxPictureBoxPreview;
        private System.Windows.Forms.Label uxLabelvista;
        private System.Windows.Forms.Label uxLabelLeyenda;
        private System.Windows.Forms.TextBox uxTextBoxCodigoCajon;
        private System.Windows.Forms.Label uxLabelCodigoCajonDinero;
        private System.Windows.Forms.LinkLabel uxLinkLabelCodigosCajonDinero;
        private System.Windows.Forms.Label uxLabelTamanoLetraTicket;
        private System.Windows.Forms.ComboBox uxComboBoxTamanoLetraTicket;
        private System.Windows.Forms.Label uxLabelUnidadTamano;
        private System.Windows.Forms.CheckBox uxReimpresionRequiereAutorizacion;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TextBox uxSmtpServer;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox uxSmtpPort;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox uxSmtpUserName;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox uxSmtpPassword;
        private System.Windows.Forms.CheckBox uxNoLogoTicket;
        private System.Windows.Forms.Button uxRestaurarLogo;
        private System.Windows.Forms.CheckBox uxCheckBoxHabilitarAuditoriaTunel;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox uxComboBoxMonederoTipoPago;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label uxLabelSucursal;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.DateTimePicker uxDTPUltimaActualizacion;
        private System.Windows.Forms.NumericUpDown uxNUDSucursalId;
        private System.Windows.Forms.NumericUpDown uxNUDIntervalo;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox uxComboBoxAperturaTipoPago;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.CheckBox enableSSl;
        private System.Windows.Forms.Button uxButtonEnviarCorreoDePrueba;
        private System.Windows.Forms.ComboBox uxComboBoxSucursal;
        private System.Windows.Forms.Label uxLabelDireccionCorreo;
        private System.Windows.Forms.TextBox uxTextEmail;
    }
}

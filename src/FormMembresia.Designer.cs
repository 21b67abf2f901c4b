namespace CarWash
{
    partial class FormMembresia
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMembresia));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.uxToolStrip = new System.Windows.Forms.ToolStrip();
            this.uxToolStripButtonGuardar = new System.Windows.Forms.ToolStripButton();
            this.uxEstadoDeCuenta = new System.Windows.Forms.ToolStripButton();
            this.uxTabControl = new System.Windows.Forms.TabControl();
            this.uxTabDatosPersonales = new System.Windows.Forms.TabPage();
            this.uxGroupDatosEmpresa = new System.Windows.Forms.GroupBox();
            this.uxPaisComboBox = new System.Windows.Forms.ComboBox();
            this.uxEstadoComboBox = new System.Windows.Forms.ComboBox();
            this.uxCPTextBox = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.uxMunicipioTextBox = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.uxColoniaTextBox = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.uxNoExteriorTextBox = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.uxCalleTextBox = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.uxGenerarFacturaCheckBox = new System.Windows.Forms.CheckBox();
            this.uxTxtRFC = new System.Windows.Forms.TextBox();
            this.uxLabelRFC = new System.Windows.Forms.Label();
            this.uxTxtEmailEmpresa = new System.Windows.Forms.TextBox();
            this.uxLabelEmailEmpresa = new System.Windows.Forms.Label();
            this.uxTxtTelefonoEmpresa = new System.Windows.Forms.TextBox();
            this.uxTxtRazonSocial = new System.Windows.Forms.TextBox();
            this.uxTxtEmpresa = new System.Windows.Forms.TextBox();
            this.uxLabelTelefonoEmpresa = new System.Windows.Forms.Label();
            this.uxLabelRazonSocial = new System.Windows.Forms.Label();
            this.uxLabelNombreEmpresa = new System.Windows.Forms.Label();
            this.uxGroupDatosCliente = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.uxTxtLimiteDescuentoVenta = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.uxNuDAcumulativo2 = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.uxConvenioComboBox = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.uxCbEnviarCorreo = new System.Windows.Forms.CheckBox();
            this.uxNuDAcumulativo1 = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.uxTxtCodigoBarra = new System.Windows.Forms.TextBox();
            this.uxLabelCodigoBarraCliente = new System.Windows.Forms.Label();
            this.uxBtnAbonar = new System.Windows.Forms.Button();
            this.uxLabelNoCliente = new System.Windows.Forms.Label();
            this.uxLabelClaveWeb = new System.Windows.Forms.Label();
            this.uxCheckBoxAccesoWeb = new System.Windows.Forms.CheckBox();
            this.uxTextBoxClaveWeb = new System.Windows.Forms.TextBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.uxNotes = new System.Windows.Forms.Label();
            this.uxCheckBoxSpaPesos = new System.Windows.Forms.CheckBox();
            this.uxLabelPorcentaje = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.uxComboBoxDescuentoPermanente = new System.Windows.Forms.ComboBox();
            this.uxTextBoxSpaPesos = new System.Windows.Forms.TextBox();
            this.uxLabelID = new System.Windows.Forms.Label();
            this.uxTextBoxCumple = new System.Windows.Forms.MaskedTextBox();
            this.uxLabelCumpleanios = new System.Windows.Forms.Label();
            this.uxTxtEmail = new System.Windows.Forms.TextBox();
            this.uxTxtTelefono = new System.Windows.Forms.TextBox();
            this.uxLabelEmail = new System.Windows.Forms.Label();
            this.uxLabelTelefono = new System.Windows.Forms.Label();
            this.uxTxtDomicilio = new System.Windows.Forms.TextBox();
            this.uxLabelDomicilio = new System.Windows.Forms.Label();
            this.uxTxtApellidos = new System.Windows.Forms.TextBox();
            this.uxTxtNombre = new System.Windows.Forms.TextBox();
            this.uxLabelApellidos = new System.Windows.Forms.Label();
            this.uxLabelNombre = new System.Windows.Forms.Label();
            this.uxTabListaAutos = new System.Windows.Forms.TabPage();
            this.uxDataGridAutos = new System.Windows.Forms.DataGridView();
            this.pkAuto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fkCliente = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.uxCmbTipoMembresia = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.uxCmbCategoria = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.NumeroMembresia = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Matricula = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Marca = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Modelo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.uxColorComboBox = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Anio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.uxTabMembresias = new System.Windows.Forms.TabPage();
            this.uxPanelMembresia = new System.Windows.Forms.Panel();
            this.uxTextBoxTotal = new System.Windows.Forms.TextBox();
            this.uxTextBoxDiferencia = new System.Windows.Forms.TextBox();
            this.uxLabelDiferencia = new System.Windows.Forms.Label();
            this.uxLabelPago = new System.Windows.Forms.Label();
            this.uxTextBoxDetalle = new System.Windows.Forms.TextBox();
            this.uxLabelDetalle = new System.Windows.Forms.Label();
            this.uxLabelContrato = new System.Windows.Forms.Label();
            this.uxLabelFechaContrato = new System.Windows.Forms.Label();
            this.uxDateFechaVencimiento = new System.Windows.Forms.DateTimePicker();
            this.uxDateFechaContrato = new System.Windows.Forms.DateTimePicker();
            this.uxLabelFechaVencimiento = new System.Windows.Forms.Label();
            this.uxToolStrip.SuspendLayout();
            this.uxTabControl.SuspendLayout();
            this.uxTabDatosPersonales.SuspendLayout();
            this.uxGroupDatosEmpresa.SuspendLayout();
            this.uxGroupDatosCliente.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxNuDAcumulativo2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxNuDAcumulativo1)).BeginInit();
            this.uxTabListaAutos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxDataGridAutos)).BeginInit();
            this.uxTabMembresias.SuspendLayout();
            this.uxPanelMembresia.SuspendLayout();
            this.SuspendLayout();
            // 
            // uxToolStrip
            // 
            this.uxToolStrip.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.uxToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uxToolStripButtonGuardar,
            this.uxEstadoDeCuenta});
            resources.ApplyResources(this.uxToolStrip, "uxToolStrip");
            this.uxToolStrip.Name = "uxToolStrip";
            // 
            // uxToolStripButtonGuardar
            // 
            this.uxToolStripButtonGuardar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.uxToolStripButtonGuardar.Image = global::CarWash.Properties.Resources.Save;
            resources.ApplyResources(this.uxToolStripButtonGuardar, "uxToolStripButtonGuardar");
            this.uxToolStripButtonGuardar.Name = "uxToolStripButtonGuardar";
            this.uxToolStripButtonGuardar.Click += new System.EventHandler(this.uxToolStripButtonGuardar_Click);
            // 
            // uxEstadoDeCuenta
            // 
            this.uxEstadoDeCuenta.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.uxEstadoDeCuenta.Image = global::CarWash.Properties.Resources.Modify;
            resources.ApplyResources(this.uxEstadoDeCuenta, "uxEstadoDeCuenta");
            this.uxEstadoDeCuenta.Name = "uxEstadoDeCuenta";
            this.uxEstadoDeCuenta.Click += new System.EventHandler(this.uxEstadoDeCuenta_Click);
            // 
            // uxTabControl
            // 
            this.uxTabControl.Controls.Add(this.uxTabDatosPersonales);
            this.uxTabControl.Controls.Add(this.uxTabListaAutos);
            this.uxTabControl.Controls.Add(this.uxTabMembresias);
            resources.ApplyResources(this.uxTabControl, "uxTabControl");
            this.uxTabControl.Name = "uxTabControl";
            this.uxTabControl.SelectedIndex = 0;
            this.uxTabControl.Selected += new System.Windows.Forms.TabControlEventHandler(this.uxTabControl_Selected);
            // 
            // uxTabDatosPersonales
            // 
            this.uxTabDatosPersonales.Controls.Add(this.uxGroupDatosEmpresa);
            this.uxTabDatosPersonales.Controls.Add(this.uxGroupDatosCliente);
            resources.ApplyResources(this.uxTabDatosPersonales, "uxTabDatosPersonales");
            this.uxTabDatosPersonales.Name = "uxTabDatosPersonales";
            this.uxTabDatosPersonales.UseVisualStyleBackColor = true;
            // 
            // uxGroupDatosEmpresa
            // 
            resources.ApplyResources(this.uxGroupDatosEmpresa, "uxGroupDatosEmpresa");
            this.uxGroupDatosEmpresa.Controls.Add(this.uxPaisComboBox);
            this.uxGroupDatosEmpresa.Controls.Add(this.uxEstadoComboBox);
            this.uxGroupDatosEmpresa.Controls.Add(this.uxCPTextBox);
            this.uxGroupDatosEmpresa.Controls.Add(this.label17);
            this.uxGroupDatosEmpresa.Controls.Add(this.label14);
            this.uxGroupDatosEmpresa.Controls.Add(this.label15);
            this.uxGroupDatosEmpresa.Controls.Add(this.uxMunicipioTextBox);
            this.uxGroupDatosEmpresa.Controls.Add(this.label16);
            this.uxGroupDatosEmpresa.Controls.Add(this.uxColoniaTextBox);
            this.uxGroupDatosEmpresa.Controls.Add(this.label13);
            this.uxGroupDatosEmpresa.Controls.Add(this.uxNoExteriorTextBox);
            this.uxGroupDatosEmpresa.Controls.Add(this.label12);
            this.uxGroupDatosEmpresa.Controls.Add(this.uxCalleTextBox);
            this.uxGroupDatosEmpresa.Controls.Add(this.label3);
            this.uxGroupDatosEmpresa.Controls.Add(this.uxGenerarFacturaCheckBox);
            this.uxGroupDatosEmpresa.Controls.Add(this.uxTxtRFC);
            this.uxGroupDatosEmpresa.Controls.Add(this.uxLabelRFC);
            this.uxGroupDatosEmpresa.Controls.Add(this.uxTxtEmailEmpresa);
            this.uxGroupDatosEmpresa.Controls.Add(this.uxLabelEmailEmpresa);
            this.uxGroupDatosEmpresa.Controls.Add(this.uxTxtTelefonoEmpresa);
            this.uxGroupDatosEmpresa.Controls.Add(this.uxTxtRazonSocial);
            this.uxGroupDatosEmpresa.Controls.Add(this.uxTxtEmpresa);
            this.uxGroupDatosEmpresa.Controls.Add(this.uxLabelTelefonoEmpresa);
            this.uxGroupDatosEmpresa.Controls.Add(this.uxLabelRazonSocial);
            this.uxGroupDatosEmpresa.Controls.Add(this.uxLabelNombreEmpresa);
            this.uxGroupDatosEmpresa.Name = "uxGroupDatosEmpresa";
            this.uxGroupDatosEmpresa.TabStop = false;
            // 
            // uxPaisComboBox
            // 
            this.uxPaisComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uxPaisComboBox.FormattingEnabled = true;
            this.uxPaisComboBox.Items.AddRange(new object[] {
            resources.GetString("uxPaisComboBox.Items"),
            resources.GetString("uxPaisComboBox.Items1")});
            resources.ApplyResources(this.uxPaisComboBox, "uxPaisComboBox");
            this.uxPaisComboBox.Name = "uxPaisComboBox";
            // 
            // uxEstadoComboBox
            // 
            this.uxEstadoComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uxEstadoComboBox.FormattingEnabled = true;
            this.uxEstadoComboBox.Items.AddRange(new object[] {
            resources.GetString("uxEstadoComboBox.Items"),
            resources.GetString("uxEstadoComboBox.Items1"),
            resources.GetString("uxEstadoComboBox.Items2"),
            resources.GetString("uxEstadoComboBox.Items3"),
            resources.GetString("uxEstadoComboBox.Items4"),
            resources.GetString("uxEstadoComboBox.Items5"),
            resources.GetString("uxEstadoComboBox.Items6"),
            resources.GetString("uxEstadoComboBox.Items7"),
            resources.GetString("uxEstadoComboBox.Items8"),
            resources.GetString("uxEstadoComboBox.Items9"),
            resources.GetString("uxEstadoComboBox.Items10"),
            resources.GetString("uxEstadoComboBox.Items11"),
            resources.GetString("uxEstadoComboBox.Items12"),
            resources.GetString("uxEstadoComboBox.Items13"),
            resources.GetString("uxEstadoComboBox.Items14"),
            resources.GetString("uxEstadoComboBox.Items15"),
            resources.GetString("uxEstadoComboBox.Items16"),
            resources.GetString("uxEstadoComboBox.Items17"),
            resources.GetString("uxEstadoComboBox.Items18"),
            resources.GetString("uxEstadoComboBox.Items19"),
            resources.GetString("uxEstadoComboBox.Items20"),
            resources.GetString("uxEstadoComboBox.Items21"),
            resources.GetString("uxEstadoComboBox.Items22"),
            resources.GetString("uxEstadoComboBox.Items23"),
            resources.GetString("uxEstadoComboBox.Items24"),
            resources.GetString("uxEstadoComboBox.Items25"),
            resources.GetString("uxEstadoComboBox.Items26"),
            resources.GetString("uxEstadoComboBox.Items27"),
            resources.GetString("uxEstadoComboBox.Items28"),
            resources.GetString("uxEstadoComboBox.Items29"),
            resources.GetString("uxEstadoComboBox.Items30"),
            resources.GetString("uxEstadoComboBox.Items31"),
            resources.GetString("uxEstadoComboBox.Items32")});
            resources.ApplyResources(this.uxEstadoComboBox, "uxEstadoComboBox");
            this.uxEstadoComboBox.Name = "uxEstadoComboBox";
            // 
            // uxCPTextBox
            // 
            resources.ApplyResources(this.uxCPTextBox, "uxCPTextBox");
            this.uxCPTextBox.Name = "uxCPTextBox";
            this.uxCPTextBox.Tag = "CodigoPostalFiscal";
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // uxMunicipioTextBox
            // 
            resources.ApplyResources(this.uxMunicipioTextBox, "uxMunicipioTextBox");
            this.uxMunicipioTextBox.Name = "uxMunicipioTextBox";
            this.uxMunicipioTextBox.Tag = "MunicipioFiscal";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // uxColoniaTextBox
            // 
            resources.ApplyResources(this.uxColoniaTextBox, "uxColoniaTextBox");
            this.uxColoniaTextBox.Name = "uxColoniaTextBox";
            this.uxColoniaTextBox.Tag = "ColoniaFiscal";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // uxNoExteriorTextBox
            // 
            resources.ApplyResources(this.uxNoExteriorTextBox, "uxNoExteriorTextBox");
            this.uxNoExteriorTextBox.Name = "uxNoExteriorTextBox";
            this.uxNoExteriorTextBox.Tag = "NoExteriorFiscal";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // uxCalleTextBox
            // 
            resources.ApplyResources(this.uxCalleTextBox, "uxCalleTextBox");
            this.uxCalleTextBox.Name = "uxCalleTextBox";
            this.uxCalleTextBox.Tag = "CalleFiscal";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // uxGenerarFacturaCheckBox
            // 
            resources.ApplyResources(this.uxGenerarFacturaCheckBox, "uxGenerarFacturaCheckBox");
            this.uxGenerarFacturaCheckBox.Name = "uxGenerarFacturaCheckBox";
            this.uxGenerarFacturaCheckBox.UseVisualStyleBackColor = true;
            this.uxGenerarFacturaCheckBox.Visible = global::CarWash.Properties.Settings.Default.CFDI;
            // 
            // uxTxtRFC
            // 
            resources.ApplyResources(this.uxTxtRFC, "uxTxtRFC");
            this.uxTxtRFC.Name = "uxTxtRFC";
            this.uxTxtRFC.Tag = "RFC";
            // 
            // uxLabelRFC
            // 
            resources.ApplyResources(this.uxLabelRFC, "uxLabelRFC");
            this.uxLabelRFC.Name = "uxLabelRFC";
            // 
            // uxTxtEmailEmpresa
            // 
            resources.ApplyResources(this.uxTxtEmailEmpresa, "uxTxtEmailEmpresa");
            this.uxTxtEmailEmpresa.Name = "uxTxtEmailEmpresa";
            this.uxTxtEmailEmpresa.Tag = "EmailEmpresa";
            // 
            // uxLabelEmailEmpresa
            // 
            resources.ApplyResources(this.uxLabelEmailEmpresa, "uxLabelEmailEmpresa");
            this.uxLabelEmailEmpresa.Name = "uxLabelEmailEmpresa";
            // 
            // uxTxtTelefonoEmpresa
            // 
            resources.ApplyResources(this.uxTxtTelefonoEmpresa, "uxTxtTelefonoEmpresa");
            this.uxTxtTelefonoEmpresa.Name = "uxTxtTelefonoEmpresa";
            this.uxTxtTelefonoEmpresa.Tag = "TelefonoEmpresa";
            // 
            // uxTxtRazonSocial
            // 
            resources.ApplyResources(this.uxTxtRazonSocial, "uxTxtRazonSocial");
            this.uxTxtRazonSocial.Name = "uxTxtRazonSocial";
            this.uxTxtRazonSocial.Tag = "RazonSocial";
            // 
            // uxTxtEmpresa
            // 
            resources.ApplyResources(this.uxTxtEmpresa, "uxTxtEmpresa");
            this.uxTxtEmpresa.Name = "uxTxtEmpresa";
            this.uxTxtEmpresa.Tag = "NombreEmpresa";
            // 
            // uxLabelTelefonoEmpresa
            // 
            resources.ApplyResources(this.uxLabelTelefonoEmpresa, "uxLabelTelefonoEmpresa");
            this.uxLabelTelefonoEmpresa.Name = "uxLabelTelefonoEmpresa";
            // 
            // uxLabelRazonSocial
            // 
            resources.ApplyResources(this.uxLabelRazonSocial, "uxLabelRazonSocial");
            this.uxLabelRazonSocial.Name = "uxLabelRazonSocial";
            // 
            // uxLabelNombreEmpresa
            // 
            resources.ApplyResources(this.uxLabelNombreEmpresa, "uxLabelNombreEmpresa");
            this.uxLabelNombreEmpresa.Name = "uxLabelNombreEmpresa";
            // 
            // uxGroupDatosCliente
            // 
            resources.ApplyResources(this.uxGroupDatosCliente, "uxGroupDatosCliente");
            this.uxGroupDatosCliente.Controls.Add(this.label7);
            this.uxGroupDatosCliente.Controls.Add(this.label11);
            this.uxGroupDatosCliente.Controls.Add(this.uxTxtLimiteDescuentoVenta);
            this.uxGroupDatosCliente.Controls.Add(this.label6);
            this.uxGroupDatosCliente.Controls.Add(this.uxNuDAcumulativo2);
            this.uxGroupDatosCliente.Controls.Add(this.label5);
            this.uxGroupDatosCliente.Controls.Add(this.uxConvenioComboBox);
            this.uxGroupDatosCliente.Controls.Add(this.label4);
            this.uxGroupDatosCliente.Controls.Add(this.uxCbEnviarCorreo);
            this.uxGroupDatosCliente.Controls.Add(this.uxNuDAcumulativo1);
            this.uxGroupDatosCliente.Controls.Add(this.label1);
            this.uxGroupDatosCliente.Controls.Add(this.uxTxtCodigoBarra);
            this.uxGroupDatosCliente.Controls.Add(this.uxLabelCodigoBarraCliente);
            this.uxGroupDatosCliente.Controls.Add(this.uxBtnAbonar);
            this.uxGroupDatosCliente.Controls.Add(this.uxLabelNoCliente);
            this.uxGroupDatosCliente.Controls.Add(this.uxLabelClaveWeb);
            this.uxGroupDatosCliente.Controls.Add(this.uxCheckBoxAccesoWeb);
            this.uxGroupDatosCliente.Controls.Add(this.uxTextBoxClaveWeb);
            this.uxGroupDatosCliente.Controls.Add(this.textBox1);
            this.uxGroupDatosCliente.Controls.Add(this.uxNotes);
            this.uxGroupDatosCliente.Controls.Add(this.uxCheckBoxSpaPesos);
            this.uxGroupDatosCliente.Controls.Add(this.uxLabelPorcentaje);
            this.uxGroupDatosCliente.Controls.Add(this.label2);
            this.uxGroupDatosCliente.Controls.Add(this.uxComboBoxDescuentoPermanente);
            this.uxGroupDatosCliente.Controls.Add(this.uxTextBoxSpaPesos);
            this.uxGroupDatosCliente.Controls.Add(this.uxLabelID);
            this.uxGroupDatosCliente.Controls.Add(this.uxTextBoxCumple);
            this.uxGroupDatosCliente.Controls.Add(this.uxLabelCumpleanios);
            this.uxGroupDatosCliente.Controls.Add(this.uxTxtEmail);
            this.uxGroupDatosCliente.Controls.Add(this.uxTxtTelefono);
            this.uxGroupDatosCliente.Controls.Add(this.uxLabelEmail);
            this.uxGroupDatosCliente.Controls.Add(this.uxLabelTelefono);
            this.uxGroupDatosCliente.Controls.Add(this.uxTxtDomicilio);
            this.uxGroupDatosCliente.Controls.Add(this.uxLabelDomicilio);
            this.uxGroupDatosCliente.Controls.Add(this.uxTxtApellidos);
            this.uxGroupDatosCliente.Controls.Add(this.uxTxtNombre);
            this.uxGroupDatosCliente.Controls.Add(this.uxLabelApellidos);
            this.uxGroupDatosCliente.Controls.Add(this.uxLabelNombre);
            this.uxGroupDatosCliente.Name = "uxGroupDatosCliente";
            this.uxGroupDatosCliente.TabStop = false;
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // uxTxtLimiteDescuentoVenta
            // 
            resources.ApplyResources(this.uxTxtLimiteDescuentoVenta, "uxTxtLimiteDescuentoVenta");
            this.uxTxtLimiteDescuentoVenta.Name = "uxTxtLimiteDescuentoVenta";
            this.uxTxtLimiteDescuentoVenta.Tag = "LimiteAcumulacionVenta";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // uxNuDAcumulativo2
            // 
            this.uxNuDAcumulativo2.DecimalPlaces = 2;
            this.uxNuDAcumulativo2.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            resources.ApplyResources(this.uxNuDAcumulativo2, "uxNuDAcumulativo2");
            this.uxNuDAcumulativo2.Name = "uxNuDAcumulativo2";
            this.uxNuDAcumulativo2.Tag = "AcumulacionMayor";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // uxConvenioComboBox
            // 
            this.uxConvenioComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uxConvenioComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.uxConvenioComboBox, "uxConvenioComboBox");
            this.uxConvenioComboBox.Name = "uxConvenioComboBox";
            this.uxConvenioComboBox.Visible = global::CarWash.Properties.Settings.Default.Convenios;
            this.uxConvenioComboBox.SelectedIndexChanged += new System.EventHandler(this.uxConvenioComboBox_SelectedIndexChanged);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            this.label4.Visible = global::CarWash.Properties.Settings.Default.Convenios;
            // 
            // uxCbEnviarCorreo
            // 
            resources.ApplyResources(this.uxCbEnviarCorreo, "uxCbEnviarCorreo");
            this.uxCbEnviarCorreo.Name = "uxCbEnviarCorreo";
            this.uxCbEnviarCorreo.UseVisualStyleBackColor = true;
            // 
            // uxNuDAcumulativo1
            // 
            this.uxNuDAcumulativo1.DecimalPlaces = 2;
            this.uxNuDAcumulativo1.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            resources.ApplyResources(this.uxNuDAcumulativo1, "uxNuDAcumulativo1");
            this.uxNuDAcumulativo1.Name = "uxNuDAcumulativo1";
            this.uxNuDAcumulativo1.Tag = "AcumulacionMenor";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // uxTxtCodigoBarra
            // 
            resources.ApplyResources(this.uxTxtCodigoBarra, "uxTxtCodigoBarra");
            this.uxTxtCodigoBarra.Name = "uxTxtCodigoBarra";
            // 
            // uxLabelCodigoBarraCliente
            // 
            resources.ApplyResources(this.uxLabelCodigoBarraCliente, "uxLabelCodigoBarraCliente");
            this.uxLabelCodigoBarraCliente.Name = "uxLabelCodigoBarraCliente";
            // 
            // uxBtnAbonar
            // 
            resources.ApplyResources(this.uxBtnAbonar, "uxBtnAbonar");
            this.uxBtnAbonar.Image = global::CarWash.Properties.Resources.add_16_hot;
            this.uxBtnAbonar.Name = "uxBtnAbonar";
            this.uxBtnAbonar.UseVisualStyleBackColor = true;
            this.uxBtnAbonar.Click += new System.EventHandler(this.uxBtnAbonar_Click);
            // 
            // uxLabelNoCliente
            // 
            resources.ApplyResources(this.uxLabelNoCliente, "uxLabelNoCliente");
            this.uxLabelNoCliente.Name = "uxLabelNoCliente";
            // 
            // uxLabelClaveWeb
            // 
            resources.ApplyResources(this.uxLabelClaveWeb, "uxLabelClaveWeb");
            this.uxLabelClaveWeb.Name = "uxLabelClaveWeb";
            // 
            // uxCheckBoxAccesoWeb
            // 
            resources.ApplyResources(this.uxCheckBoxAccesoWeb, "uxCheckBoxAccesoWeb");
            this.uxCheckBoxAccesoWeb.Name = "uxCheckBoxAccesoWeb";
            this.uxCheckBoxAccesoWeb.UseVisualStyleBackColor = true;
            this.uxCheckBoxAccesoWeb.CheckedChanged += new System.EventHandler(this.uxCheckBoxAccesoWeb_CheckedChanged);
            // 
            // uxTextBoxClaveWeb
            // 
            resources.ApplyResources(this.uxTextBoxClaveWeb, "uxTextBoxClaveWeb");
            this.uxTextBoxClaveWeb.Name = "uxTextBoxClaveWeb";
            this.uxTextBoxClaveWeb.Tag = "ClaveWeb";
            // 
            // textBox1
            // 
            resources.ApplyResources(this.textBox1, "textBox1");
            this.textBox1.Name = "textBox1";
            this.textBox1.Tag = "Notas";
            // 
            // uxNotes
            // 
            resources.ApplyResources(this.uxNotes, "uxNotes");
            this.uxNotes.Name = "uxNotes";
            // 
            // uxCheckBoxSpaPesos
            // 
            resources.ApplyResources(this.uxCheckBoxSpaPesos, "uxCheckBoxSpaPesos");
            this.uxCheckBoxSpaPesos.Name = "uxCheckBoxSpaPesos";
            this.uxCheckBoxSpaPesos.UseVisualStyleBackColor = true;
            this.uxCheckBoxSpaPesos.CheckedChanged += new System.EventHandler(this.uxCheckBoxSpaPesos_CheckedChanged);
            // 
            // uxLabelPorcentaje
            // 
            resources.ApplyResources(this.uxLabelPorcentaje, "uxLabelPorcentaje");
            this.uxLabelPorcentaje.Name = "uxLabelPorcentaje";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // uxComboBoxDescuentoPermanente
            // 
            this.uxComboBoxDescuentoPermanente.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.uxComboBoxDescuentoPermanente, "uxComboBoxDescuentoPermanente");
            this.uxComboBoxDescuentoPermanente.FormattingEnabled = true;
            this.uxComboBoxDescuentoPermanente.Items.AddRange(new object[] {
            resources.GetString("uxComboBoxDescuentoPermanente.Items"),
            resources.GetString("uxComboBoxDescuentoPermanente.Items1"),
            resources.GetString("uxComboBoxDescuentoPermanente.Items2"),
            resources.GetString("uxComboBoxDescuentoPermanente.Items3"),
            resources.GetString("uxComboBoxDescuentoPermanente.Items4"),
            resources.GetString("uxComboBoxDescuentoPermanente.Items5"),
            resources.GetString("uxComboBoxDescuentoPermanente.Items6"),
            resources.GetString("uxComboBoxDescuentoPermanente.Items7"),
            resources.GetString("uxComboBoxDescuentoPermanente.Items8"),
            resources.GetString("uxComboBoxDescuentoPermanente.Items9"),
            resources.GetString("uxComboBoxDescuentoPermanente.Items10")});
            this.uxComboBoxDescuentoPermanente.Name = "uxComboBoxDescuentoPermanente";
            this.uxComboBoxDescuentoPermanente.Tag = "DescuentoPermanente";
            // 
            // uxTextBoxSpaPesos
            // 
            resources.ApplyResources(this.uxTextBoxSpaPesos, "uxTextBoxSpaPesos");
            this.uxTextBoxSpaPesos.Name = "uxTextBoxSpaPesos";
            this.uxTextBoxSpaPesos.ReadOnly = true;
            this.uxTextBoxSpaPesos.Tag = "SpaPesos";
            this.uxTextBoxSpaPesos.Validating += new System.ComponentModel.CancelEventHandler(this.uxTxtEDinero_Validating);
            // 
            // uxLabelID
            // 
            resources.ApplyResources(this.uxLabelID, "uxLabelID");
            this.uxLabelID.Name = "uxLabelID";
            this.uxLabelID.Tag = "pkCliente";
            // 
            // uxTextBoxCumple
            // 
            resources.ApplyResources(this.uxTextBoxCumple, "uxTextBoxCumple");
            this.uxTextBoxCumple.Name = "uxTextBoxCumple";
            this.uxTextBoxCumple.Tag = "Cumpleanios";
            // 
            // uxLabelCumpleanios
            // 
            resources.ApplyResources(this.uxLabelCumpleanios, "uxLabelCumpleanios");
            this.uxLabelCumpleanios.Name = "uxLabelCumpleanios";
            // 
            // uxTxtEmail
            // 
            resources.ApplyResources(this.uxTxtEmail, "uxTxtEmail");
            this.uxTxtEmail.Name = "uxTxtEmail";
            this.uxTxtEmail.Tag = "Email";
            // 
            // uxTxtTelefono
            // 
            resources.ApplyResources(this.uxTxtTelefono, "uxTxtTelefono");
            this.uxTxtTelefono.Name = "uxTxtTelefono";
            this.uxTxtTelefono.Tag = "Telefono";
            // 
            // uxLabelEmail
            // 
            resources.ApplyResources(this.uxLabelEmail, "uxLabelEmail");
            this.uxLabelEmail.Name = "uxLabelEmail";
            // 
            // uxLabelTelefono
            // 
            resources.ApplyResources(this.uxLabelTelefono, "uxLabelTelefono");
            this.uxLabelTelefono.Name = "uxLabelTelefono";
            // 
            // uxTxtDomicilio
            // 
            resources.ApplyResources(this.uxTxtDomicilio, "uxTxtDomicilio");
            this.uxTxtDomicilio.Name = "uxTxtDomicilio";
            this.uxTxtDomicilio.Tag = "Domicilio";
            // 
            // uxLabelDomicilio
            // 
            resources.ApplyResources(this.uxLabelDomicilio, "uxLabelDomicilio");
            this.uxLabelDomicilio.Name = "uxLabelDomicilio";
            // 
            // uxTxtApellidos
            // 
            resources.ApplyResources(this.uxTxtApellidos, "uxTxtApellidos");
            this.uxTxtApellidos.Name = "uxTxtApellidos";
            this.uxTxtApellidos.Tag = "Apellidos";
            // 
            // uxTxtNombre
            // 
            resources.ApplyResources(this.uxTxtNombre, "uxTxtNombre");
            this.uxTxtNombre.Name = "uxTxtNombre";
            this.uxTxtNombre.Tag = "Nombre";
            // 
            // uxLabelApellidos
            // 
            resources.ApplyResources(this.uxLabelApellidos, "uxLabelApellidos");
            this.uxLabelApellidos.Name = "uxLabelApellidos";
            // 
            // uxLabelNombre
            // 
            resources.ApplyResources(this.uxLabelNombre, "uxLabelNombre");
            this.uxLabelNombre.Name = "uxLabelNombre";
            // 
            // uxTabListaAutos
            // 
            this.uxTabListaAutos.Controls.Add(this.uxDataGridAutos);
            resources.ApplyResources(this.uxTabListaAutos, "uxTabListaAutos");
            this.uxTabListaAutos.Name = "uxTabListaAutos";
            this.uxTabListaAutos.UseVisualStyleBackColor = true;
            // 
            // uxDataGridAutos
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.uxDataGridAutos.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.uxDataGridAutos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.uxDataGridAutos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.pkAuto,
            this.fkCliente,
            this.uxCmbTipoMembresia,
            this.uxCmbCategoria,
            this.NumeroMembresia,
            this.Matricula,
            this.Marca,
            this.Modelo,
            this.uxColorComboBox,
            this.Anio});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.uxDataGridAutos.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.uxDataGridAutos, "uxDataGridAutos");
            this.uxDataGridAutos.MultiSelect = false;
            this.uxDataGridAutos.Name = "uxDataGridAutos";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.uxDataGridAutos.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.uxDataGridAutos.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.uxDataGridAutos_CellEndEdit);
            this.uxDataGridAutos.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.uxDataGridAutos_DataError);
            this.uxDataGridAutos.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.uxDataGridAutos_RowsAdded);
            this.uxDataGridAutos.RowValidating += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.uxDataGridAutos_RowValidating);
            this.uxDataGridAutos.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.uxDataGridAutos_UserDeletingRow);
            // 
            // pkAuto
            // 
            this.pkAuto.DataPropertyName = "pkAuto";
            resources.ApplyResources(this.pkAuto, "pkAuto");
            this.pkAuto.Name = "pkAuto";
            this.pkAuto.ReadOnly = true;
            // 
            // fkCliente
            // 
            this.fkCliente.DataPropertyName = "fkCliente";
            resources.ApplyResources(this.fkCliente, "fkCliente");
            this.fkCliente.Name = "fkCliente";
            // 
            // uxCmbTipoMembresia
            // 
            this.uxCmbTipoMembresia.DataPropertyName = "fkTipoMembresia";
            this.uxCmbTipoMembresia.DisplayStyleForCurrentCellOnly = true;
            resources.ApplyResources(this.uxCmbTipoMembresia, "uxCmbTipoMembresia");
            this.uxCmbTipoMembresia.Name = "uxCmbTipoMembresia";
            // 
            // uxCmbCategoria
            // 
            this.uxCmbCategoria.DataPropertyName = "fkCategoria";
            this.uxCmbCategoria.DisplayStyleForCurrentCellOnly = true;
            resources.ApplyResources(this.uxCmbCategoria, "uxCmbCategoria");
            this.uxCmbCategoria.Name = "uxCmbCategoria";
            // 
            // NumeroMembresia
            // 
            this.NumeroMembresia.DataPropertyName = "NumeroMembresia";
            resources.ApplyResources(this.NumeroMembresia, "NumeroMembresia");
            this.NumeroMembresia.Name = "NumeroMembresia";
            // 
            // Matricula
            // 
            this.Matricula.DataPropertyName = "Matricula";
            resources.ApplyResources(this.Matricula, "Matricula");
            this.Matricula.MaxInputLength = 15;
            this.Matricula.Name = "Matricula";
            // 
            // Marca
            // 
            this.Marca.DataPropertyName = "Marca";
            this.Marca.DisplayStyleForCurrentCellOnly = true;
            resources.ApplyResources(this.Marca, "Marca");
            this.Marca.Name = "Marca";
            this.Marca.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Marca.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // Modelo
            // 
            this.Modelo.DataPropertyName = "Modelo";
            resources.ApplyResources(this.Modelo, "Modelo");
            this.Modelo.MaxInputLength = 50;
            this.Modelo.Name = "Modelo";
            // 
            // uxColorComboBox
            // 
            this.uxColorComboBox.DataPropertyName = "Color";
            this.uxColorComboBox.DisplayStyleForCurrentCellOnly = true;
            resources.ApplyResources(this.uxColorComboBox, "uxColorComboBox");
            this.uxColorComboBox.Name = "uxColorComboBox";
            this.uxColorComboBox.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // Anio
            // 
            this.Anio.DataPropertyName = "Anio";
            resources.ApplyResources(this.Anio, "Anio");
            this.Anio.MaxInputLength = 4;
            this.Anio.Name = "Anio";
            // 
            // uxTabMembresias
            // 
            this.uxTabMembresias.Controls.Add(this.uxPanelMembresia);
            resources.ApplyResources(this.uxTabMembresias, "uxTabMembresias");
            this.uxTabMembresias.Name = "uxTabMembresias";
            this.uxTabMembresias.UseVisualStyleBackColor = true;
            // 
            // uxPanelMembresia
            // 
            this.uxPanelMembresia.Controls.Add(this.uxTextBoxTotal);
            this.uxPanelMembresia.Controls.Add(this.uxTextBoxDiferencia);
            this.uxPanelMembresia.Controls.Add(this.uxLabelDiferencia);
            this.uxPanelMembresia.Controls.Add(this.uxLabelPago);
            this.uxPanelMembresia.Controls.Add(this.uxTextBoxDetalle);
            this.uxPanelMembresia.Controls.Add(this.uxLabelDetalle);
            this.uxPanelMembresia.Controls.Add(this.uxLabelContrato);
            this.uxPanelMembresia.Controls.Add(this.uxLabelFechaContrato);
            this.uxPanelMembresia.Controls.Add(this.uxDateFechaVencimiento);
            this.uxPanelMembresia.Controls.Add(this.uxDateFechaContrato);
            this.uxPanelMembresia.Controls.Add(this.uxLabelFechaVencimiento);
            resources.ApplyResources(this.uxPanelMembresia, "uxPanelMembresia");
            this.uxPanelMembresia.Name = "uxPanelMembresia";
            // 
            // uxTextBoxTotal
            // 
            resources.ApplyResources(this.uxTextBoxTotal, "uxTextBoxTotal");
            this.uxTextBoxTotal.Name = "uxTextBoxTotal";
            this.uxTextBoxTotal.Tag = "PrecioContratado";
            // 
            // uxTextBoxDiferencia
            // 
            resources.ApplyResources(this.uxTextBoxDiferencia, "uxTextBoxDiferencia");
            this.uxTextBoxDiferencia.Name = "uxTextBoxDiferencia";
            this.uxTextBoxDiferencia.ReadOnly = true;
            // 
            // uxLabelDiferencia
            // 
            resources.ApplyResources(this.uxLabelDiferencia, "uxLabelDiferencia");
            this.uxLabelDiferencia.Name = "uxLabelDiferencia";
            // 
            // uxLabelPago
            // 
            resources.ApplyResources(this.uxLabelPago, "uxLabelPago");
            this.uxLabelPago.Name = "uxLabelPago";
            // 
            // uxTextBoxDetalle
            // 
            resources.ApplyResources(this.uxTextBoxDetalle, "uxTextBoxDetalle");
            this.uxTextBoxDetalle.Name = "uxTextBoxDetalle";
            this.uxTextBoxDetalle.ReadOnly = true;
            // 
            // uxLabelDetalle
            // 
            resources.ApplyResources(this.uxLabelDetalle, "uxLabelDetalle");
            this.uxLabelDetalle.Name = "uxLabelDetalle";
            // 
            // uxLabelContrato
            // 
            resources.ApplyResources(this.uxLabelContrato, "uxLabelContrato");
            this.uxLabelContrato.Name = "uxLabelContrato";
            // 
            // uxLabelFechaContrato
            // 
            resources.ApplyResources(this.uxLabelFechaContrato, "uxLabelFechaContrato");
            this.uxLabelFechaContrato.Name = "uxLabelFechaContrato";
            // 
            // uxDateFechaVencimiento
            // 
            resources.ApplyResources(this.uxDateFechaVencimiento, "uxDateFechaVencimiento");
            this.uxDateFechaVencimiento.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.uxDateFechaVencimiento.Name = "uxDateFechaVencimiento";
            // 
            // uxDateFechaContrato
            // 
            resources.ApplyResources(this.uxDateFechaContrato, "uxDateFechaContrato");
            this.uxDateFechaContrato.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.uxDateFechaContrato.Name = "uxDateFechaContrato";
            this.uxDateFechaContrato.Tag = "FechaContrato";
            // 
            // uxLabelFechaVencimiento
            // 
            resources.ApplyResources(this.uxLabelFechaVencimiento, "uxLabelFechaVencimiento");
            this.uxLabelFechaVencimiento.Name = "uxLabelFechaVencimiento";
            // 
            // FormMembresia
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.uxTabControl);
            this.Controls.Add(this.uxToolStrip);
            this.MinimizeBox = false;
            this.Name = "FormMembresia";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMembresia_FormClosing);
            this.uxToolStrip.ResumeLayout(false);
            this.uxToolStrip.PerformLayout();
            this.uxTabControl.ResumeLayout(false);
            this.uxTabDatosPersonales.ResumeLayout(false);
            this.uxGroupDatosEmpresa.ResumeLayout(false);
            this.uxGroupDatosEmpresa.PerformLayout();
            this.uxGroupDatosCliente.ResumeLayout(false);
            this.uxGroupDatosCliente.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxNuDAcumulativo2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxNuDAcumulativo1)).EndInit();
            this.uxTabListaAutos.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxDataGridAutos)).EndInit();
            this.uxTabMembresias.ResumeLayout(false);
            this.uxPanelMembresia.ResumeLayout(false);
            this.uxPanelMembresia.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ToolStrip uxToolStrip;
        private System.Windows.Forms.ToolStripButton uxToolStripButtonGuardar;
        private System.Windows.Forms.TabControl uxTabControl;
        private System.Windows.Forms.TabPage uxTabDatosPersonales;
        private System.Windows.Forms.GroupBox uxGroupDatosEmpresa;
        private System.Windows.Forms.TextBox uxTxtRFC;
        private System.Windows.Forms.Label uxLabelRFC;
        private System.Windows.Forms.TextBox uxTxtEmailEmpresa;
        private System.Windows.Forms.Label uxLabelEmailEmpresa;
        private System.Windows.Forms.TextBox uxTxtTelefonoEmpresa;
        private System.Windows.Forms.TextBox uxTxtRazonSocial;
        private System.Windows.Forms.TextBox uxTxtEmpresa;
        private System.Windows.Forms.Label uxLabelTelefonoEmpresa;
        private System.Windows.Forms.Label uxLabelRazonSocial;
        private System.Windows.Forms.Label uxLabelNombreEmpresa;
        private System.Windows.Forms.GroupBox uxGroupDatosCliente;
        private System.Windows.Forms.MaskedTextBox uxTextBoxCumple;
        private System.Windows.Forms.Label uxLabelCumpleanios;
        private System.Windows.Forms.TextBox uxTxtEmail;
        private System.Windows.Forms.TextBox uxTxtTelefono;
        private System.Windows.Forms.Label uxLabelEmail;
        private System.Windows.Forms.Label uxLabelTelefono;
        private System.Windows.Forms.TextBox uxTxtDomicilio;
        private System.Windows.Forms.Label uxLabelDomicilio;
        private System.Windows.Forms.TextBox uxTxtApellidos;
        private System.Windows.Forms.TextBox uxTxtNombre;
        private System.Windows.Forms.Label uxLabelApellidos;
        private System.Windows.Forms.Label uxLabelNombre;
        private System.Windows.Forms.TabPage uxTabListaAutos;
        private System.Windows.Forms.TabPage uxTabMembresias;
        private System.Windows.Forms.DataGridView uxDataGridAutos;
        private System.Windows.Forms.Label uxLabelID;
        private System.Windows.Forms.TextBox uxTextBoxSpaPesos;
        private System.Windows.Forms.Label uxLabelPorcentaje;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox uxComboBoxDescuentoPermanente;
        private System.Windows.Forms.CheckBox uxCheckBoxSpaPesos;
        private System.Windows.Forms.DateTimePicker uxDateFechaContrato;
        private System.Windows.Forms.Label uxLabelFechaContrato;
        private System.Windows.Forms.Label uxLabelFechaVencimiento;
        private System.Windows.Forms.DateTimePicker uxDateFechaVencimiento;
        private System.Windows.Forms.Panel uxPanelMembresia;
        private System.Windows.Forms.Label uxLabelContrato;
        private System.Windows.Forms.Label uxLabelPago;
        private System.Windows.Forms.TextBox uxTextBoxDetalle;
        private System.Windows.Forms.Label uxLabelDetalle;
        private System.Windows.Forms.TextBox uxTextBoxDiferencia;
        private System.Windows.Forms.Label uxLabelDiferencia;
        private System.Windows.Forms.TextBox uxTextBoxTotal;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label uxNotes;
        private System.Windows.Forms.TextBox uxTextBoxClaveWeb;
        private System.Windows.Forms.CheckBox uxCheckBoxAccesoWeb;
        private System.Windows.Forms.Label uxLabelClaveWeb;
        private System.Windows.Forms.Label uxLabelNoCliente;
        private System.Windows.Forms.Button uxBtnAbonar;
        private System.Windows.Forms.ToolStripButton uxEstadoDeCuenta;
        private System.Windows.Forms.Label uxLabelCodigoBarraCliente;
        private System.Windows.Forms.TextBox uxTxtCodigoBarra;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown uxNuDAcumulativo1;
        private System.Windows.Forms.CheckBox uxCbEnviarCorreo;
        private System.Windows.Forms.ComboBox uxConvenioComboBox;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown uxNuDAcumulativo2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox uxGenerarFacturaCheckBox;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox uxMunicipioTextBox;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox uxColoniaTextBox;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox uxNoExteriorTextBox;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox uxCalleTextBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox uxCPTextBox;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.ComboBox uxEstadoComboBox;
        private System.Windows.Forms.ComboBox uxPaisComboBox;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox uxTxtLimiteDescuentoVenta;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.DataGridViewTextBoxColumn pkAuto;
        private System.Windows.Forms.DataGridViewTextBoxColumn fkCliente;
        private System.Windows.Forms.DataGridViewComboBoxColumn uxCmbTipoMembresia;
        private System.Windows.Forms.DataGridViewComboBoxColumn uxCmbCategoria;
        private System.Windows.Forms.DataGridViewTextBoxColumn NumeroMembresia;
        private System.Windows.Forms.DataGridViewTextBoxColumn Matricula;
        private System.Windows.Forms.DataGridViewComboBoxColumn Marca;
        private System.Windows.Forms.DataGridViewTextBoxColumn Modelo;
        private System.Windows.Forms.DataGridViewComboBoxColumn uxColorComboBox;
        private System.Windows.Forms.DataGridViewTextBoxColumn Anio;
    }
}

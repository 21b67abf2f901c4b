namespace CarWash
{
    partial class FormFacturaConfiguracion
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormFacturaConfiguracion));
            this.uxAbajoPanel = new System.Windows.Forms.Panel();
            this.uxCancelar = new System.Windows.Forms.Button();
            this.uxAceptar = new System.Windows.Forms.Button();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.uxTextBoxLugarExpedicion = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.uxCuentaTextBox = new System.Windows.Forms.TextBox();
            this.uxRFCTextBox = new System.Windows.Forms.TextBox();
            this.uxPassTextBox = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.uxEstadoComboBox = new System.Windows.Forms.ComboBox();
            this.uxPaisComboBox = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.uxTelefonoTextBox = new System.Windows.Forms.TextBox();
            this.uxEmailTextBox = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.uxCPTextBox = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.uxMunicipioTextBox = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.uxNoExteriorTextBox = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.uxColoniaTextBox = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.uxRFC2TextBox = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.uxRazonSocialTextBox = new System.Windows.Forms.TextBox();
            this.uxCalleTextBox = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.uxNombreTextBox = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.uxAbajoPanel.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // uxAbajoPanel
            // 
            this.uxAbajoPanel.Controls.Add(this.label17);
            this.uxAbajoPanel.Controls.Add(this.uxCancelar);
            this.uxAbajoPanel.Controls.Add(this.uxAceptar);
            this.uxAbajoPanel.Controls.Add(this.linkLabel1);
            resources.ApplyResources(this.uxAbajoPanel, "uxAbajoPanel");
            this.uxAbajoPanel.Name = "uxAbajoPanel";
            this.uxAbajoPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.uxAbajoPanel_Paint);
            // 
            // uxCancelar
            // 
            this.uxCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.uxCancelar, "uxCancelar");
            this.uxCancelar.Name = "uxCancelar";
            this.uxCancelar.UseVisualStyleBackColor = true;
            // 
            // uxAceptar
            // 
            this.uxAceptar.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.uxAceptar, "uxAceptar");
            this.uxAceptar.Name = "uxAceptar";
            this.uxAceptar.UseVisualStyleBackColor = true;
            this.uxAceptar.Click += new System.EventHandler(this.uxAceptar_Click);
            // 
            // linkLabel1
            // 
            resources.ApplyResources(this.linkLabel1, "linkLabel1");
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.TabStop = true;
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.groupBox2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.groupBox1);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.uxTextBoxLugarExpedicion);
            this.groupBox2.Controls.Add(this.label16);
            this.groupBox2.Controls.Add(this.uxCuentaTextBox);
            this.groupBox2.Controls.Add(this.uxRFCTextBox);
            this.groupBox2.Controls.Add(this.uxPassTextBox);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.label1);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // uxTextBoxLugarExpedicion
            // 
            this.uxTextBoxLugarExpedicion.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::CarWash.Properties.Settings.Default, "FE_LugarExpSetting", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.uxTextBoxLugarExpedicion, "uxTextBoxLugarExpedicion");
            this.uxTextBoxLugarExpedicion.Name = "uxTextBoxLugarExpedicion";
            this.uxTextBoxLugarExpedicion.Text = global::CarWash.Properties.Settings.Default.FE_LugarExpSetting;
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // uxCuentaTextBox
            // 
            this.uxCuentaTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::CarWash.Properties.Settings.Default, "FE_UserSetting", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.uxCuentaTextBox, "uxCuentaTextBox");
            this.uxCuentaTextBox.Name = "uxCuentaTextBox";
            this.uxCuentaTextBox.Text = global::CarWash.Properties.Settings.Default.FE_UserSetting;
            // 
            // uxRFCTextBox
            // 
            this.uxRFCTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::CarWash.Properties.Settings.Default, "FE_RFCSetting", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.uxRFCTextBox, "uxRFCTextBox");
            this.uxRFCTextBox.Name = "uxRFCTextBox";
            this.uxRFCTextBox.Text = global::CarWash.Properties.Settings.Default.FE_RFCSetting;
            // 
            // uxPassTextBox
            // 
            this.uxPassTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::CarWash.Properties.Settings.Default, "FE_PassSetting", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.uxPassTextBox, "uxPassTextBox");
            this.uxPassTextBox.Name = "uxPassTextBox";
            this.uxPassTextBox.Text = global::CarWash.Properties.Settings.Default.FE_PassSetting;
            this.uxPassTextBox.UseSystemPasswordChar = true;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.uxEstadoComboBox);
            this.groupBox1.Controls.Add(this.uxPaisComboBox);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.uxTelefonoTextBox);
            this.groupBox1.Controls.Add(this.uxEmailTextBox);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.uxCPTextBox);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.uxMunicipioTextBox);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.uxNoExteriorTextBox);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.uxColoniaTextBox);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.uxRFC2TextBox);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.uxRazonSocialTextBox);
            this.groupBox1.Controls.Add(this.uxCalleTextBox);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.uxNombreTextBox);
            this.groupBox1.Controls.Add(this.label4);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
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
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // uxTelefonoTextBox
            // 
            this.uxTelefonoTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::CarWash.Properties.Settings.Default, "FE_ClienteTelefono", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.uxTelefonoTextBox, "uxTelefonoTextBox");
            this.uxTelefonoTextBox.Name = "uxTelefonoTextBox";
            this.uxTelefonoTextBox.Text = global::CarWash.Properties.Settings.Default.FE_ClienteTelefono;
            // 
            // uxEmailTextBox
            // 
            this.uxEmailTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::CarWash.Properties.Settings.Default, "FE_ClienteEmail", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.uxEmailTextBox, "uxEmailTextBox");
            this.uxEmailTextBox.Name = "uxEmailTextBox";
            this.uxEmailTextBox.Text = global::CarWash.Properties.Settings.Default.FE_ClienteEmail;
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // uxCPTextBox
            // 
            this.uxCPTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::CarWash.Properties.Settings.Default, "FE_ClienteCP", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.uxCPTextBox, "uxCPTextBox");
            this.uxCPTextBox.Name = "uxCPTextBox";
            this.uxCPTextBox.Text = global::CarWash.Properties.Settings.Default.FE_ClienteCP;
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // uxMunicipioTextBox
            // 
            this.uxMunicipioTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::CarWash.Properties.Settings.Default, "FE_ClienteMunicipio", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.uxMunicipioTextBox, "uxMunicipioTextBox");
            this.uxMunicipioTextBox.Name = "uxMunicipioTextBox";
            this.uxMunicipioTextBox.Text = global::CarWash.Properties.Settings.Default.FE_ClienteMunicipio;
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // uxNoExteriorTextBox
            // 
            this.uxNoExteriorTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::CarWash.Properties.Settings.Default, "FE_ClienteNoExterior", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.uxNoExteriorTextBox, "uxNoExteriorTextBox");
            this.uxNoExteriorTextBox.Name = "uxNoExteriorTextBox";
            this.uxNoExteriorTextBox.Text = global::CarWash.Properties.Settings.Default.FE_ClienteNoExterior;
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // uxColoniaTextBox
            // 
            this.uxColoniaTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::CarWash.Properties.Settings.Default, "FE_ClienteColonia", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.uxColoniaTextBox, "uxColoniaTextBox");
            this.uxColoniaTextBox.Name = "uxColoniaTextBox";
            this.uxColoniaTextBox.Text = global::CarWash.Properties.Settings.Default.FE_ClienteColonia;
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // uxRFC2TextBox
            // 
            this.uxRFC2TextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::CarWash.Properties.Settings.Default, "FE_ClienteRFC", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.uxRFC2TextBox, "uxRFC2TextBox");
            this.uxRFC2TextBox.Name = "uxRFC2TextBox";
            this.uxRFC2TextBox.Text = global::CarWash.Properties.Settings.Default.FE_ClienteRFC;
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // uxRazonSocialTextBox
            // 
            this.uxRazonSocialTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::CarWash.Properties.Settings.Default, "FE_ClienteRazon", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.uxRazonSocialTextBox, "uxRazonSocialTextBox");
            this.uxRazonSocialTextBox.Name = "uxRazonSocialTextBox";
            this.uxRazonSocialTextBox.Text = global::CarWash.Properties.Settings.Default.FE_ClienteRazon;
            // 
            // uxCalleTextBox
            // 
            this.uxCalleTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::CarWash.Properties.Settings.Default, "FE_ClienteCalle", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.uxCalleTextBox, "uxCalleTextBox");
            this.uxCalleTextBox.Name = "uxCalleTextBox";
            this.uxCalleTextBox.Text = global::CarWash.Properties.Settings.Default.FE_ClienteCalle;
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // uxNombreTextBox
            // 
            this.uxNombreTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::CarWash.Properties.Settings.Default, "FE_ClienteNombre", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.uxNombreTextBox, "uxNombreTextBox");
            this.uxNombreTextBox.Name = "uxNombreTextBox";
            this.uxNombreTextBox.Text = global::CarWash.Properties.Settings.Default.FE_ClienteNombre;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // FormFacturaConfiguracion
            // 
            this.AcceptButton = this.uxAceptar;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.uxCancelar;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.uxAbajoPanel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormFacturaConfiguracion";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormFacturaConfiguracion_FormClosing);
            this.uxAbajoPanel.ResumeLayout(false);
            this.uxAbajoPanel.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel uxAbajoPanel;        
        private System.Windows.Forms.Button uxCancelar;
        private System.Windows.Forms.Button uxAceptar;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox uxCuentaTextBox;
        private System.Windows.Forms.TextBox uxRFCTextBox;
        private System.Windows.Forms.TextBox uxPassTextBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox uxEmailTextBox;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox uxCPTextBox;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox uxMunicipioTextBox;
        private System.Windows.Forms.TextBox uxNoExteriorTextBox;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox uxColoniaTextBox;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox uxRazonSocialTextBox;
        private System.Windows.Forms.TextBox uxCalleTextBox;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox uxNombreTextBox;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox uxTelefonoTextBox;
        private System.Windows.Forms.TextBox uxRFC2TextBox;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox uxPaisComboBox;
        private System.Windows.Forms.ComboBox uxEstadoComboBox;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.TextBox uxTextBoxLugarExpedicion;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
    }
}

namespace CarWash
{
    partial class uxFormCajaCambio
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uxFormCajaCambio));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.uxLabelCierreVenta = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.uxTextBoxTotal = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.uxTextBoxPago = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.uxTextBoxCambio = new System.Windows.Forms.TextBox();
            this.uxButtonTerminar = new System.Windows.Forms.Button();
            this.uxButtonRegresar = new System.Windows.Forms.Button();
            this.uxButtonNacional = new System.Windows.Forms.RadioButton();
            this.uxButtonUSD = new System.Windows.Forms.RadioButton();
            this.label4 = new System.Windows.Forms.Label();
            this.uxTextBoxCambioUSD = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.uxMonedaCambioLabel = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.uxComboBoxTipoPago = new System.Windows.Forms.ComboBox();
            this.uxDataGridViewTiposPago = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.uxBindingSourceTiposPago = new System.Windows.Forms.BindingSource(this.components);
            this.uxReferenciaTextBox = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.uxDataGridViewTiposPago)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxBindingSourceTiposPago)).BeginInit();
            this.SuspendLayout();
            // 
            // uxLabelCierreVenta
            // 
            resources.ApplyResources(this.uxLabelCierreVenta, "uxLabelCierreVenta");
            this.uxLabelCierreVenta.Name = "uxLabelCierreVenta";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // uxTextBoxTotal
            // 
            resources.ApplyResources(this.uxTextBoxTotal, "uxTextBoxTotal");
            this.uxTextBoxTotal.Name = "uxTextBoxTotal";
            this.uxTextBoxTotal.ReadOnly = true;
            this.uxTextBoxTotal.TabStop = false;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // uxTextBoxPago
            // 
            resources.ApplyResources(this.uxTextBoxPago, "uxTextBoxPago");
            this.uxTextBoxPago.Name = "uxTextBoxPago";
            this.uxTextBoxPago.TextChanged += new System.EventHandler(this.uxTextBoxPago_TextChanged);
            this.uxTextBoxPago.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.uxTextBoxPago_KeyPress);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // uxTextBoxCambio
            // 
            this.uxTextBoxCambio.BackColor = System.Drawing.SystemColors.Highlight;
            resources.ApplyResources(this.uxTextBoxCambio, "uxTextBoxCambio");
            this.uxTextBoxCambio.ForeColor = System.Drawing.SystemColors.Info;
            this.uxTextBoxCambio.Name = "uxTextBoxCambio";
            this.uxTextBoxCambio.ReadOnly = true;
            this.uxTextBoxCambio.TabStop = false;
            // 
            // uxButtonTerminar
            // 
            resources.ApplyResources(this.uxButtonTerminar, "uxButtonTerminar");
            this.uxButtonTerminar.Name = "uxButtonTerminar";
            this.uxButtonTerminar.UseVisualStyleBackColor = true;
            this.uxButtonTerminar.Click += new System.EventHandler(this.uxButtonTerminar_Click);
            // 
            // uxButtonRegresar
            // 
            resources.ApplyResources(this.uxButtonRegresar, "uxButtonRegresar");
            this.uxButtonRegresar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.uxButtonRegresar.Name = "uxButtonRegresar";
            this.uxButtonRegresar.UseVisualStyleBackColor = true;
            // 
            // uxButtonNacional
            // 
            resources.ApplyResources(this.uxButtonNacional, "uxButtonNacional");
            this.uxButtonNacional.Checked = true;
            this.uxButtonNacional.Name = "uxButtonNacional";
            this.uxButtonNacional.TabStop = true;
            this.uxButtonNacional.UseVisualStyleBackColor = true;
            this.uxButtonNacional.CheckedChanged += new System.EventHandler(this.uxButtonNacional_CheckedChanged);
            // 
            // uxButtonUSD
            // 
            resources.ApplyResources(this.uxButtonUSD, "uxButtonUSD");
            this.uxButtonUSD.Name = "uxButtonUSD";
            this.uxButtonUSD.UseVisualStyleBackColor = true;
            this.uxButtonUSD.CheckedChanged += new System.EventHandler(this.uxButtonUSD_CheckedChanged);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // uxTextBoxCambioUSD
            // 
            this.uxTextBoxCambioUSD.BackColor = System.Drawing.SystemColors.Highlight;
            resources.ApplyResources(this.uxTextBoxCambioUSD, "uxTextBoxCambioUSD");
            this.uxTextBoxCambioUSD.ForeColor = System.Drawing.SystemColors.Info;
            this.uxTextBoxCambioUSD.Name = "uxTextBoxCambioUSD";
            this.uxTextBoxCambioUSD.ReadOnly = true;
            this.uxTextBoxCambioUSD.TabStop = false;
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // uxMonedaCambioLabel
            // 
            resources.ApplyResources(this.uxMonedaCambioLabel, "uxMonedaCambioLabel");
            this.uxMonedaCambioLabel.Name = "uxMonedaCambioLabel";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // uxComboBoxTipoPago
            // 
            this.uxComboBoxTipoPago.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uxComboBoxTipoPago.FormattingEnabled = true;
            resources.ApplyResources(this.uxComboBoxTipoPago, "uxComboBoxTipoPago");
            this.uxComboBoxTipoPago.Name = "uxComboBoxTipoPago";
            // 
            // uxDataGridViewTiposPago
            // 
            this.uxDataGridViewTiposPago.AllowUserToAddRows = false;
            this.uxDataGridViewTiposPago.AllowUserToDeleteRows = false;
            this.uxDataGridViewTiposPago.AutoGenerateColumns = false;
            this.uxDataGridViewTiposPago.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.uxDataGridViewTiposPago.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3});
            this.uxDataGridViewTiposPago.DataSource = this.uxBindingSourceTiposPago;
            resources.ApplyResources(this.uxDataGridViewTiposPago, "uxDataGridViewTiposPago");
            this.uxDataGridViewTiposPago.Name = "uxDataGridViewTiposPago";
            this.uxDataGridViewTiposPago.ReadOnly = true;
            this.uxDataGridViewTiposPago.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "Pago";
            dataGridViewCellStyle1.Format = "C";
            this.Column1.DefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.Column1, "Column1");
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "TipoPago";
            resources.ApplyResources(this.Column2, "Column2");
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            // 
            // Column3
            // 
            this.Column3.DataPropertyName = "pkTipoPago";
            resources.ApplyResources(this.Column3, "Column3");
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            // 
            // uxReferenciaTextBox
            // 
            resources.ApplyResources(this.uxReferenciaTextBox, "uxReferenciaTextBox");
            this.uxReferenciaTextBox.Name = "uxReferenciaTextBox";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // uxFormCajaCambio
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.uxButtonRegresar;
            this.Controls.Add(this.uxReferenciaTextBox);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.uxDataGridViewTiposPago);
            this.Controls.Add(this.uxComboBoxTipoPago);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.uxMonedaCambioLabel);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.uxTextBoxCambioUSD);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.uxButtonUSD);
            this.Controls.Add(this.uxButtonNacional);
            this.Controls.Add(this.uxButtonRegresar);
            this.Controls.Add(this.uxButtonTerminar);
            this.Controls.Add(this.uxTextBoxCambio);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.uxTextBoxPago);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.uxTextBoxTotal);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.uxLabelCierreVenta);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "uxFormCajaCambio";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.uxDataGridViewTiposPago)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxBindingSourceTiposPago)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label uxLabelCierreVenta;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox uxTextBoxTotal;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox uxTextBoxPago;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox uxTextBoxCambio;
        private System.Windows.Forms.Button uxButtonTerminar;
        private System.Windows.Forms.Button uxButtonRegresar;
        private System.Windows.Forms.RadioButton uxButtonNacional;
        private System.Windows.Forms.RadioButton uxButtonUSD;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox uxTextBoxCambioUSD;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label uxMonedaCambioLabel;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox uxComboBoxTipoPago;
        private System.Windows.Forms.DataGridView uxDataGridViewTiposPago;
        private System.Windows.Forms.BindingSource uxBindingSourceTiposPago;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.TextBox uxReferenciaTextBox;
        private System.Windows.Forms.Label label9;
    }
}

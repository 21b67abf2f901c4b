namespace CarWash.Reportes
{
    partial class FormEstadoCuenta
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
            this.uxLabelCliente = new System.Windows.Forms.Label();
            this.uxTabControl = new System.Windows.Forms.TabControl();
            this.uxTabMonedero = new System.Windows.Forms.TabPage();
            this.uxMovimientos = new System.Windows.Forms.DataGridView();
            this.uxTabVentas = new System.Windows.Forms.TabPage();
            this.uxVentas = new System.Windows.Forms.DataGridView();
            this.uxTabControl.SuspendLayout();
            this.uxTabMonedero.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxMovimientos)).BeginInit();
            this.uxTabVentas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxVentas)).BeginInit();
            this.SuspendLayout();
            // 
            // uxLabelCliente
            // 
            this.uxLabelCliente.Dock = System.Windows.Forms.DockStyle.Top;
            this.uxLabelCliente.Location = new System.Drawing.Point(0, 0);
            this.uxLabelCliente.Name = "uxLabelCliente";
            this.uxLabelCliente.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.uxLabelCliente.Size = new System.Drawing.Size(600, 30);
            this.uxLabelCliente.TabIndex = 0;
            this.uxLabelCliente.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uxTabControl
            // 
            this.uxTabControl.Controls.Add(this.uxTabMonedero);
            this.uxTabControl.Controls.Add(this.uxTabVentas);
            this.uxTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uxTabControl.Location = new System.Drawing.Point(0, 30);
            this.uxTabControl.Name = "uxTabControl";
            this.uxTabControl.SelectedIndex = 0;
            this.uxTabControl.Size = new System.Drawing.Size(600, 370);
            this.uxTabControl.TabIndex = 1;
            // 
            // uxTabMonedero
            // 
            this.uxTabMonedero.Controls.Add(this.uxMovimientos);
            this.uxTabMonedero.Location = new System.Drawing.Point(4, 22);
            this.uxTabMonedero.Name = "uxTabMonedero";
            this.uxTabMonedero.Size = new System.Drawing.Size(592, 344);
            this.uxTabMonedero.TabIndex = 0;
            this.uxTabMonedero.Text = "Monedero";
            this.uxTabMonedero.UseVisualStyleBackColor = true;
            // 
            // uxMovimientos
            // 
            this.uxMovimientos.AllowUserToAddRows = false;
            this.uxMovimientos.AllowUserToDeleteRows = false;
            this.uxMovimientos.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.uxMovimientos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uxMovimientos.Location = new System.Drawing.Point(0, 0);
            this.uxMovimientos.Name = "uxMovimientos";
            this.uxMovimientos.ReadOnly = true;
            this.uxMovimientos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.uxMovimientos.Size = new System.Drawing.Size(592, 344);
            this.uxMovimientos.TabIndex = 0;
            this.uxMovimientos.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.uxGrid_DataBindingComplete);
            // 
            // uxTabVentas
            // 
            this.uxTabVentas.Controls.Add(this.uxVentas);
            this.uxTabVentas.Location = new System.Drawing.Point(4, 22);
            this.uxTabVentas.Name = "uxTabVentas";
            this.uxTabVentas.Size = new System.Drawing.Size(592, 344);
            this.uxTabVentas.TabIndex = 1;
            this.uxTabVentas.Text = "Ventas";
            this.uxTabVentas.UseVisualStyleBackColor = true;
            // 
            // uxVentas
            // 
            this.uxVentas.AllowUserToAddRows = false;
            this.uxVentas.AllowUserToDeleteRows = false;
            this.uxVentas.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.uxVentas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uxVentas.Location = new System.Drawing.Point(0, 0);
            this.uxVentas.Name = "uxVentas";
            this.uxVentas.ReadOnly = true;
            this.uxVentas.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.uxVentas.Size = new System.Drawing.Size(592, 344);
            this.uxVentas.TabIndex = 0;
            this.uxVentas.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.uxGrid_DataBindingComplete);
            // 
            // FormEstadoCuenta
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 400);
            this.Controls.Add(this.uxTabControl);
            this.Controls.Add(this.uxLabelCliente);
            this.MinimizeBox = false;
            this.Name = "FormEstadoCuenta";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Estado de cuenta";
            this.Load += new System.EventHandler(this.FormEstadoCuenta_Load);
            this.uxTabControl.ResumeLayout(false);
            this.uxTabMonedero.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxMovimientos)).EndInit();
            this.uxTabVentas.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxVentas)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label uxLabelCliente;
        private System.Windows.Forms.TabControl uxTabControl;
        private System.Windows.Forms.TabPage uxTabMonedero;
        private System.Windows.Forms.DataGridView uxMovimientos;
        private System.Windows.Forms.TabPage uxTabVentas;
        private System.Windows.Forms.DataGridView uxVentas;
    }
}

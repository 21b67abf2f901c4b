namespace CarWash
{
    partial class FormDetalleConvenio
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
            this.uxLabelConvenio = new System.Windows.Forms.Label();
            this.uxMovimientos = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.uxMovimientos)).BeginInit();
            this.SuspendLayout();
            // 
            // uxLabelConvenio
            // 
            this.uxLabelConvenio.Dock = System.Windows.Forms.DockStyle.Top;
            this.uxLabelConvenio.Location = new System.Drawing.Point(0, 0);
            this.uxLabelConvenio.Name = "uxLabelConvenio";
            this.uxLabelConvenio.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.uxLabelConvenio.Size = new System.Drawing.Size(600, 30);
            this.uxLabelConvenio.TabIndex = 0;
            this.uxLabelConvenio.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uxMovimientos
            // 
            this.uxMovimientos.AllowUserToAddRows = false;
            this.uxMovimientos.AllowUserToDeleteRows = false;
            this.uxMovimientos.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.uxMovimientos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uxMovimientos.Location = new System.Drawing.Point(0, 30);
            this.uxMovimientos.Name = "uxMovimientos";
            this.uxMovimientos.ReadOnly = true;
            this.uxMovimientos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.uxMovimientos.Size = new System.Drawing.Size(600, 370);
            this.uxMovimientos.TabIndex = 1;
            // 
            // FormDetalleConvenio
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 400);
            this.Controls.Add(this.uxMovimientos);
            this.Controls.Add(this.uxLabelConvenio);
            this.MinimizeBox = false;
            this.Name = "FormDetalleConvenio";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Estado de cuenta del convenio";
            this.Load += new System.EventHandler(this.FormDetalleConvenio_Load);
            ((System.ComponentModel.ISupportInitialize)(this.uxMovimientos)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label uxLabelConvenio;
        private System.Windows.Forms.DataGridView uxMovimientos;
    }
}

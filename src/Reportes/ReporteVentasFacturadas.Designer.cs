namespace CarWash.Reportes
{
    partial class ReporteVentasFacturadas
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
            this.uxPanelFiltro = new System.Windows.Forms.Panel();
            this.uxLabelFechaInicio = new System.Windows.Forms.Label();
            this.uxFechaInicio = new System.Windows.Forms.DateTimePicker();
            this.uxLabelFechaFinal = new System.Windows.Forms.Label();
            this.uxFechaFinal = new System.Windows.Forms.DateTimePicker();
            this.uxVentas = new System.Windows.Forms.DataGridView();
            this.uxLabelTotal = new System.Windows.Forms.Label();
            this.uxPanelFiltro.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxVentas)).BeginInit();
            this.SuspendLayout();
            // 
            // uxPanelFiltro
            // 
            this.uxPanelFiltro.Controls.Add(this.uxLabelFechaInicio);
            this.uxPanelFiltro.Controls.Add(this.uxFechaInicio);
            this.uxPanelFiltro.Controls.Add(this.uxLabelFechaFinal);
            this.uxPanelFiltro.Controls.Add(this.uxFechaFinal);
            this.uxPanelFiltro.Dock = System.Windows.Forms.DockStyle.Top;
            this.uxPanelFiltro.Location = new System.Drawing.Point(0, 0);
            this.uxPanelFiltro.Name = "uxPanelFiltro";
            this.uxPanelFiltro.Size = new System.Drawing.Size(700, 35);
            this.uxPanelFiltro.TabIndex = 0;
            // 
            // uxLabelFechaInicio
            // 
            this.uxLabelFechaInicio.AutoSize = true;
            this.uxLabelFechaInicio.Location = new System.Drawing.Point(13, 12);
            this.uxLabelFechaInicio.Name = "uxLabelFechaInicio";
            this.uxLabelFechaInicio.Size = new System.Drawing.Size(83, 13);
            this.uxLabelFechaInicio.TabIndex = 0;
            this.uxLabelFechaInicio.Text = "Fecha de Inicio:";
            // 
            // uxFechaInicio
            // 
            this.uxFechaInicio.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.uxFechaInicio.Location = new System.Drawing.Point(99, 8);
            this.uxFechaInicio.Name = "uxFechaInicio";
            this.uxFechaInicio.Size = new System.Drawing.Size(120, 20);
            this.uxFechaInicio.TabIndex = 1;
            this.uxFechaInicio.ValueChanged += new System.EventHandler(this.uxFecha_ValueChanged);
            // 
            // uxLabelFechaFinal
            // 
            this.uxLabelFechaFinal.AutoSize = true;
            this.uxLabelFechaFinal.Location = new System.Drawing.Point(240, 12);
            this.uxLabelFechaFinal.Name = "uxLabelFechaFinal";
            this.uxLabelFechaFinal.Size = new System.Drawing.Size(65, 13);
            this.uxLabelFechaFinal.TabIndex = 2;
            this.uxLabelFechaFinal.Text = "Fecha Final:";
            // 
            // uxFechaFinal
            // 
            this.uxFechaFinal.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.uxFechaFinal.Location = new System.Drawing.Point(311, 8);
            this.uxFechaFinal.Name = "uxFechaFinal";
            this.uxFechaFinal.Size = new System.Drawing.Size(120, 20);
            this.uxFechaFinal.TabIndex = 3;
            this.uxFechaFinal.ValueChanged += new System.EventHandler(this.uxFecha_ValueChanged);
            // 
            // uxVentas
            // 
            this.uxVentas.AllowUserToAddRows = false;
            this.uxVentas.AllowUserToDeleteRows = false;
            this.uxVentas.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.uxVentas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uxVentas.Location = new System.Drawing.Point(0, 35);
            this.uxVentas.Name = "uxVentas";
            this.uxVentas.ReadOnly = true;
            this.uxVentas.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.uxVentas.Size = new System.Drawing.Size(700, 342);
            this.uxVentas.TabIndex = 1;
            // 
            // uxLabelTotal
            // 
            this.uxLabelTotal.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.uxLabelTotal.Location = new System.Drawing.Point(0, 377);
            this.uxLabelTotal.Name = "uxLabelTotal";
            this.uxLabelTotal.Size = new System.Drawing.Size(700, 23);
            this.uxLabelTotal.TabIndex = 2;
            this.uxLabelTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ReporteVentasFacturadas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(700, 400);
            this.Controls.Add(this.uxVentas);
            this.Controls.Add(this.uxLabelTotal);
            this.Controls.Add(this.uxPanelFiltro);
            this.Name = "ReporteVentasFacturadas";
            this.Text = "Ventas facturadas";
            this.Load += new System.EventHandler(this.ReporteVentasFacturadas_Load);
            this.uxPanelFiltro.ResumeLayout(false);
            this.uxPanelFiltro.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxVentas)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel uxPanelFiltro;
        private System.Windows.Forms.Label uxLabelFechaInicio;
        private System.Windows.Forms.DateTimePicker uxFechaInicio;
        private System.Windows.Forms.Label uxLabelFechaFinal;
        private System.Windows.Forms.DateTimePicker uxFechaFinal;
        private System.Windows.Forms.DataGridView uxVentas;
        private System.Windows.Forms.Label uxLabelTotal;
    }
}

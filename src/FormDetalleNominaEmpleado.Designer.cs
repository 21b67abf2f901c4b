namespace CarWash
{
    partial class FormDetalleNominaEmpleado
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
            this.uxLabelEmpleado = new System.Windows.Forms.Label();
            this.uxEmpleado = new System.Windows.Forms.ComboBox();
            this.uxDetalle = new System.Windows.Forms.DataGridView();
            this.uxLabelTotal = new System.Windows.Forms.Label();
            this.uxPanelFiltro.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxDetalle)).BeginInit();
            this.SuspendLayout();
            // 
            // uxPanelFiltro
            // 
            this.uxPanelFiltro.Controls.Add(this.uxLabelFechaInicio);
            this.uxPanelFiltro.Controls.Add(this.uxFechaInicio);
            this.uxPanelFiltro.Controls.Add(this.uxLabelFechaFinal);
            this.uxPanelFiltro.Controls.Add(this.uxFechaFinal);
            this.uxPanelFiltro.Controls.Add(this.uxLabelEmpleado);
            this.uxPanelFiltro.Controls.Add(this.uxEmpleado);
            this.uxPanelFiltro.Dock = System.Windows.Forms.DockStyle.Top;
            this.uxPanelFiltro.Location = new System.Drawing.Point(0, 0);
            this.uxPanelFiltro.Name = "uxPanelFiltro";
            this.uxPanelFiltro.Size = new System.Drawing.Size(780, 35);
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
            // uxLabelEmpleado
            // 
            this.uxLabelEmpleado.AutoSize = true;
            this.uxLabelEmpleado.Location = new System.Drawing.Point(490, 12);
            this.uxLabelEmpleado.Name = "uxLabelEmpleado";
            this.uxLabelEmpleado.Size = new System.Drawing.Size(57, 13);
            this.uxLabelEmpleado.TabIndex = 4;
            this.uxLabelEmpleado.Text = "Empleado:";
            // 
            // uxEmpleado
            // 
            this.uxEmpleado.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uxEmpleado.Location = new System.Drawing.Point(553, 8);
            this.uxEmpleado.Name = "uxEmpleado";
            this.uxEmpleado.Size = new System.Drawing.Size(200, 21);
            this.uxEmpleado.TabIndex = 5;
            this.uxEmpleado.SelectionChangeCommitted += new System.EventHandler(this.uxEmpleado_SelectionChangeCommitted);
            // 
            // uxDetalle
            // 
            this.uxDetalle.AllowUserToAddRows = false;
            this.uxDetalle.AllowUserToDeleteRows = false;
            this.uxDetalle.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.uxDetalle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uxDetalle.Location = new System.Drawing.Point(0, 35);
            this.uxDetalle.Name = "uxDetalle";
            this.uxDetalle.ReadOnly = true;
            this.uxDetalle.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.uxDetalle.Size = new System.Drawing.Size(780, 342);
            this.uxDetalle.TabIndex = 1;
            // 
            // uxLabelTotal
            // 
            this.uxLabelTotal.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.uxLabelTotal.Location = new System.Drawing.Point(0, 377);
            this.uxLabelTotal.Name = "uxLabelTotal";
            this.uxLabelTotal.Size = new System.Drawing.Size(780, 23);
            this.uxLabelTotal.TabIndex = 2;
            this.uxLabelTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // FormDetalleNominaEmpleado
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(780, 400);
            this.Controls.Add(this.uxDetalle);
            this.Controls.Add(this.uxLabelTotal);
            this.Controls.Add(this.uxPanelFiltro);
            this.Name = "FormDetalleNominaEmpleado";
            this.Text = "Detalle de nómina por empleado";
            this.Load += new System.EventHandler(this.FormDetalleNominaEmpleado_Load);
            this.uxPanelFiltro.ResumeLayout(false);
            this.uxPanelFiltro.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxDetalle)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel uxPanelFiltro;
        private System.Windows.Forms.Label uxLabelFechaInicio;
        private System.Windows.Forms.DateTimePicker uxFechaInicio;
        private System.Windows.Forms.Label uxLabelFechaFinal;
        private System.Windows.Forms.DateTimePicker uxFechaFinal;
        private System.Windows.Forms.Label uxLabelEmpleado;
        private System.Windows.Forms.ComboBox uxEmpleado;
        private System.Windows.Forms.DataGridView uxDetalle;
        private System.Windows.Forms.Label uxLabelTotal;
    }
}

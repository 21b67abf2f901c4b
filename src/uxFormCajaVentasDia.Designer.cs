namespace CarWash
{
    partial class uxFormCajaVentasDia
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uxFormCajaVentasDia));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.uxDataGridViewVentas = new System.Windows.Forms.DataGridView();
            this.pkVenta = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cliente = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Status = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Categoria = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Matricula = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Usuario = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Fecha = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SubTotalEfectivo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SubTotalSpaPesos = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.total = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fkStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UsuarioCancelo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Empleado = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.uxContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.uxCancelarVentaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uxReimpresionTicketToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mandarFacturaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uxButtonCerrar = new System.Windows.Forms.Button();
            this.uxButtonImprimir = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.uxDataGridViewVentas)).BeginInit();
            this.uxContextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // uxDataGridViewVentas
            // 
            this.uxDataGridViewVentas.AllowUserToAddRows = false;
            this.uxDataGridViewVentas.AllowUserToDeleteRows = false;
            this.uxDataGridViewVentas.AllowUserToOrderColumns = true;
            this.uxDataGridViewVentas.AllowUserToResizeRows = false;
            resources.ApplyResources(this.uxDataGridViewVentas, "uxDataGridViewVentas");
            this.uxDataGridViewVentas.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.uxDataGridViewVentas.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.pkVenta,
            this.Cliente,
            this.Status,
            this.Categoria,
            this.Matricula,
            this.Usuario,
            this.Fecha,
            this.SubTotalEfectivo,
            this.SubTotalSpaPesos,
            this.total,
            this.fkStatus,
            this.UsuarioCancelo,
            this.Empleado});
            this.uxDataGridViewVentas.ContextMenuStrip = this.uxContextMenuStrip;
            this.uxDataGridViewVentas.MultiSelect = false;
            this.uxDataGridViewVentas.Name = "uxDataGridViewVentas";
            this.uxDataGridViewVentas.ReadOnly = true;
            this.uxDataGridViewVentas.RowHeadersVisible = false;
            this.uxDataGridViewVentas.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.uxDataGridViewVentas.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // pkVenta
            // 
            this.pkVenta.DataPropertyName = "pkVenta";
            resources.ApplyResources(this.pkVenta, "pkVenta");
            this.pkVenta.Name = "pkVenta";
            this.pkVenta.ReadOnly = true;
            // 
            // Cliente
            // 
            this.Cliente.DataPropertyName = "Cliente";
            resources.ApplyResources(this.Cliente, "Cliente");
            this.Cliente.Name = "Cliente";
            this.Cliente.ReadOnly = true;
            // 
            // Status
            // 
            this.Status.DataPropertyName = "Status";
            resources.ApplyResources(this.Status, "Status");
            this.Status.Name = "Status";
            this.Status.ReadOnly = true;
            this.Status.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Status.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Categoria
            // 
            this.Categoria.DataPropertyName = "Categoria";
            resources.ApplyResources(this.Categoria, "Categoria");
            this.Categoria.Name = "Categoria";
            this.Categoria.ReadOnly = true;
            this.Categoria.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Categoria.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Matricula
            // 
            this.Matricula.DataPropertyName = "Matricula";
            resources.ApplyResources(this.Matricula, "Matricula");
            this.Matricula.Name = "Matricula";
            this.Matricula.ReadOnly = true;
            this.Matricula.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Matricula.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Usuario
            // 
            this.Usuario.DataPropertyName = "Usuario";
            resources.ApplyResources(this.Usuario, "Usuario");
            this.Usuario.Name = "Usuario";
            this.Usuario.ReadOnly = true;
            this.Usuario.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Usuario.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Fecha
            // 
            this.Fecha.DataPropertyName = "Fecha";
            dataGridViewCellStyle2.Format = "G";
            dataGridViewCellStyle2.NullValue = null;
            this.Fecha.DefaultCellStyle = dataGridViewCellStyle2;
            this.Fecha.FillWeight = 130F;
            resources.ApplyResources(this.Fecha, "Fecha");
            this.Fecha.Name = "Fecha";
            this.Fecha.ReadOnly = true;
            this.Fecha.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Fecha.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // SubTotalEfectivo
            // 
            this.SubTotalEfectivo.DataPropertyName = "SubTotalEfectivo";
            dataGridViewCellStyle3.Format = "C2";
            dataGridViewCellStyle3.NullValue = null;
            this.SubTotalEfectivo.DefaultCellStyle = dataGridViewCellStyle3;
            resources.ApplyResources(this.SubTotalEfectivo, "SubTotalEfectivo");
            this.SubTotalEfectivo.Name = "SubTotalEfectivo";
            this.SubTotalEfectivo.ReadOnly = true;
            // 
            // SubTotalSpaPesos
            // 
            this.SubTotalSpaPesos.DataPropertyName = "SubTotalSpaPesos";
            dataGridViewCellStyle4.Format = "C2";
            dataGridViewCellStyle4.NullValue = null;
            this.SubTotalSpaPesos.DefaultCellStyle = dataGridViewCellStyle4;
            resources.ApplyResources(this.SubTotalSpaPesos, "SubTotalSpaPesos");
            this.SubTotalSpaPesos.Name = "SubTotalSpaPesos";
            this.SubTotalSpaPesos.ReadOnly = true;
            // 
            // total
            // 
            this.total.DataPropertyName = "total";
            dataGridViewCellStyle5.Format = "C2";
            dataGridViewCellStyle5.NullValue = null;
            this.total.DefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(this.total, "total");
            this.total.Name = "total";
            this.total.ReadOnly = true;
            // 
            // fkStatus
            // 
            this.fkStatus.DataPropertyName = "fkStatus";
            resources.ApplyResources(this.fkStatus, "fkStatus");
            this.fkStatus.Name = "fkStatus";
            this.fkStatus.ReadOnly = true;
            // 
            // UsuarioCancelo
            // 
            this.UsuarioCancelo.DataPropertyName = "UsuarioCancelo";
            resources.ApplyResources(this.UsuarioCancelo, "UsuarioCancelo");
            this.UsuarioCancelo.Name = "UsuarioCancelo";
            this.UsuarioCancelo.ReadOnly = true;
            // 
            // Empleado
            // 
            this.Empleado.DataPropertyName = "Empleado";
            resources.ApplyResources(this.Empleado, "Empleado");
            this.Empleado.Name = "Empleado";
            this.Empleado.ReadOnly = true;
            // 
            // uxContextMenuStrip
            // 
            this.uxContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uxCancelarVentaToolStripMenuItem,
            this.uxReimpresionTicketToolStripMenuItem,
            this.mandarFacturaToolStripMenuItem});
            this.uxContextMenuStrip.Name = "uxContextMenuStrip";
            resources.ApplyResources(this.uxContextMenuStrip, "uxContextMenuStrip");
            this.uxContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.uxContextMenuStrip_Opening);
            // 
            // uxCancelarVentaToolStripMenuItem
            // 
            this.uxCancelarVentaToolStripMenuItem.Name = "uxCancelarVentaToolStripMenuItem";
            resources.ApplyResources(this.uxCancelarVentaToolStripMenuItem, "uxCancelarVentaToolStripMenuItem");
            this.uxCancelarVentaToolStripMenuItem.Click += new System.EventHandler(this.uxCancelarVentaToolStripMenuItem_Click);
            // 
            // uxReimpresionTicketToolStripMenuItem
            // 
            this.uxReimpresionTicketToolStripMenuItem.Name = "uxReimpresionTicketToolStripMenuItem";
            resources.ApplyResources(this.uxReimpresionTicketToolStripMenuItem, "uxReimpresionTicketToolStripMenuItem");
            this.uxReimpresionTicketToolStripMenuItem.Click += new System.EventHandler(this.uxReimpresionTicketToolStripMenuItem_Click);
            // 
            // mandarFacturaToolStripMenuItem
            // 
            this.mandarFacturaToolStripMenuItem.Name = "mandarFacturaToolStripMenuItem";
            resources.ApplyResources(this.mandarFacturaToolStripMenuItem, "mandarFacturaToolStripMenuItem");
            this.mandarFacturaToolStripMenuItem.Click += new System.EventHandler(this.mandarFacturaToolStripMenuItem_Click);
            // 
            // uxButtonCerrar
            // 
            resources.ApplyResources(this.uxButtonCerrar, "uxButtonCerrar");
            this.uxButtonCerrar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.uxButtonCerrar.Name = "uxButtonCerrar";
            this.uxButtonCerrar.UseVisualStyleBackColor = true;
            // 
            // uxButtonImprimir
            // 
            resources.ApplyResources(this.uxButtonImprimir, "uxButtonImprimir");
            this.uxButtonImprimir.Name = "uxButtonImprimir";
            this.uxButtonImprimir.UseVisualStyleBackColor = true;
            this.uxButtonImprimir.Click += new System.EventHandler(this.uxButtonImprimir_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Image = global::CarWash.Properties.Resources.Info;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // uxFormCajaVentasDia
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.uxButtonCerrar;
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.uxButtonCerrar);
            this.Controls.Add(this.uxButtonImprimir);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.uxDataGridViewVentas);
            this.MinimizeBox = false;
            this.Name = "uxFormCajaVentasDia";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.uxDataGridViewVentas)).EndInit();
            this.uxContextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView uxDataGridViewVentas;
        private System.Windows.Forms.Button uxButtonCerrar;
        private System.Windows.Forms.ContextMenuStrip uxContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem uxCancelarVentaToolStripMenuItem;
        private System.Windows.Forms.Button uxButtonImprimir;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.DataGridViewTextBoxColumn pkVenta;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cliente;
        private System.Windows.Forms.DataGridViewTextBoxColumn Status;
        private System.Windows.Forms.DataGridViewTextBoxColumn Categoria;
        private System.Windows.Forms.DataGridViewTextBoxColumn Matricula;
        private System.Windows.Forms.DataGridViewTextBoxColumn Usuario;
        private System.Windows.Forms.DataGridViewTextBoxColumn Fecha;
        private System.Windows.Forms.DataGridViewTextBoxColumn SubTotalEfectivo;
        private System.Windows.Forms.DataGridViewTextBoxColumn SubTotalSpaPesos;
        private System.Windows.Forms.DataGridViewTextBoxColumn total;
        private System.Windows.Forms.DataGridViewTextBoxColumn fkStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn UsuarioCancelo;
        private System.Windows.Forms.DataGridViewTextBoxColumn Empleado;
        private System.Windows.Forms.ToolStripMenuItem uxReimpresionTicketToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mandarFacturaToolStripMenuItem;
    }
}

namespace CarWash
{
    partial class uxFormInventario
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uxFormInventario));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.uxToolStrip = new System.Windows.Forms.ToolStrip();
            this.uxToolStripButtonGuardar = new System.Windows.Forms.ToolStripButton();
            this.uxTabControl = new System.Windows.Forms.TabControl();
            this.uxTabPageUnidades = new System.Windows.Forms.TabPage();
            this.uxDataGridViewUnidades = new System.Windows.Forms.DataGridView();
            this.pkUnidad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NombreUnidad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.uxTabPageConversiones = new System.Windows.Forms.TabPage();
            this.uxDataGridViewUnidadesConversion = new System.Windows.Forms.DataGridView();
            this.uxComboUnidadEntrada = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.uxComboUnidadSalida = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Factor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.uxTabProductos = new System.Windows.Forms.TabPage();
            this.uxDataGridViewProductos = new System.Windows.Forms.DataGridView();
            this.pkProducto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nombre = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PrecioUnidadConsumo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.uxProductoUnidadCompra = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.uxProductoUnidadConsumo = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.CantidadConsumo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.uxContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.agregarProductoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uxTabConsumibles = new System.Windows.Forms.TabPage();
            this.uxDataGridViewServicioProducto = new System.Windows.Forms.DataGridView();
            this.pkServicioProducto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fkServicio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fkCategoria = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.uxComboProducto = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Cantidad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.uxComboCategoria = new System.Windows.Forms.ComboBox();
            this.uxLabelCategoria = new System.Windows.Forms.Label();
            this.uxComboServicio = new System.Windows.Forms.ComboBox();
            this.uxLabelServicio = new System.Windows.Forms.Label();
            this.uxToolStrip.SuspendLayout();
            this.uxTabControl.SuspendLayout();
            this.uxTabPageUnidades.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxDataGridViewUnidades)).BeginInit();
            this.uxTabPageConversiones.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxDataGridViewUnidadesConversion)).BeginInit();
            this.uxTabProductos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxDataGridViewProductos)).BeginInit();
            this.uxContextMenuStrip.SuspendLayout();
            this.uxTabConsumibles.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxDataGridViewServicioProducto)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // uxToolStrip
            // 
            this.uxToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uxToolStripButtonGuardar});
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
            // uxTabControl
            // 
            this.uxTabControl.Controls.Add(this.uxTabPageUnidades);
            this.uxTabControl.Controls.Add(this.uxTabPageConversiones);
            this.uxTabControl.Controls.Add(this.uxTabProductos);
            this.uxTabControl.Controls.Add(this.uxTabConsumibles);
            resources.ApplyResources(this.uxTabControl, "uxTabControl");
            this.uxTabControl.Name = "uxTabControl";
            this.uxTabControl.SelectedIndex = 0;
            this.uxTabControl.Selected += new System.Windows.Forms.TabControlEventHandler(this.uxTabControl_Selected);
            // 
            // uxTabPageUnidades
            // 
            this.uxTabPageUnidades.Controls.Add(this.uxDataGridViewUnidades);
            resources.ApplyResources(this.uxTabPageUnidades, "uxTabPageUnidades");
            this.uxTabPageUnidades.Name = "uxTabPageUnidades";
            this.uxTabPageUnidades.UseVisualStyleBackColor = true;
            // 
            // uxDataGridViewUnidades
            // 
            this.uxDataGridViewUnidades.AllowUserToOrderColumns = true;
            this.uxDataGridViewUnidades.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.uxDataGridViewUnidades.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.pkUnidad,
            this.NombreUnidad});
            resources.ApplyResources(this.uxDataGridViewUnidades, "uxDataGridViewUnidades");
            this.uxDataGridViewUnidades.Name = "uxDataGridViewUnidades";
            this.uxDataGridViewUnidades.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            // 
            // pkUnidad
            // 
            this.pkUnidad.DataPropertyName = "pkUnidad";
            this.pkUnidad.FillWeight = 50F;
            resources.ApplyResources(this.pkUnidad, "pkUnidad");
            this.pkUnidad.Name = "pkUnidad";
            this.pkUnidad.ReadOnly = true;
            // 
            // NombreUnidad
            // 
            this.NombreUnidad.DataPropertyName = "Nombre";
            this.NombreUnidad.FillWeight = 150F;
            resources.ApplyResources(this.NombreUnidad, "NombreUnidad");
            this.NombreUnidad.MaxInputLength = 50;
            this.NombreUnidad.Name = "NombreUnidad";
            // 
            // uxTabPageConversiones
            // 
            this.uxTabPageConversiones.Controls.Add(this.uxDataGridViewUnidadesConversion);
            resources.ApplyResources(this.uxTabPageConversiones, "uxTabPageConversiones");
            this.uxTabPageConversiones.Name = "uxTabPageConversiones";
            this.uxTabPageConversiones.UseVisualStyleBackColor = true;
            // 
            // uxDataGridViewUnidadesConversion
            // 
            this.uxDataGridViewUnidadesConversion.AllowUserToOrderColumns = true;
            this.uxDataGridViewUnidadesConversion.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.uxDataGridViewUnidadesConversion.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.uxComboUnidadEntrada,
            this.uxComboUnidadSalida,
            this.Factor});
            resources.ApplyResources(this.uxDataGridViewUnidadesConversion, "uxDataGridViewUnidadesConversion");
            this.uxDataGridViewUnidadesConversion.Name = "uxDataGridViewUnidadesConversion";
            this.uxDataGridViewUnidadesConversion.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            // 
            // uxComboUnidadEntrada
            // 
            this.uxComboUnidadEntrada.DataPropertyName = "fkUnidadEntrada";
            this.uxComboUnidadEntrada.DisplayStyleForCurrentCellOnly = true;
            resources.ApplyResources(this.uxComboUnidadEntrada, "uxComboUnidadEntrada");
            this.uxComboUnidadEntrada.Name = "uxComboUnidadEntrada";
            // 
            // uxComboUnidadSalida
            // 
            this.uxComboUnidadSalida.DataPropertyName = "fkUnidadSalida";
            this.uxComboUnidadSalida.DisplayStyleForCurrentCellOnly = true;
            resources.ApplyResources(this.uxComboUnidadSalida, "uxComboUnidadSalida");
            this.uxComboUnidadSalida.Name = "uxComboUnidadSalida";
            // 
            // Factor
            // 
            this.Factor.DataPropertyName = "Factor";
            resources.ApplyResources(this.Factor, "Factor");
            this.Factor.MaxInputLength = 25;
            this.Factor.Name = "Factor";
            // 
            // uxTabProductos
            // 
            this.uxTabProductos.Controls.Add(this.uxDataGridViewProductos);
            resources.ApplyResources(this.uxTabProductos, "uxTabProductos");
            this.uxTabProductos.Name = "uxTabProductos";
            this.uxTabProductos.UseVisualStyleBackColor = true;
            // 
            // uxDataGridViewProductos
            // 
            this.uxDataGridViewProductos.AllowUserToOrderColumns = true;
            this.uxDataGridViewProductos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.uxDataGridViewProductos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.pkProducto,
            this.Nombre,
            this.PrecioUnidadConsumo,
            this.uxProductoUnidadCompra,
            this.uxProductoUnidadConsumo,
            this.CantidadConsumo});
            this.uxDataGridViewProductos.ContextMenuStrip = this.uxContextMenuStrip;
            resources.ApplyResources(this.uxDataGridViewProductos, "uxDataGridViewProductos");
            this.uxDataGridViewProductos.Name = "uxDataGridViewProductos";
            this.uxDataGridViewProductos.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.uxDataGridViewProductos.RowValidating += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.uxDataGridViewProductos_RowValidating);
            this.uxDataGridViewProductos.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.uxDataGridViewProductos_UserDeletingRow);
            // 
            // pkProducto
            // 
            this.pkProducto.DataPropertyName = "pkProducto";
            this.pkProducto.FillWeight = 50F;
            resources.ApplyResources(this.pkProducto, "pkProducto");
            this.pkProducto.Name = "pkProducto";
            this.pkProducto.ReadOnly = true;
            // 
            // Nombre
            // 
            this.Nombre.DataPropertyName = "Nombre";
            this.Nombre.FillWeight = 200F;
            resources.ApplyResources(this.Nombre, "Nombre");
            this.Nombre.MaxInputLength = 50;
            this.Nombre.Name = "Nombre";
            // 
            // PrecioUnidadConsumo
            // 
            this.PrecioUnidadConsumo.DataPropertyName = "PrecioUnidadConsumo";
            dataGridViewCellStyle1.Format = "C2";
            dataGridViewCellStyle1.NullValue = null;
            this.PrecioUnidadConsumo.DefaultCellStyle = dataGridViewCellStyle1;
            this.PrecioUnidadConsumo.FillWeight = 70F;
            resources.ApplyResources(this.PrecioUnidadConsumo, "PrecioUnidadConsumo");
            this.PrecioUnidadConsumo.MaxInputLength = 20;
            this.PrecioUnidadConsumo.Name = "PrecioUnidadConsumo";
            // 
            // uxProductoUnidadCompra
            // 
            this.uxProductoUnidadCompra.DataPropertyName = "fkUnidadCompra";
            this.uxProductoUnidadCompra.DisplayStyleForCurrentCellOnly = true;
            resources.ApplyResources(this.uxProductoUnidadCompra, "uxProductoUnidadCompra");
            this.uxProductoUnidadCompra.Name = "uxProductoUnidadCompra";
            // 
            // uxProductoUnidadConsumo
            // 
            this.uxProductoUnidadConsumo.DataPropertyName = "fkUnidadConsumo";
            this.uxProductoUnidadConsumo.DisplayStyleForCurrentCellOnly = true;
            resources.ApplyResources(this.uxProductoUnidadConsumo, "uxProductoUnidadConsumo");
            this.uxProductoUnidadConsumo.Name = "uxProductoUnidadConsumo";
            // 
            // CantidadConsumo
            // 
            this.CantidadConsumo.DataPropertyName = "CantidadConsumo";
            resources.ApplyResources(this.CantidadConsumo, "CantidadConsumo");
            this.CantidadConsumo.MaxInputLength = 50;
            this.CantidadConsumo.Name = "CantidadConsumo";
            // 
            // uxContextMenuStrip
            // 
            this.uxContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.agregarProductoToolStripMenuItem});
            this.uxContextMenuStrip.Name = "uxContextMenuStrip";
            resources.ApplyResources(this.uxContextMenuStrip, "uxContextMenuStrip");
            // 
            // agregarProductoToolStripMenuItem
            // 
            this.agregarProductoToolStripMenuItem.Name = "agregarProductoToolStripMenuItem";
            resources.ApplyResources(this.agregarProductoToolStripMenuItem, "agregarProductoToolStripMenuItem");
            this.agregarProductoToolStripMenuItem.Click += new System.EventHandler(this.agregarProductoToolStripMenuItem_Click);
            // 
            // uxTabConsumibles
            // 
            this.uxTabConsumibles.Controls.Add(this.uxDataGridViewServicioProducto);
            this.uxTabConsumibles.Controls.Add(this.panel1);
            resources.ApplyResources(this.uxTabConsumibles, "uxTabConsumibles");
            this.uxTabConsumibles.Name = "uxTabConsumibles";
            this.uxTabConsumibles.UseVisualStyleBackColor = true;
            // 
            // uxDataGridViewServicioProducto
            // 
            this.uxDataGridViewServicioProducto.AllowUserToOrderColumns = true;
            this.uxDataGridViewServicioProducto.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.uxDataGridViewServicioProducto.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.pkServicioProducto,
            this.fkServicio,
            this.fkCategoria,
            this.uxComboProducto,
            this.Cantidad});
            resources.ApplyResources(this.uxDataGridViewServicioProducto, "uxDataGridViewServicioProducto");
            this.uxDataGridViewServicioProducto.MultiSelect = false;
            this.uxDataGridViewServicioProducto.Name = "uxDataGridViewServicioProducto";
            this.uxDataGridViewServicioProducto.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.uxDataGridViewServicioProducto.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.uxDataGridViewServicioProducto_RowsAdded);
            // 
            // pkServicioProducto
            // 
            this.pkServicioProducto.DataPropertyName = "pkServicioProducto";
            resources.ApplyResources(this.pkServicioProducto, "pkServicioProducto");
            this.pkServicioProducto.Name = "pkServicioProducto";
            // 
            // fkServicio
            // 
            this.fkServicio.DataPropertyName = "fkServicio";
            resources.ApplyResources(this.fkServicio, "fkServicio");
            this.fkServicio.Name = "fkServicio";
            // 
            // fkCategoria
            // 
            this.fkCategoria.DataPropertyName = "fkCategoria";
            resources.ApplyResources(this.fkCategoria, "fkCategoria");
            this.fkCategoria.Name = "fkCategoria";
            // 
            // uxComboProducto
            // 
            this.uxComboProducto.DataPropertyName = "fkProducto";
            this.uxComboProducto.DisplayStyleForCurrentCellOnly = true;
            resources.ApplyResources(this.uxComboProducto, "uxComboProducto");
            this.uxComboProducto.Name = "uxComboProducto";
            // 
            // Cantidad
            // 
            this.Cantidad.DataPropertyName = "CantidadConsumo";
            resources.ApplyResources(this.Cantidad, "Cantidad");
            this.Cantidad.MaxInputLength = 20;
            this.Cantidad.Name = "Cantidad";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.uxComboCategoria);
            this.panel1.Controls.Add(this.uxLabelCategoria);
            this.panel1.Controls.Add(this.uxComboServicio);
            this.panel1.Controls.Add(this.uxLabelServicio);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // uxComboCategoria
            // 
            this.uxComboCategoria.DisplayMember = "Nombre";
            this.uxComboCategoria.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uxComboCategoria.FormattingEnabled = true;
            resources.ApplyResources(this.uxComboCategoria, "uxComboCategoria");
            this.uxComboCategoria.Name = "uxComboCategoria";
            this.uxComboCategoria.ValueMember = "pkCategoria";
            this.uxComboCategoria.SelectedIndexChanged += new System.EventHandler(this.uxComboCategoria_SelectedIndexChanged);
            // 
            // uxLabelCategoria
            // 
            resources.ApplyResources(this.uxLabelCategoria, "uxLabelCategoria");
            this.uxLabelCategoria.Name = "uxLabelCategoria";
            // 
            // uxComboServicio
            // 
            this.uxComboServicio.DisplayMember = "Nombre";
            this.uxComboServicio.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uxComboServicio.FormattingEnabled = true;
            resources.ApplyResources(this.uxComboServicio, "uxComboServicio");
            this.uxComboServicio.Name = "uxComboServicio";
            this.uxComboServicio.ValueMember = "pkServicio";
            this.uxComboServicio.SelectedIndexChanged += new System.EventHandler(this.uxComboServicio_SelectedIndexChanged);
            // 
            // uxLabelServicio
            // 
            resources.ApplyResources(this.uxLabelServicio, "uxLabelServicio");
            this.uxLabelServicio.Name = "uxLabelServicio";
            // 
            // uxFormInventario
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.uxTabControl);
            this.Controls.Add(this.uxToolStrip);
            this.Name = "uxFormInventario";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.uxToolStrip.ResumeLayout(false);
            this.uxToolStrip.PerformLayout();
            this.uxTabControl.ResumeLayout(false);
            this.uxTabPageUnidades.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxDataGridViewUnidades)).EndInit();
            this.uxTabPageConversiones.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxDataGridViewUnidadesConversion)).EndInit();
            this.uxTabProductos.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxDataGridViewProductos)).EndInit();
            this.uxContextMenuStrip.ResumeLayout(false);
            this.uxTabConsumibles.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxDataGridViewServicioProducto)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip uxToolStrip;
        private System.Windows.Forms.ToolStripButton uxToolStripButtonGuardar;
        private System.Windows.Forms.TabControl uxTabControl;
        private System.Windows.Forms.TabPage uxTabProductos;
        private System.Windows.Forms.TabPage uxTabConsumibles;
        private System.Windows.Forms.DataGridView uxDataGridViewProductos;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label uxLabelCategoria;
        private System.Windows.Forms.ComboBox uxComboServicio;
        private System.Windows.Forms.Label uxLabelServicio;
        private System.Windows.Forms.DataGridView uxDataGridViewServicioProducto;
        private System.Windows.Forms.ComboBox uxComboCategoria;
        private System.Windows.Forms.TabPage uxTabPageUnidades;
        private System.Windows.Forms.TabPage uxTabPageConversiones;
        private System.Windows.Forms.DataGridView uxDataGridViewUnidades;
        private System.Windows.Forms.DataGridView uxDataGridViewUnidadesConversion;
        private System.Windows.Forms.ContextMenuStrip uxContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem agregarProductoToolStripMenuItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn pkServicioProducto;
        private System.Windows.Forms.DataGridViewTextBoxColumn fkServicio;
        private System.Windows.Forms.DataGridViewTextBoxColumn fkCategoria;
        private System.Windows.Forms.DataGridViewComboBoxColumn uxComboProducto;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cantidad;
        private System.Windows.Forms.DataGridViewTextBoxColumn pkUnidad;
        private System.Windows.Forms.DataGridViewTextBoxColumn NombreUnidad;
        private System.Windows.Forms.DataGridViewComboBoxColumn uxComboUnidadEntrada;
        private System.Windows.Forms.DataGridViewComboBoxColumn uxComboUnidadSalida;
        private System.Windows.Forms.DataGridViewTextBoxColumn Factor;
        private System.Windows.Forms.DataGridViewTextBoxColumn pkProducto;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nombre;
        private System.Windows.Forms.DataGridViewTextBoxColumn PrecioUnidadConsumo;
        private System.Windows.Forms.DataGridViewComboBoxColumn uxProductoUnidadCompra;
        private System.Windows.Forms.DataGridViewComboBoxColumn uxProductoUnidadConsumo;
        private System.Windows.Forms.DataGridViewTextBoxColumn CantidadConsumo;
    }
}

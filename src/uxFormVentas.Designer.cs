namespace CarWash
{
    partial class uxFormVentas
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uxFormVentas));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource1 = new Microsoft.Reporting.WinForms.ReportDataSource();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            this.detalleClienteBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.detalleClienteDataSet = new CarWash.Reportes.DetalleClienteDataSet();
            this.uxSplitContainer = new System.Windows.Forms.SplitContainer();
            this.uxDataGridViewServiciosCategoria = new System.Windows.Forms.DataGridView();
            this.pkVentaDetalle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pkDepartamento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Departamento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NombreServicio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PrecioLista = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DescuentoPorcentaje = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DescuentoPromocion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Especial = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PrecioVenta = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.uxContextMenuDetalleVenta = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.uxBorrarServicioToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.uxPrecioEspecialToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uxServicioEspecialToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uxPanelDetalleVenta = new System.Windows.Forms.Panel();
            this.uxLabelVentaDetalle = new System.Windows.Forms.Label();
            this.uxLabelCategoria = new System.Windows.Forms.Label();
            this.uxLavadorComboBox = new System.Windows.Forms.ComboBox();
            this.uxComboBoxCategoria = new System.Windows.Forms.ComboBox();
            this.uxLavadorLabel = new System.Windows.Forms.Label();
            this.uxLabelDepartamento = new System.Windows.Forms.Label();
            this.uxTextBoxDescripcion = new System.Windows.Forms.TextBox();
            this.uxComboBoxDepartamento = new System.Windows.Forms.ComboBox();
            this.uxLabelDescripcion = new System.Windows.Forms.Label();
            this.uxLabelServicios = new System.Windows.Forms.Label();
            this.uxListBoxServicios = new System.Windows.Forms.ListBox();
            this.uxButtonAgregarServicio = new System.Windows.Forms.Button();
            this.uxDescuentosPanel = new System.Windows.Forms.Panel();
            this.lblDeClic = new System.Windows.Forms.Label();
            this.uxLabelDescuentosEspeciales = new System.Windows.Forms.Label();
            this.uxLabelTotal = new System.Windows.Forms.Label();
            this.uxLabelNombrePromocion = new System.Windows.Forms.Label();
            this.uxTxtTotal = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.uxLabelPromocion = new System.Windows.Forms.Label();
            this.uxLabelDescuentos = new System.Windows.Forms.Label();
            this.uxComboPromocion = new System.Windows.Forms.ComboBox();
            this.uxLabeldescuentoEspecial = new System.Windows.Forms.Label();
            this.uxAplicarPromocion = new System.Windows.Forms.Button();
            this.uxTextBoxDescuentoEspecial = new System.Windows.Forms.TextBox();
            this.uxTextSubtotal = new System.Windows.Forms.TextBox();
            this.uxTextBoxDescuentoMembresia = new System.Windows.Forms.TextBox();
            this.uxLabelDescPromocion = new System.Windows.Forms.Label();
            this.uxLabelDescuentoMembresia = new System.Windows.Forms.Label();
            this.uxTextBoxDescuentoPromocion = new System.Windows.Forms.TextBox();
            this.uxLabelSpaPesos = new System.Windows.Forms.Label();
            this.uxButtonCancelar = new System.Windows.Forms.Button();
            this.uxLabelSubtotalEfectivo = new System.Windows.Forms.Label();
            this.uxTextBoxSubTotalSpaPesos = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.uxButtonTerminar = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.uxTxtInfoCliente = new System.Windows.Forms.TextBox();
            this.uxDataGridAdicionales = new System.Windows.Forms.DataGridView();
            this.pkAuto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.uxCmbTipoMembresia = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Matricula = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Categoria = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.reportViewer1 = new Microsoft.Reporting.WinForms.ReportViewer();
            this.label2 = new System.Windows.Forms.Label();
            this.uxLabelDetalleServicios = new System.Windows.Forms.Label();
            this.uxDataGridViewDetalleServicios = new System.Windows.Forms.DataGridView();
            this.NombreDepartamento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NombreServicioDetalle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cantidad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.uxPanelArriba = new System.Windows.Forms.Panel();
            this.uxLabelNotas = new System.Windows.Forms.Label();
            this.uxButtonGuardar = new System.Windows.Forms.Button();
            this.uxTextBoxObservaciones = new System.Windows.Forms.TextBox();
            this.uxButtonObservaciones = new System.Windows.Forms.Button();
            this.uxButtonIniciar = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.uxTextBoxMatricula = new System.Windows.Forms.TextBox();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.uxButtonAbrirCaja = new System.Windows.Forms.ToolStripButton();
            this.uxButtonCierreX = new System.Windows.Forms.ToolStripButton();
            this.uxButtonCerrarCaja = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.uxButtonDescuentosEspeciales = new System.Windows.Forms.ToolStripButton();
            this.uxButtonVentasDia = new System.Windows.Forms.ToolStripButton();
            this.detalleClienteTableAdapter = new CarWash.Reportes.DetalleClienteDataSetTableAdapters.DetalleClienteTableAdapter();
            ((System.ComponentModel.ISupportInitialize)(this.detalleClienteBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.detalleClienteDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxSplitContainer)).BeginInit();
            this.uxSplitContainer.Panel1.SuspendLayout();
            this.uxSplitContainer.Panel2.SuspendLayout();
            this.uxSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxDataGridViewServiciosCategoria)).BeginInit();
            this.uxContextMenuDetalleVenta.SuspendLayout();
            this.uxPanelDetalleVenta.SuspendLayout();
            this.uxDescuentosPanel.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxDataGridAdicionales)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxDataGridViewDetalleServicios)).BeginInit();
            this.uxPanelArriba.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // detalleClienteBindingSource
            // 
            this.detalleClienteBindingSource.DataMember = "DetalleCliente";
            this.detalleClienteBindingSource.DataSource = this.detalleClienteDataSet;
            // 
            // detalleClienteDataSet
            // 
            this.detalleClienteDataSet.DataSetName = "DetalleClienteDataSet";
            this.detalleClienteDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // uxSplitContainer
            // 
            resources.ApplyResources(this.uxSplitContainer, "uxSplitContainer");
            this.uxSplitContainer.Name = "uxSplitContainer";
            // 
            // uxSplitContainer.Panel1
            // 
            this.uxSplitContainer.Panel1.Controls.Add(this.uxDataGridViewServiciosCategoria);
            this.uxSplitContainer.Panel1.Controls.Add(this.uxPanelDetalleVenta);
            this.uxSplitContainer.Panel1.Controls.Add(this.uxDescuentosPanel);
            // 
            // uxSplitContainer.Panel2
            // 
            this.uxSplitContainer.Panel2.Controls.Add(this.tableLayoutPanel1);
            // 
            // uxDataGridViewServiciosCategoria
            // 
            this.uxDataGridViewServiciosCategoria.AllowUserToAddRows = false;
            this.uxDataGridViewServiciosCategoria.AllowUserToDeleteRows = false;
            this.uxDataGridViewServiciosCategoria.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.uxDataGridViewServiciosCategoria.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.uxDataGridViewServiciosCategoria.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.uxDataGridViewServiciosCategoria.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.pkVentaDetalle,
            this.pkDepartamento,
            this.Departamento,
            this.NombreServicio,
            this.PrecioLista,
            this.DescuentoPorcentaje,
            this.DescuentoPromocion,
            this.Especial,
            this.PrecioVenta});
            this.uxDataGridViewServiciosCategoria.ContextMenuStrip = this.uxContextMenuDetalleVenta;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.uxDataGridViewServiciosCategoria.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.uxDataGridViewServiciosCategoria, "uxDataGridViewServiciosCategoria");
            this.uxDataGridViewServiciosCategoria.MultiSelect = false;
            this.uxDataGridViewServiciosCategoria.Name = "uxDataGridViewServiciosCategoria";
            this.uxDataGridViewServiciosCategoria.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.uxDataGridViewServiciosCategoria.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.uxDataGridViewServiciosCategoria.RowHeadersVisible = false;
            this.uxDataGridViewServiciosCategoria.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // pkVentaDetalle
            // 
            this.pkVentaDetalle.DataPropertyName = "pkVentaDetalle";
            dataGridViewCellStyle4.Format = "d";
            dataGridViewCellStyle4.NullValue = null;
            this.pkVentaDetalle.DefaultCellStyle = dataGridViewCellStyle4;
            resources.ApplyResources(this.pkVentaDetalle, "pkVentaDetalle");
            this.pkVentaDetalle.Name = "pkVentaDetalle";
            this.pkVentaDetalle.ReadOnly = true;
            // 
            // pkDepartamento
            // 
            this.pkDepartamento.DataPropertyName = "pkDepartamento";
            resources.ApplyResources(this.pkDepartamento, "pkDepartamento");
            this.pkDepartamento.Name = "pkDepartamento";
            this.pkDepartamento.ReadOnly = true;
            // 
            // Departamento
            // 
            this.Departamento.DataPropertyName = "NombreDepartamento";
            resources.ApplyResources(this.Departamento, "Departamento");
            this.Departamento.Name = "Departamento";
            this.Departamento.ReadOnly = true;
            // 
            // NombreServicio
            // 
            this.NombreServicio.DataPropertyName = "NombreServicio";
            resources.ApplyResources(this.NombreServicio, "NombreServicio");
            this.NombreServicio.Name = "NombreServicio";
            this.NombreServicio.ReadOnly = true;
            // 
            // PrecioLista
            // 
            this.PrecioLista.DataPropertyName = "PrecioLista";
            dataGridViewCellStyle5.Format = "C2";
            dataGridViewCellStyle5.NullValue = null;
            this.PrecioLista.DefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(this.PrecioLista, "PrecioLista");
            this.PrecioLista.Name = "PrecioLista";
            this.PrecioLista.ReadOnly = true;
            // 
            // DescuentoPorcentaje
            // 
            this.DescuentoPorcentaje.DataPropertyName = "DescuentoPorcentaje";
            dataGridViewCellStyle6.Format = "0.##\\%";
            dataGridViewCellStyle6.NullValue = null;
            this.DescuentoPorcentaje.DefaultCellStyle = dataGridViewCellStyle6;
            this.DescuentoPorcentaje.FillWeight = 70F;
            resources.ApplyResources(this.DescuentoPorcentaje, "DescuentoPorcentaje");
            this.DescuentoPorcentaje.Name = "DescuentoPorcentaje";
            this.DescuentoPorcentaje.ReadOnly = true;
            // 
            // DescuentoPromocion
            // 
            this.DescuentoPromocion.DataPropertyName = "DescuentoPromocion";
            dataGridViewCellStyle7.Format = "C2";
            dataGridViewCellStyle7.NullValue = null;
            this.DescuentoPromocion.DefaultCellStyle = dataGridViewCellStyle7;
            this.DescuentoPromocion.FillWeight = 70F;
            resources.ApplyResources(this.DescuentoPromocion, "DescuentoPromocion");
            this.DescuentoPromocion.Name = "DescuentoPromocion";
            this.DescuentoPromocion.ReadOnly = true;
            // 
            // Especial
            // 
            this.Especial.DataPropertyName = "DescuentoEspecial";
            dataGridViewCellStyle8.Format = "C2";
            dataGridViewCellStyle8.NullValue = null;
            this.Especial.DefaultCellStyle = dataGridViewCellStyle8;
            resources.ApplyResources(this.Especial, "Especial");
            this.Especial.Name = "Especial";
            this.Especial.ReadOnly = true;
            // 
            // PrecioVenta
            // 
            this.PrecioVenta.DataPropertyName = "PrecioVenta";
            dataGridViewCellStyle9.Format = "C2";
            dataGridViewCellStyle9.NullValue = null;
            this.PrecioVenta.DefaultCellStyle = dataGridViewCellStyle9;
            resources.ApplyResources(this.PrecioVenta, "PrecioVenta");
            this.PrecioVenta.Name = "PrecioVenta";
            this.PrecioVenta.ReadOnly = true;
            // 
            // uxContextMenuDetalleVenta
            // 
            this.uxContextMenuDetalleVenta.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uxBorrarServicioToolStripMenuItem,
            this.toolStripSeparator2,
            this.uxPrecioEspecialToolStripMenuItem,
            this.uxServicioEspecialToolStripMenuItem});
            this.uxContextMenuDetalleVenta.Name = "uxContextMenuDetalleVenta";
            resources.ApplyResources(this.uxContextMenuDetalleVenta, "uxContextMenuDetalleVenta");
            // 
            // uxBorrarServicioToolStripMenuItem
            // 
            this.uxBorrarServicioToolStripMenuItem.Name = "uxBorrarServicioToolStripMenuItem";
            resources.ApplyResources(this.uxBorrarServicioToolStripMenuItem, "uxBorrarServicioToolStripMenuItem");
            this.uxBorrarServicioToolStripMenuItem.Click += new System.EventHandler(this.uxBorrarServicioToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // uxPrecioEspecialToolStripMenuItem
            // 
            this.uxPrecioEspecialToolStripMenuItem.Name = "uxPrecioEspecialToolStripMenuItem";
            resources.ApplyResources(this.uxPrecioEspecialToolStripMenuItem, "uxPrecioEspecialToolStripMenuItem");
            this.uxPrecioEspecialToolStripMenuItem.Click += new System.EventHandler(this.uxPrecioEspecialToolStripMenuItem_Click);
            // 
            // uxServicioEspecialToolStripMenuItem
            // 
            this.uxServicioEspecialToolStripMenuItem.Name = "uxServicioEspecialToolStripMenuItem";
            resources.ApplyResources(this.uxServicioEspecialToolStripMenuItem, "uxServicioEspecialToolStripMenuItem");
            this.uxServicioEspecialToolStripMenuItem.Click += new System.EventHandler(this.uxServicioEspecialToolStripMenuItem_Click);
            // 
            // uxPanelDetalleVenta
            // 
            this.uxPanelDetalleVenta.Controls.Add(this.uxLabelVentaDetalle);
            this.uxPanelDetalleVenta.Controls.Add(this.uxLabelCategoria);
            this.uxPanelDetalleVenta.Controls.Add(this.uxLavadorComboBox);
            this.uxPanelDetalleVenta.Controls.Add(this.uxComboBoxCategoria);
            this.uxPanelDetalleVenta.Controls.Add(this.uxLavadorLabel);
            this.uxPanelDetalleVenta.Controls.Add(this.uxLabelDepartamento);
            this.uxPanelDetalleVenta.Controls.Add(this.uxTextBoxDescripcion);
            this.uxPanelDetalleVenta.Controls.Add(this.uxComboBoxDepartamento);
            this.uxPanelDetalleVenta.Controls.Add(this.uxLabelDescripcion);
            this.uxPanelDetalleVenta.Controls.Add(this.uxLabelServicios);
            this.uxPanelDetalleVenta.Controls.Add(this.uxListBoxServicios);
            this.uxPanelDetalleVenta.Controls.Add(this.uxButtonAgregarServicio);
            resources.ApplyResources(this.uxPanelDetalleVenta, "uxPanelDetalleVenta");
            this.uxPanelDetalleVenta.Name = "uxPanelDetalleVenta";
            this.uxPanelDetalleVenta.Paint += new System.Windows.Forms.PaintEventHandler(this.uxPanelDetalleVenta_Paint);
            // 
            // uxLabelVentaDetalle
            // 
            resources.ApplyResources(this.uxLabelVentaDetalle, "uxLabelVentaDetalle");
            this.uxLabelVentaDetalle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.uxLabelVentaDetalle.Name = "uxLabelVentaDetalle";
            // 
            // uxLabelCategoria
            // 
            resources.ApplyResources(this.uxLabelCategoria, "uxLabelCategoria");
            this.uxLabelCategoria.Name = "uxLabelCategoria";
            // 
            // uxLavadorComboBox
            // 
            resources.ApplyResources(this.uxLavadorComboBox, "uxLavadorComboBox");
            this.uxLavadorComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uxLavadorComboBox.FormattingEnabled = true;
            this.uxLavadorComboBox.Name = "uxLavadorComboBox";
            // 
            // uxComboBoxCategoria
            // 
            resources.ApplyResources(this.uxComboBoxCategoria, "uxComboBoxCategoria");
            this.uxComboBoxCategoria.DisplayMember = "Nombre";
            this.uxComboBoxCategoria.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uxComboBoxCategoria.FormattingEnabled = true;
            this.uxComboBoxCategoria.Name = "uxComboBoxCategoria";
            this.uxComboBoxCategoria.ValueMember = "pkCategoria";
            this.uxComboBoxCategoria.SelectedValueChanged += new System.EventHandler(this.uxComboBoxCategoria_SelectedValueChanged);
            // 
            // uxLavadorLabel
            // 
            resources.ApplyResources(this.uxLavadorLabel, "uxLavadorLabel");
            this.uxLavadorLabel.Name = "uxLavadorLabel";
            // 
            // uxLabelDepartamento
            // 
            resources.ApplyResources(this.uxLabelDepartamento, "uxLabelDepartamento");
            this.uxLabelDepartamento.Name = "uxLabelDepartamento";
            // 
            // uxTextBoxDescripcion
            // 
            resources.ApplyResources(this.uxTextBoxDescripcion, "uxTextBoxDescripcion");
            this.uxTextBoxDescripcion.Name = "uxTextBoxDescripcion";
            this.uxTextBoxDescripcion.ReadOnly = true;
            // 
            // uxComboBoxDepartamento
            // 
            resources.ApplyResources(this.uxComboBoxDepartamento, "uxComboBoxDepartamento");
            this.uxComboBoxDepartamento.DisplayMember = "Nombre";
            this.uxComboBoxDepartamento.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uxComboBoxDepartamento.FormattingEnabled = true;
            this.uxComboBoxDepartamento.Name = "uxComboBoxDepartamento";
            this.uxComboBoxDepartamento.ValueMember = "pkDepartamento";
            this.uxComboBoxDepartamento.SelectedValueChanged += new System.EventHandler(this.uxComboBoxDepartamento_SelectedValueChanged);
            // 
            // uxLabelDescripcion
            // 
            resources.ApplyResources(this.uxLabelDescripcion, "uxLabelDescripcion");
            this.uxLabelDescripcion.Name = "uxLabelDescripcion";
            // 
            // uxLabelServicios
            // 
            resources.ApplyResources(this.uxLabelServicios, "uxLabelServicios");
            this.uxLabelServicios.Name = "uxLabelServicios";
            // 
            // uxListBoxServicios
            // 
            resources.ApplyResources(this.uxListBoxServicios, "uxListBoxServicios");
            this.uxListBoxServicios.DisplayMember = "Nombre";
            this.uxListBoxServicios.FormattingEnabled = true;
            this.uxListBoxServicios.Items.AddRange(new object[] {
            resources.GetString("uxListBoxServicios.Items"),
            resources.GetString("uxListBoxServicios.Items1"),
            resources.GetString("uxListBoxServicios.Items2"),
            resources.GetString("uxListBoxServicios.Items3"),
            resources.GetString("uxListBoxServicios.Items4"),
            resources.GetString("uxListBoxServicios.Items5"),
            resources.GetString("uxListBoxServicios.Items6"),
            resources.GetString("uxListBoxServicios.Items7"),
            resources.GetString("uxListBoxServicios.Items8"),
            resources.GetString("uxListBoxServicios.Items9")});
            this.uxListBoxServicios.MultiColumn = true;
            this.uxListBoxServicios.Name = "uxListBoxServicios";
            this.uxListBoxServicios.ValueMember = "pkServicio";
            this.uxListBoxServicios.SelectedValueChanged += new System.EventHandler(this.uxListBoxServicios_SelectedValueChanged);
            // 
            // uxButtonAgregarServicio
            // 
            resources.ApplyResources(this.uxButtonAgregarServicio, "uxButtonAgregarServicio");
            this.uxButtonAgregarServicio.Image = global::CarWash.Properties.Resources.Add;
            this.uxButtonAgregarServicio.Name = "uxButtonAgregarServicio";
            this.uxButtonAgregarServicio.UseVisualStyleBackColor = true;
            this.uxButtonAgregarServicio.Click += new System.EventHandler(this.uxButtonAgregarServicio_Click);
            // 
            // uxDescuentosPanel
            // 
            this.uxDescuentosPanel.Controls.Add(this.lblDeClic);
            this.uxDescuentosPanel.Controls.Add(this.uxLabelDescuentosEspeciales);
            this.uxDescuentosPanel.Controls.Add(this.uxLabelTotal);
            this.uxDescuentosPanel.Controls.Add(this.uxLabelNombrePromocion);
            this.uxDescuentosPanel.Controls.Add(this.uxTxtTotal);
            this.uxDescuentosPanel.Controls.Add(this.label6);
            this.uxDescuentosPanel.Controls.Add(this.uxLabelPromocion);
            this.uxDescuentosPanel.Controls.Add(this.uxLabelDescuentos);
            this.uxDescuentosPanel.Controls.Add(this.uxComboPromocion);
            this.uxDescuentosPanel.Controls.Add(this.uxLabeldescuentoEspecial);
            this.uxDescuentosPanel.Controls.Add(this.uxAplicarPromocion);
            this.uxDescuentosPanel.Controls.Add(this.uxTextBoxDescuentoEspecial);
            this.uxDescuentosPanel.Controls.Add(this.uxTextSubtotal);
            this.uxDescuentosPanel.Controls.Add(this.uxTextBoxDescuentoMembresia);
            this.uxDescuentosPanel.Controls.Add(this.uxLabelDescPromocion);
            this.uxDescuentosPanel.Controls.Add(this.uxLabelDescuentoMembresia);
            this.uxDescuentosPanel.Controls.Add(this.uxTextBoxDescuentoPromocion);
            this.uxDescuentosPanel.Controls.Add(this.uxLabelSpaPesos);
            this.uxDescuentosPanel.Controls.Add(this.uxButtonCancelar);
            this.uxDescuentosPanel.Controls.Add(this.uxLabelSubtotalEfectivo);
            this.uxDescuentosPanel.Controls.Add(this.uxTextBoxSubTotalSpaPesos);
            resources.ApplyResources(this.uxDescuentosPanel, "uxDescuentosPanel");
            this.uxDescuentosPanel.Name = "uxDescuentosPanel";
            // 
            // lblDeClic
            // 
            resources.ApplyResources(this.lblDeClic, "lblDeClic");
            this.lblDeClic.Name = "lblDeClic";
            // 
            // uxLabelDescuentosEspeciales
            // 
            resources.ApplyResources(this.uxLabelDescuentosEspeciales, "uxLabelDescuentosEspeciales");
            this.uxLabelDescuentosEspeciales.ForeColor = System.Drawing.Color.MidnightBlue;
            this.uxLabelDescuentosEspeciales.Name = "uxLabelDescuentosEspeciales";
            // 
            // uxLabelTotal
            // 
            resources.ApplyResources(this.uxLabelTotal, "uxLabelTotal");
            this.uxLabelTotal.Name = "uxLabelTotal";
            // 
            // uxLabelNombrePromocion
            // 
            resources.ApplyResources(this.uxLabelNombrePromocion, "uxLabelNombrePromocion");
            this.uxLabelNombrePromocion.Name = "uxLabelNombrePromocion";
            // 
            // uxTxtTotal
            // 
            resources.ApplyResources(this.uxTxtTotal, "uxTxtTotal");
            this.uxTxtTotal.Name = "uxTxtTotal";
            this.uxTxtTotal.ReadOnly = true;
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.ForeColor = System.Drawing.Color.MidnightBlue;
            this.label6.Name = "label6";
            // 
            // uxLabelPromocion
            // 
            resources.ApplyResources(this.uxLabelPromocion, "uxLabelPromocion");
            this.uxLabelPromocion.Name = "uxLabelPromocion";
            // 
            // uxLabelDescuentos
            // 
            resources.ApplyResources(this.uxLabelDescuentos, "uxLabelDescuentos");
            this.uxLabelDescuentos.ForeColor = System.Drawing.Color.Brown;
            this.uxLabelDescuentos.Name = "uxLabelDescuentos";
            // 
            // uxComboPromocion
            // 
            resources.ApplyResources(this.uxComboPromocion, "uxComboPromocion");
            this.uxComboPromocion.DisplayMember = "Nombre";
            this.uxComboPromocion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uxComboPromocion.FormattingEnabled = true;
            this.uxComboPromocion.Name = "uxComboPromocion";
            this.uxComboPromocion.ValueMember = "pkPromocion";
            // 
            // uxLabeldescuentoEspecial
            // 
            resources.ApplyResources(this.uxLabeldescuentoEspecial, "uxLabeldescuentoEspecial");
            this.uxLabeldescuentoEspecial.ForeColor = System.Drawing.Color.Brown;
            this.uxLabeldescuentoEspecial.Name = "uxLabeldescuentoEspecial";
            // 
            // uxAplicarPromocion
            // 
            resources.ApplyResources(this.uxAplicarPromocion, "uxAplicarPromocion");
            this.uxAplicarPromocion.Name = "uxAplicarPromocion";
            this.uxAplicarPromocion.UseVisualStyleBackColor = true;
            this.uxAplicarPromocion.Click += new System.EventHandler(this.uxAplicarPromocion_Click);
            // 
            // uxTextBoxDescuentoEspecial
            // 
            resources.ApplyResources(this.uxTextBoxDescuentoEspecial, "uxTextBoxDescuentoEspecial");
            this.uxTextBoxDescuentoEspecial.Name = "uxTextBoxDescuentoEspecial";
            this.uxTextBoxDescuentoEspecial.ReadOnly = true;
            // 
            // uxTextSubtotal
            // 
            resources.ApplyResources(this.uxTextSubtotal, "uxTextSubtotal");
            this.uxTextSubtotal.Name = "uxTextSubtotal";
            this.uxTextSubtotal.ReadOnly = true;
            // 
            // uxTextBoxDescuentoMembresia
            // 
            resources.ApplyResources(this.uxTextBoxDescuentoMembresia, "uxTextBoxDescuentoMembresia");
            this.uxTextBoxDescuentoMembresia.Name = "uxTextBoxDescuentoMembresia";
            this.uxTextBoxDescuentoMembresia.ReadOnly = true;
            // 
            // uxLabelDescPromocion
            // 
            resources.ApplyResources(this.uxLabelDescPromocion, "uxLabelDescPromocion");
            this.uxLabelDescPromocion.ForeColor = System.Drawing.Color.Brown;
            this.uxLabelDescPromocion.Name = "uxLabelDescPromocion";
            // 
            // uxLabelDescuentoMembresia
            // 
            resources.ApplyResources(this.uxLabelDescuentoMembresia, "uxLabelDescuentoMembresia");
            this.uxLabelDescuentoMembresia.ForeColor = System.Drawing.Color.Brown;
            this.uxLabelDescuentoMembresia.Name = "uxLabelDescuentoMembresia";
            // 
            // uxTextBoxDescuentoPromocion
            // 
            resources.ApplyResources(this.uxTextBoxDescuentoPromocion, "uxTextBoxDescuentoPromocion");
            this.uxTextBoxDescuentoPromocion.ForeColor = System.Drawing.Color.Red;
            this.uxTextBoxDescuentoPromocion.Name = "uxTextBoxDescuentoPromocion";
            this.uxTextBoxDescuentoPromocion.ReadOnly = true;
            // 
            // uxLabelSpaPesos
            // 
            resources.ApplyResources(this.uxLabelSpaPesos, "uxLabelSpaPesos");
            this.uxLabelSpaPesos.ForeColor = System.Drawing.Color.MidnightBlue;
            this.uxLabelSpaPesos.Name = "uxLabelSpaPesos";
            // 
            // uxButtonCancelar
            // 
            resources.ApplyResources(this.uxButtonCancelar, "uxButtonCancelar");
            this.uxButtonCancelar.BackColor = System.Drawing.Color.Transparent;
            this.uxButtonCancelar.Image = global::CarWash.Properties.Resources.Delete;
            this.uxButtonCancelar.Name = "uxButtonCancelar";
            this.uxButtonCancelar.UseVisualStyleBackColor = false;
            this.uxButtonCancelar.Click += new System.EventHandler(this.uxButtonCancelar_Click);
            // 
            // uxLabelSubtotalEfectivo
            // 
            resources.ApplyResources(this.uxLabelSubtotalEfectivo, "uxLabelSubtotalEfectivo");
            this.uxLabelSubtotalEfectivo.ForeColor = System.Drawing.Color.MidnightBlue;
            this.uxLabelSubtotalEfectivo.Name = "uxLabelSubtotalEfectivo";
            // 
            // uxTextBoxSubTotalSpaPesos
            // 
            resources.ApplyResources(this.uxTextBoxSubTotalSpaPesos, "uxTextBoxSubTotalSpaPesos");
            this.uxTextBoxSubTotalSpaPesos.Name = "uxTextBoxSubTotalSpaPesos";
            this.uxTextBoxSubTotalSpaPesos.ReadOnly = true;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.uxButtonTerminar, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.uxTxtInfoCliente, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.uxDataGridAdicionales, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.reportViewer1, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.uxLabelDetalleServicios, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.uxDataGridViewDetalleServicios, 0, 4);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // uxButtonTerminar
            // 
            resources.ApplyResources(this.uxButtonTerminar, "uxButtonTerminar");
            this.uxButtonTerminar.Image = global::CarWash.Properties.Resources.Print;
            this.uxButtonTerminar.Name = "uxButtonTerminar";
            this.uxButtonTerminar.UseVisualStyleBackColor = true;
            this.uxButtonTerminar.Click += new System.EventHandler(this.uxButtonTerminar_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label1.Name = "label1";
            // 
            // uxTxtInfoCliente
            // 
            resources.ApplyResources(this.uxTxtInfoCliente, "uxTxtInfoCliente");
            this.uxTxtInfoCliente.Name = "uxTxtInfoCliente";
            this.uxTxtInfoCliente.ReadOnly = true;
            // 
            // uxDataGridAdicionales
            // 
            this.uxDataGridAdicionales.AllowUserToAddRows = false;
            this.uxDataGridAdicionales.AllowUserToDeleteRows = false;
            this.uxDataGridAdicionales.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle10.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle10.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.uxDataGridAdicionales.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle10;
            this.uxDataGridAdicionales.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.uxDataGridAdicionales.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.pkAuto,
            this.uxCmbTipoMembresia,
            this.Matricula,
            this.Categoria});
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle11.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle11.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.uxDataGridAdicionales.DefaultCellStyle = dataGridViewCellStyle11;
            resources.ApplyResources(this.uxDataGridAdicionales, "uxDataGridAdicionales");
            this.uxDataGridAdicionales.MultiSelect = false;
            this.uxDataGridAdicionales.Name = "uxDataGridAdicionales";
            this.uxDataGridAdicionales.ReadOnly = true;
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle12.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle12.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.uxDataGridAdicionales.RowHeadersDefaultCellStyle = dataGridViewCellStyle12;
            this.uxDataGridAdicionales.RowHeadersVisible = false;
            // 
            // pkAuto
            // 
            this.pkAuto.DataPropertyName = "pkAuto";
            resources.ApplyResources(this.pkAuto, "pkAuto");
            this.pkAuto.Name = "pkAuto";
            this.pkAuto.ReadOnly = true;
            // 
            // uxCmbTipoMembresia
            // 
            this.uxCmbTipoMembresia.DataPropertyName = "fkTipoMembresia";
            this.uxCmbTipoMembresia.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            resources.ApplyResources(this.uxCmbTipoMembresia, "uxCmbTipoMembresia");
            this.uxCmbTipoMembresia.Name = "uxCmbTipoMembresia";
            this.uxCmbTipoMembresia.ReadOnly = true;
            // 
            // Matricula
            // 
            this.Matricula.DataPropertyName = "Matricula";
            resources.ApplyResources(this.Matricula, "Matricula");
            this.Matricula.Name = "Matricula";
            this.Matricula.ReadOnly = true;
            // 
            // Categoria
            // 
            this.Categoria.DataPropertyName = "Categoria";
            resources.ApplyResources(this.Categoria, "Categoria");
            this.Categoria.Name = "Categoria";
            this.Categoria.ReadOnly = true;
            // 
            // reportViewer1
            // 
            resources.ApplyResources(this.reportViewer1, "reportViewer1");
            reportDataSource1.Name = "DetalleClienteDataSet_DetalleCliente";
            reportDataSource1.Value = this.detalleClienteBindingSource;
            this.reportViewer1.LocalReport.DataSources.Add(reportDataSource1);
            this.reportViewer1.LocalReport.ReportEmbeddedResource = "CarWash.Reportes.HistoricoCliente.rdlc";
            this.reportViewer1.Name = "reportViewer1";
            this.reportViewer1.ShowToolBar = false;
            this.reportViewer1.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.PageWidth;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // uxLabelDetalleServicios
            // 
            resources.ApplyResources(this.uxLabelDetalleServicios, "uxLabelDetalleServicios");
            this.uxLabelDetalleServicios.Name = "uxLabelDetalleServicios";
            // 
            // uxDataGridViewDetalleServicios
            // 
            this.uxDataGridViewDetalleServicios.AllowUserToAddRows = false;
            this.uxDataGridViewDetalleServicios.AllowUserToDeleteRows = false;
            this.uxDataGridViewDetalleServicios.AllowUserToResizeRows = false;
            this.uxDataGridViewDetalleServicios.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle13.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle13.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.uxDataGridViewDetalleServicios.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle13;
            this.uxDataGridViewDetalleServicios.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.uxDataGridViewDetalleServicios.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.NombreDepartamento,
            this.NombreServicioDetalle,
            this.Cantidad});
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle14.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle14.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.uxDataGridViewDetalleServicios.DefaultCellStyle = dataGridViewCellStyle14;
            resources.ApplyResources(this.uxDataGridViewDetalleServicios, "uxDataGridViewDetalleServicios");
            this.uxDataGridViewDetalleServicios.MultiSelect = false;
            this.uxDataGridViewDetalleServicios.Name = "uxDataGridViewDetalleServicios";
            this.uxDataGridViewDetalleServicios.ReadOnly = true;
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle15.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle15.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle15.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle15.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle15.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.uxDataGridViewDetalleServicios.RowHeadersDefaultCellStyle = dataGridViewCellStyle15;
            this.uxDataGridViewDetalleServicios.RowHeadersVisible = false;
            // 
            // NombreDepartamento
            // 
            this.NombreDepartamento.DataPropertyName = "NombreDepartamento";
            resources.ApplyResources(this.NombreDepartamento, "NombreDepartamento");
            this.NombreDepartamento.Name = "NombreDepartamento";
            this.NombreDepartamento.ReadOnly = true;
            // 
            // NombreServicioDetalle
            // 
            this.NombreServicioDetalle.DataPropertyName = "NombreServicio";
            resources.ApplyResources(this.NombreServicioDetalle, "NombreServicioDetalle");
            this.NombreServicioDetalle.Name = "NombreServicioDetalle";
            this.NombreServicioDetalle.ReadOnly = true;
            // 
            // Cantidad
            // 
            this.Cantidad.DataPropertyName = "Cantidad";
            resources.ApplyResources(this.Cantidad, "Cantidad");
            this.Cantidad.Name = "Cantidad";
            this.Cantidad.ReadOnly = true;
            // 
            // uxPanelArriba
            // 
            this.uxPanelArriba.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.uxPanelArriba.Controls.Add(this.uxLabelNotas);
            this.uxPanelArriba.Controls.Add(this.uxButtonGuardar);
            this.uxPanelArriba.Controls.Add(this.uxTextBoxObservaciones);
            this.uxPanelArriba.Controls.Add(this.uxButtonObservaciones);
            this.uxPanelArriba.Controls.Add(this.uxButtonIniciar);
            this.uxPanelArriba.Controls.Add(this.label4);
            this.uxPanelArriba.Controls.Add(this.uxTextBoxMatricula);
            resources.ApplyResources(this.uxPanelArriba, "uxPanelArriba");
            this.uxPanelArriba.Name = "uxPanelArriba";
            // 
            // uxLabelNotas
            // 
            resources.ApplyResources(this.uxLabelNotas, "uxLabelNotas");
            this.uxLabelNotas.Name = "uxLabelNotas";
            // 
            // uxButtonGuardar
            // 
            resources.ApplyResources(this.uxButtonGuardar, "uxButtonGuardar");
            this.uxButtonGuardar.Image = global::CarWash.Properties.Resources.Modify;
            this.uxButtonGuardar.Name = "uxButtonGuardar";
            this.uxButtonGuardar.UseVisualStyleBackColor = true;
            this.uxButtonGuardar.Click += new System.EventHandler(this.uxButtonGuardar_Click);
            // 
            // uxTextBoxObservaciones
            // 
            resources.ApplyResources(this.uxTextBoxObservaciones, "uxTextBoxObservaciones");
            this.uxTextBoxObservaciones.Name = "uxTextBoxObservaciones";
            this.uxTextBoxObservaciones.TextChanged += new System.EventHandler(this.uxTextBoxObservaciones_TextChanged);
            this.uxTextBoxObservaciones.KeyUp += new System.Windows.Forms.KeyEventHandler(this.uxTextBoxObservaciones_KeyUp);
            // 
            // uxButtonObservaciones
            // 
            resources.ApplyResources(this.uxButtonObservaciones, "uxButtonObservaciones");
            this.uxButtonObservaciones.Image = global::CarWash.Properties.Resources.Modify;
            this.uxButtonObservaciones.Name = "uxButtonObservaciones";
            this.uxButtonObservaciones.UseVisualStyleBackColor = true;
            this.uxButtonObservaciones.Click += new System.EventHandler(this.uxButtonObservaciones_Click);
            // 
            // uxButtonIniciar
            // 
            this.uxButtonIniciar.Image = global::CarWash.Properties.Resources.Next;
            resources.ApplyResources(this.uxButtonIniciar, "uxButtonIniciar");
            this.uxButtonIniciar.Name = "uxButtonIniciar";
            this.uxButtonIniciar.UseVisualStyleBackColor = true;
            this.uxButtonIniciar.Click += new System.EventHandler(this.uxButtonIr_Click);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Name = "label4";
            // 
            // uxTextBoxMatricula
            // 
            resources.ApplyResources(this.uxTextBoxMatricula, "uxTextBoxMatricula");
            this.uxTextBoxMatricula.Name = "uxTextBoxMatricula";
            this.uxTextBoxMatricula.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.uxTextBoxMatricula_KeyPress);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uxButtonAbrirCaja,
            this.uxButtonCierreX,
            this.uxButtonCerrarCaja,
            this.toolStripSeparator1,
            this.uxButtonDescuentosEspeciales,
            this.uxButtonVentasDia});
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            // 
            // uxButtonAbrirCaja
            // 
            this.uxButtonAbrirCaja.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.uxButtonAbrirCaja.Image = global::CarWash.Properties.Resources.PlayHS;
            resources.ApplyResources(this.uxButtonAbrirCaja, "uxButtonAbrirCaja");
            this.uxButtonAbrirCaja.Name = "uxButtonAbrirCaja";
            this.uxButtonAbrirCaja.Click += new System.EventHandler(this.uxButtonAbrirCaja_Click);
            // 
            // uxButtonCierreX
            // 
            this.uxButtonCierreX.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.uxButtonCierreX, "uxButtonCierreX");
            this.uxButtonCierreX.Image = global::CarWash.Properties.Resources.PauseHS;
            this.uxButtonCierreX.Name = "uxButtonCierreX";
            this.uxButtonCierreX.Click += new System.EventHandler(this.uxButtonCierreX_Click);
            // 
            // uxButtonCerrarCaja
            // 
            this.uxButtonCerrarCaja.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.uxButtonCerrarCaja, "uxButtonCerrarCaja");
            this.uxButtonCerrarCaja.Image = global::CarWash.Properties.Resources.StopHS;
            this.uxButtonCerrarCaja.Name = "uxButtonCerrarCaja";
            this.uxButtonCerrarCaja.Click += new System.EventHandler(this.uxButtonCerrarCaja_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // uxButtonDescuentosEspeciales
            // 
            this.uxButtonDescuentosEspeciales.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.uxButtonDescuentosEspeciales.Image = global::CarWash.Properties.Resources.BarCodeHS;
            resources.ApplyResources(this.uxButtonDescuentosEspeciales, "uxButtonDescuentosEspeciales");
            this.uxButtonDescuentosEspeciales.Name = "uxButtonDescuentosEspeciales";
            this.uxButtonDescuentosEspeciales.Click += new System.EventHandler(this.uxButtonDescuentosEspeciales_Click);
            // 
            // uxButtonVentasDia
            // 
            this.uxButtonVentasDia.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.uxButtonVentasDia.Image = global::CarWash.Properties.Resources.List_NumberedHS;
            resources.ApplyResources(this.uxButtonVentasDia, "uxButtonVentasDia");
            this.uxButtonVentasDia.Name = "uxButtonVentasDia";
            this.uxButtonVentasDia.Click += new System.EventHandler(this.uxButtonVentasDia_Click);
            // 
            // detalleClienteTableAdapter
            // 
            this.detalleClienteTableAdapter.ClearBeforeFill = true;
            // 
            // uxFormVentas
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.uxSplitContainer);
            this.Controls.Add(this.uxPanelArriba);
            this.Controls.Add(this.toolStrip1);
            this.Name = "uxFormVentas";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.uxFormVentas_Load);
            ((System.ComponentModel.ISupportInitialize)(this.detalleClienteBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.detalleClienteDataSet)).EndInit();
            this.uxSplitContainer.Panel1.ResumeLayout(false);
            this.uxSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxSplitContainer)).EndInit();
            this.uxSplitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxDataGridViewServiciosCategoria)).EndInit();
            this.uxContextMenuDetalleVenta.ResumeLayout(false);
            this.uxPanelDetalleVenta.ResumeLayout(false);
            this.uxPanelDetalleVenta.PerformLayout();
            this.uxDescuentosPanel.ResumeLayout(false);
            this.uxDescuentosPanel.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxDataGridAdicionales)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxDataGridViewDetalleServicios)).EndInit();
            this.uxPanelArriba.ResumeLayout(false);
            this.uxPanelArriba.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel uxPanelArriba;
        private System.Windows.Forms.Button uxButtonIniciar;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox uxTextBoxMatricula;
        private System.Windows.Forms.SplitContainer uxSplitContainer;
        private System.Windows.Forms.DataGridView uxDataGridAdicionales;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox uxTxtInfoCliente;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox uxTxtTotal;
        private System.Windows.Forms.Label uxLabelTotal;
        private System.Windows.Forms.Button uxButtonTerminar;
        private System.Windows.Forms.DataGridView uxDataGridViewServiciosCategoria;
        private System.Windows.Forms.Label uxLabelPromocion;
        private System.Windows.Forms.Button uxAplicarPromocion;
        private System.Windows.Forms.TextBox uxTextSubtotal;
        private System.Windows.Forms.DataGridView uxDataGridViewDetalleServicios;
        private System.Windows.Forms.Label uxLabelDetalleServicios;
        private System.Windows.Forms.ContextMenuStrip uxContextMenuDetalleVenta;
        private System.Windows.Forms.ToolStripMenuItem uxBorrarServicioToolStripMenuItem;
        private System.Windows.Forms.Button uxButtonCancelar;
        private System.Windows.Forms.ComboBox uxComboPromocion;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton uxButtonAbrirCaja;
        private System.Windows.Forms.TextBox uxTextBoxDescuentoPromocion;
        private System.Windows.Forms.Label uxLabelDescPromocion;
        private System.Windows.Forms.ToolStripButton uxButtonCierreX;
        private System.Windows.Forms.ToolStripButton uxButtonCerrarCaja;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton uxButtonDescuentosEspeciales;
        private System.Windows.Forms.ToolStripMenuItem uxPrecioEspecialToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem uxServicioEspecialToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton uxButtonVentasDia;
        private System.Windows.Forms.Label uxLabelDescuentosEspeciales;
        private System.Windows.Forms.Label uxLabelSpaPesos;
        private System.Windows.Forms.Label uxLabelSubtotalEfectivo;
        private System.Windows.Forms.TextBox uxTextBoxSubTotalSpaPesos;
        private System.Windows.Forms.Label uxLabelDescuentoMembresia;
        private System.Windows.Forms.Label uxLabeldescuentoEspecial;
        private System.Windows.Forms.TextBox uxTextBoxDescuentoEspecial;
        private System.Windows.Forms.TextBox uxTextBoxDescuentoMembresia;
        private System.Windows.Forms.Label uxLabelDescuentos;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label uxLabelNombrePromocion;
        private System.Windows.Forms.DataGridViewTextBoxColumn pkVentaDetalle;
        private System.Windows.Forms.DataGridViewTextBoxColumn pkDepartamento;
        private System.Windows.Forms.DataGridViewTextBoxColumn Departamento;
        private System.Windows.Forms.DataGridViewTextBoxColumn NombreServicio;
        private System.Windows.Forms.DataGridViewTextBoxColumn PrecioLista;
        private System.Windows.Forms.DataGridViewTextBoxColumn DescuentoPorcentaje;
        private System.Windows.Forms.DataGridViewTextBoxColumn DescuentoPromocion;
        private System.Windows.Forms.DataGridViewTextBoxColumn Especial;
        private System.Windows.Forms.DataGridViewTextBoxColumn PrecioVenta;
        private System.Windows.Forms.DataGridViewTextBoxColumn NombreDepartamento;
        private System.Windows.Forms.DataGridViewTextBoxColumn NombreServicioDetalle;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cantidad;
        private System.Windows.Forms.DataGridViewTextBoxColumn pkAuto;
        private System.Windows.Forms.DataGridViewComboBoxColumn uxCmbTipoMembresia;
        private System.Windows.Forms.DataGridViewTextBoxColumn Matricula;
        private System.Windows.Forms.DataGridViewTextBoxColumn Categoria;
        private System.Windows.Forms.Panel uxDescuentosPanel;
        private Microsoft.Reporting.WinForms.ReportViewer reportViewer1;
        private System.Windows.Forms.BindingSource detalleClienteBindingSource;
        private CarWash.Reportes.DetalleClienteDataSet detalleClienteDataSet;
        private CarWash.Reportes.DetalleClienteDataSetTableAdapters.DetalleClienteTableAdapter detalleClienteTableAdapter;
        private System.Windows.Forms.Button uxButtonObservaciones;
        private System.Windows.Forms.TextBox uxTextBoxObservaciones;
        private System.Windows.Forms.Button uxButtonGuardar;
        private System.Windows.Forms.Label lblDeClic;
        private System.Windows.Forms.Label uxLabelNotas;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel uxPanelDetalleVenta;
        private System.Windows.Forms.Label uxLabelVentaDetalle;
        private System.Windows.Forms.Label uxLabelCategoria;
        private System.Windows.Forms.ComboBox uxLavadorComboBox;
        private System.Windows.Forms.ComboBox uxComboBoxCategoria;
        private System.Windows.Forms.Label uxLavadorLabel;
        private System.Windows.Forms.Label uxLabelDepartamento;
        private System.Windows.Forms.TextBox uxTextBoxDescripcion;
        private System.Windows.Forms.ComboBox uxComboBoxDepartamento;
        private System.Windows.Forms.Label uxLabelDescripcion;
        private System.Windows.Forms.Label uxLabelServicios;
        private System.Windows.Forms.ListBox uxListBoxServicios;
        private System.Windows.Forms.Button uxButtonAgregarServicio;
    }
}

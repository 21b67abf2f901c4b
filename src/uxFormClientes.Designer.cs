namespace CarWash
{
    partial class uxFormClientes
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uxFormClientes));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.uxButtonNuevo = new System.Windows.Forms.ToolStripButton();
            this.uxButtonBorrar = new System.Windows.Forms.ToolStripButton();
            this.uxTextBox = new System.Windows.Forms.ToolStripTextBox();
            this.uxButtonBuscar = new System.Windows.Forms.ToolStripButton();
            this.uxDataGridViewClientes = new System.Windows.Forms.DataGridView();
            this.pkCliente = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Empresa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cliente = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Matricula = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Marca = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Modelo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Categoria = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Membresia = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CodigoBarra = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Convenio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxDataGridViewClientes)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uxButtonNuevo,
            this.uxButtonBorrar,
            this.uxTextBox,
            this.uxButtonBuscar});
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            // 
            // uxButtonNuevo
            // 
            this.uxButtonNuevo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.uxButtonNuevo.Image = global::CarWash.Properties.Resources.Add1;
            resources.ApplyResources(this.uxButtonNuevo, "uxButtonNuevo");
            this.uxButtonNuevo.Name = "uxButtonNuevo";
            this.uxButtonNuevo.Click += new System.EventHandler(this.uxButtonNuevo_Click);
            // 
            // uxButtonBorrar
            // 
            this.uxButtonBorrar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.uxButtonBorrar.ForeColor = System.Drawing.SystemColors.Desktop;
            this.uxButtonBorrar.Image = global::CarWash.Properties.Resources.Delete;
            resources.ApplyResources(this.uxButtonBorrar, "uxButtonBorrar");
            this.uxButtonBorrar.Name = "uxButtonBorrar";
            this.uxButtonBorrar.Click += new System.EventHandler(this.uxButtonBorrar_Click);
            // 
            // uxTextBox
            // 
            this.uxTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.uxTextBox, "uxTextBox");
            // Mono lays a toolbar text box out at the width of its text: the designed width is its minimum.
            this.uxTextBox.TextBox.MinimumSize = new System.Drawing.Size(this.uxTextBox.Width, 0);
            this.uxTextBox.Name = "uxTextBox";
            this.uxTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.uxTextBox_KeyPress);
            // 
            // uxButtonBuscar
            // 
            this.uxButtonBuscar.Image = global::CarWash.Properties.Resources.Search;
            resources.ApplyResources(this.uxButtonBuscar, "uxButtonBuscar");
            this.uxButtonBuscar.Name = "uxButtonBuscar";
            this.uxButtonBuscar.Click += new System.EventHandler(this.uxButtonBuscar_Click);
            // 
            // uxDataGridViewClientes
            // 
            this.uxDataGridViewClientes.AllowUserToAddRows = false;
            this.uxDataGridViewClientes.AllowUserToDeleteRows = false;
            this.uxDataGridViewClientes.AllowUserToResizeRows = false;
            this.uxDataGridViewClientes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.uxDataGridViewClientes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.pkCliente,
            this.Empresa,
            this.Cliente,
            this.Matricula,
            this.Marca,
            this.Modelo,
            this.Categoria,
            this.Membresia,
            this.CodigoBarra,
            this.Convenio});
            resources.ApplyResources(this.uxDataGridViewClientes, "uxDataGridViewClientes");
            this.uxDataGridViewClientes.MultiSelect = false;
            this.uxDataGridViewClientes.Name = "uxDataGridViewClientes";
            this.uxDataGridViewClientes.ReadOnly = true;
            this.uxDataGridViewClientes.RowHeadersVisible = false;
            this.uxDataGridViewClientes.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.uxDataGridViewClientes.DoubleClick += new System.EventHandler(this.uxDataGridViewClientes_DoubleClick);
            this.uxDataGridViewClientes.KeyDown += new System.Windows.Forms.KeyEventHandler(this.uxDataGridViewClientes_KeyDown);
            // 
            // pkCliente
            // 
            this.pkCliente.DataPropertyName = "pkCliente";
            resources.ApplyResources(this.pkCliente, "pkCliente");
            this.pkCliente.Name = "pkCliente";
            this.pkCliente.ReadOnly = true;
            // 
            // Empresa
            // 
            this.Empresa.DataPropertyName = "Empresa";
            resources.ApplyResources(this.Empresa, "Empresa");
            this.Empresa.Name = "Empresa";
            this.Empresa.ReadOnly = true;
            // 
            // Cliente
            // 
            this.Cliente.DataPropertyName = "Cliente";
            resources.ApplyResources(this.Cliente, "Cliente");
            this.Cliente.Name = "Cliente";
            this.Cliente.ReadOnly = true;
            // 
            // Matricula
            // 
            this.Matricula.DataPropertyName = "Matricula";
            resources.ApplyResources(this.Matricula, "Matricula");
            this.Matricula.Name = "Matricula";
            this.Matricula.ReadOnly = true;
            // 
            // Marca
            // 
            this.Marca.DataPropertyName = "Marca";
            resources.ApplyResources(this.Marca, "Marca");
            this.Marca.Name = "Marca";
            this.Marca.ReadOnly = true;
            // 
            // Modelo
            // 
            this.Modelo.DataPropertyName = "Modelo";
            resources.ApplyResources(this.Modelo, "Modelo");
            this.Modelo.Name = "Modelo";
            this.Modelo.ReadOnly = true;
            // 
            // Categoria
            // 
            this.Categoria.DataPropertyName = "Categoria";
            resources.ApplyResources(this.Categoria, "Categoria");
            this.Categoria.Name = "Categoria";
            this.Categoria.ReadOnly = true;
            // 
            // Membresia
            // 
            this.Membresia.DataPropertyName = "Membresia";
            resources.ApplyResources(this.Membresia, "Membresia");
            this.Membresia.Name = "Membresia";
            this.Membresia.ReadOnly = true;
            // 
            // CodigoBarra
            // 
            this.CodigoBarra.DataPropertyName = "CodigoBarra";
            resources.ApplyResources(this.CodigoBarra, "CodigoBarra");
            this.CodigoBarra.Name = "CodigoBarra";
            this.CodigoBarra.ReadOnly = true;
            // 
            // Convenio
            // 
            this.Convenio.DataPropertyName = "Convenio";
            resources.ApplyResources(this.Convenio, "Convenio");
            this.Convenio.Name = "Convenio";
            this.Convenio.ReadOnly = true;
            // 
            // uxFormClientes
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.uxDataGridViewClientes);
            this.Controls.Add(this.toolStrip1);
            this.Name = "uxFormClientes";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.uxFormClientes_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxDataGridViewClientes)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton uxButtonNuevo;
        private System.Windows.Forms.ToolStripTextBox uxTextBox;
        private System.Windows.Forms.ToolStripButton uxButtonBuscar;
        private System.Windows.Forms.DataGridView uxDataGridViewClientes;
        private System.Windows.Forms.ToolStripButton uxButtonBorrar;
        private System.Windows.Forms.DataGridViewTextBoxColumn pkCliente;
        private System.Windows.Forms.DataGridViewTextBoxColumn Empresa;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cliente;
        private System.Windows.Forms.DataGridViewTextBoxColumn Matricula;
        private System.Windows.Forms.DataGridViewTextBoxColumn Marca;
        private System.Windows.Forms.DataGridViewTextBoxColumn Modelo;
        private System.Windows.Forms.DataGridViewTextBoxColumn Categoria;
        private System.Windows.Forms.DataGridViewTextBoxColumn Membresia;
        private System.Windows.Forms.DataGridViewTextBoxColumn CodigoBarra;
        private System.Windows.Forms.DataGridViewTextBoxColumn Convenio;
    }
}

/*
 * Lets the user edit per-service discounts in a grid and save them to the Servicio table. The
 * constructor loads departments into the combo column and all services into the grid; the designer
 * columns bind by DataPropertyName. The Accept button ends any pending edit, and only when the
 * DataTable holds changes it writes them through UpdateTable and then records them with Auditoria;
 * a failed update keeps the dialog open. Data errors in the Descuento column produce a localized
 * message.
 */
using System;
using System.Data;

namespace CarWash
{
    #region Class FormCajaDescuentoServicios
    public partial class FormCajaDescuentoServicios : System.Windows.Forms.Form
    {
        // Variable de la base de datos
        DNet.Tools.Database db = new DNet.Tools.Database();

        // Constructor
        public FormCajaDescuentoServicios()
        {   
            // Inicializa Componentes de la Forma
            InitializeComponent();

            // Evitar colunas-fila creadas en el dataGridView 
            this.uxDataGridViewServicios.AutoGenerateColumns = false;

            // Inicializa datos
            InicializarForma();
        }

        #region Inicializar
        // Inicializa los valores del DataGridView
        private void InicializarForma()
        {
            // Items de los departamentos en el dataGridView
            this.fkDepartamento.DataSource = null;

            // Enlazar departamentos a los servicios
            this.fkDepartamento.DisplayMember = "Nombre";
            // Display and value members are set before the data source, so each fkDepartamento
            // value shows as its department name once rows arrive.
            this.fkDepartamento.ValueMember = "pkDepartamento";
            this.fkDepartamento.DataSource = this.db.GetView("SELECT pkDepartamento, Nombre FROM Departamento");

            // Enlazar servicios a la vista
            this.uxDataGridViewServicios.DataSource = null;
            // The grid's DataSource must remain this DataTable, because the Accept handler casts
            // it back to DataTable to find and save changes.
            this.uxDataGridViewServicios.DataSource = this.db.GetTable("SELECT * FROM Servicio");
        }
        #endregion

        #region Misc
        /// <summary>
        /// The pending edit is ended first so the value in the cell still being edited counts as a
        /// change.
        /// </summary>
        private void uxButtonAceptar_Click(object sender, EventArgs e)
        {
            // Variables
            DataTable tabla = (DataTable)this.uxDataGridViewServicios.DataSource;
            // The changes are copied before UpdateTable accepts them, and Grabar records the copy
            // only once the update has succeeded.
            Auditoria auditoria = new Auditoria();

            // Termina cualquier edición en la tabla
            DNet.Tools.Misc.EndCurrentEdit(this.uxDataGridViewServicios);

            // Verificar si hay cambios en el datagrid
            if (DNet.Tools.Database.HasChanges(tabla))
            {
                // Termina cualquier edición en la tabla
                DNet.Tools.Misc.EndCurrentEdit(this.uxDataGridViewServicios);

                // Cambios en el datagrid
                tabla.TableName = "Servicio";

                // Auditoria
                DataTable cambios = tabla.GetChanges();

                // Actualizar cambios en la base de datos
                try
                {
                    // The table is renamed Servicio just before both the audit and this update, so
                    // both receive it under that name.
                    this.db.UpdateTable(tabla);
                    auditoria.Grabar(cambios);
                }
                catch (Exception ex)
				{
					// Errors are shown and the dialog stays open, so the edits are neither lost
					// nor taken as saved.
					DNet.Tools.Misc.MessageError(ex.Message);
					this.DialogResult = System.Windows.Forms.DialogResult.None;
                }
            }
        }
        #endregion

        #region Controlador Eventos Datagrid
        /// <summary>
        /// With this handler attached, the grid shows no default error dialog; errors in columns
        /// other than Descuento get no message.
        /// </summary>
        private void uxDataGridViewServicios_DataError(object sender, System.Windows.Forms.DataGridViewDataErrorEventArgs e)
        {
            if (e.ColumnIndex == uxDataGridViewServicios.Columns["Descuento"].Index)
            {
                DNet.Tools.Misc.MessageError(Localization.Get("descuentoVacio"));
            }
        }
        #endregion
    }
    #endregion Class FormCajaDescuentoServicios

    #region WindowsDesignerGenerated Code
    public partial class FormCajaDescuentoServicios
    {
        private System.ComponentModel.IContainer components = null;

        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CarWash.FormCajaDescuentoServicios));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.uxMainPanel = new System.Windows.Forms.Panel();
            this.uxDataGridViewServicios = new System.Windows.Forms.DataGridView();
            this.uxButtonCancelar = new System.Windows.Forms.Button();
            this.uxButtonAceptar = new System.Windows.Forms.Button();
            this.pkServicio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fkDepartamento = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.NombreServicio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Descuento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Descripcion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Especial = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.uxMainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxDataGridViewServicios)).BeginInit();
            this.SuspendLayout();
            // 
            // uxMainPanel
            // 
            this.uxMainPanel.AccessibleDescription = null;
            this.uxMainPanel.AccessibleName = null;
            resources.ApplyResources(this.uxMainPanel, "uxMainPanel");
            this.uxMainPanel.BackgroundImage = null;
            this.uxMainPanel.Controls.Add(this.uxDataGridViewServicios);
            this.uxMainPanel.Font = null;
            this.uxMainPanel.Name = "uxMainPanel";
            // 
            // uxDataGridViewServicios
            // 
            this.uxDataGridViewServicios.AccessibleDescription = null;
            this.uxDataGridViewServicios.AccessibleName = null;
            this.uxDataGridViewServicios.AllowUserToAddRows = false;
            this.uxDataGridViewServicios.AllowUserToDeleteRows = false;
            this.uxDataGridViewServicios.AllowUserToOrderColumns = true;
            this.uxDataGridViewServicios.AllowUserToResizeRows = false;
            resources.ApplyResources(this.uxDataGridViewServicios, "uxDataGridViewServicios");
            this.uxDataGridViewServicios.BackgroundImage = null;
            this.uxDataGridViewServicios.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.uxDataGridViewServicios.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.pkServicio,
            this.fkDepartamento,
            this.NombreServicio,
            this.Descuento,
            this.Descripcion,
            this.Especial});
            this.uxDataGridViewServicios.Font = null;
            this.uxDataGridViewServicios.MultiSelect = false;
            this.uxDataGridViewServicios.Name = "uxDataGridViewServicios";
            this.uxDataGridViewServicios.RowHeadersVisible = false;
            this.uxDataGridViewServicios.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.uxDataGridViewServicios_DataError);
            // 
            // uxButtonCancelar
            // 
            this.uxButtonCancelar.AccessibleDescription = null;
            this.uxButtonCancelar.AccessibleName = null;
            resources.ApplyResources(this.uxButtonCancelar, "uxButtonCancelar");
            this.uxButtonCancelar.BackgroundImage = null;
            this.uxButtonCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.uxButtonCancelar.Font = null;
            this.uxButtonCancelar.Name = "uxButtonCancelar";
            this.uxButtonCancelar.UseVisualStyleBackColor = true;
            // 
            // uxButtonAceptar
            // 
            this.uxButtonAceptar.AccessibleDescription = null;
            this.uxButtonAceptar.AccessibleName = null;
            resources.ApplyResources(this.uxButtonAceptar, "uxButtonAceptar");
            this.uxButtonAceptar.BackgroundImage = null;
            this.uxButtonAceptar.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.uxButtonAceptar.Font = null;
            this.uxButtonAceptar.Name = "uxButtonAceptar";
            this.uxButtonAceptar.UseVisualStyleBackColor = true;
            this.uxButtonAceptar.Click += new System.EventHandler(this.uxButtonAceptar_Click);
            // 
            // pkServicio
            // 
            this.pkServicio.DataPropertyName = "pkServicio";
            resources.ApplyResources(this.pkServicio, "pkServicio");
            this.pkServicio.Name = "pkServicio";
            this.pkServicio.ReadOnly = true;
            // 
            // fkDepartamento
            // 
            this.fkDepartamento.DataPropertyName = "fkDepartamento";
            this.fkDepartamento.DisplayStyleForCurrentCellOnly = true;
            resources.ApplyResources(this.fkDepartamento, "fkDepartamento");
            this.fkDepartamento.Name = "fkDepartamento";
            this.fkDepartamento.ReadOnly = true;
            // 
            // NombreServicio
            // 
            this.NombreServicio.DataPropertyName = "Nombre";
            this.NombreServicio.FillWeight = 150F;
            resources.ApplyResources(this.NombreServicio, "NombreServicio");
            this.NombreServicio.MaxInputLength = 50;
            this.NombreServicio.Name = "NombreServicio";
            this.NombreServicio.ReadOnly = true;
            // 
            // Descuento
            // 
            this.Descuento.DataPropertyName = "Descuento";
            dataGridViewCellStyle1.Format = "C2";
            dataGridViewCellStyle1.NullValue = null;
            this.Descuento.DefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.Descuento, "Descuento");
            this.Descuento.MaxInputLength = 20;
            this.Descuento.Name = "Descuento";
            // 
            // Descripcion
            // 
            this.Descripcion.DataPropertyName = "Descripcion";
            resources.ApplyResources(this.Descripcion, "Descripcion");
            this.Descripcion.MaxInputLength = 150;
            this.Descripcion.Name = "Descripcion";
            // 
            // Especial
            // 
            this.Especial.DataPropertyName = "Especial";
            resources.ApplyResources(this.Especial, "Especial");
            this.Especial.Name = "Especial";
            // 
            // FormCajaDescuentoServicios
            // 
            this.AcceptButton = this.uxButtonAceptar;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.CancelButton = this.uxButtonCancelar;
            this.Controls.Add(this.uxButtonAceptar);
            this.Controls.Add(this.uxButtonCancelar);
            this.Controls.Add(this.uxMainPanel);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormCajaDescuentoServicios";
            this.ShowInTaskbar = false;
            this.uxMainPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxDataGridViewServicios)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region Controles Variables
        private System.Windows.Forms.Panel uxMainPanel;
        private System.Windows.Forms.DataGridView uxDataGridViewServicios;
        private System.Windows.Forms.Button uxButtonCancelar;
        private System.Windows.Forms.Button uxButtonAceptar;
        /// <summary>
        /// pkServicio, fkDepartamento and NombreServicio are read-only; only Descuento, Descripcion
        /// and Especial can be edited.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn pkServicio;
        private System.Windows.Forms.DataGridViewComboBoxColumn fkDepartamento;
        private System.Windows.Forms.DataGridViewTextBoxColumn NombreServicio;
        /// <summary>
        /// Descuento is shown with the C2 currency format of the current culture and accepts at
        /// most 20 characters.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Descuento;
        private System.Windows.Forms.DataGridViewTextBoxColumn Descripcion;
        private System.Windows.Forms.DataGridViewTextBoxColumn Especial;
        #endregion
    }
    #endregion
}

/*
 * Shows Convenio rows that are not flagged deleted in a read-only, single-row grid, filtered by
 * the toolbar text, and lets staff add, edit or delete them. Buscar is the one refresh path: the
 * form load, the search button, the Enter key and each add, edit or delete all end by calling it.
 * It rebuilds the SQL from _BusquedaSQL and rebinds the grid. Deletion only sets a flag, which the
 * base query filters out.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DNet.Tools;

namespace CarWash
{
    #region "/***********************Catalogo de convenios **********************/"

    public class uxFormConvenios : Form
    {
        DNet.Tools.Database db = new DNet.Tools.Database();
        private System.ComponentModel.IContainer components;
        private DataGridView uxDataGridViewConvenios;
        private ToolStrip toolStrip1;
        private ToolStripButton uxButtonNuevo;
        private ToolStripButton uxButtonBorrar;
        private ToolStripTextBox uxTextBox;
        private ToolStripButton uxButtonBuscar;
        /// <summary>
        /// Buscar appends " and (...)" to this text, so it must keep ending inside its WHERE
        /// clause; a null FueBorrado counts as not deleted, and at most 1000 rows return.
        /// </summary>
        private string _BusquedaSQL = "select top 1000 * from Convenio where (FueBorrado = 'False' or FueBorrado is null)";
        private DataGridViewTextBoxColumn pkCliente;
        private DataGridViewTextBoxColumn Empresa;
        private DataGridViewTextBoxColumn Cliente;
        private DataGridViewTextBoxColumn Matricula;
        private DataGridViewTextBoxColumn Marca;
        private DataGridViewTextBoxColumn Modelo;

        public uxFormConvenios()
        {
            InitializeComponent();
            // The designer columns bind by DataPropertyName; without this, the grid would also add
            // a column for every field of "select *".
            uxDataGridViewConvenios.AutoGenerateColumns = false;         
        }

        void Buscar()
        {
            string SqlString = _BusquedaSQL;
            string busqueda = uxTextBox.Text;

            // "ab*c" becomes "ab%c"; "Lav" becomes "Lav%", a prefix match; an empty box becomes
            // "%", which matches every row.
            if (busqueda.Contains("*"))
            {
                busqueda = busqueda.Replace("*", "%");
            }
            else
            {
                busqueda += "%";
            }
            // Doubling quotes keeps the text inside the SQL literal, so "O'Neil" becomes
            // "O''Neil".
            busqueda = busqueda.Replace("'", "''");
            try
            {
                if (busqueda != String.Empty)
                {
                    // isnull turns null columns into '' so "%" still matches rows with missing
                    // fields.
                    SqlString += String.Format(" and (isnull(Nombre,'') like '{0}' OR isnull(NombreEmpresa,'') like '{0}' OR isnull(RazonSocial,'') like '{0}' OR isnull(RFC,'') like '{0}') order by Nombre, NombreEmpresa", busqueda);
                }

                uxDataGridViewConvenios.DataSource = db.GetView(SqlString);
            }
            catch (Exception dx)
            {
                MessageBox.Show(dx.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        void BorrarConvenio()
        {
            if (uxDataGridViewConvenios.SelectedRows.Count > 0)
            {
                // The column named pkCliente is bound to pkConvenio, so this is the agreement key.
                int pkConvenio = Database.NotNullInt(uxDataGridViewConvenios.SelectedRows[0].Cells["pkCliente"].Value);

                // Any Cliente row still pointing at this agreement blocks the delete, and a
                // warning is shown instead.
                int hayClientes = Database.NotNullInt(db.GetOne("Select count(*) from Cliente where fkConvenio = " + pkConvenio));

                if (hayClientes > 0)
                {
                    Misc.MessageWarn(Localization.Get("ConvenioTieneClientes"));
                    return;
                }

                db.BeginTransaction();
                // Sets the flag rather than removing the row; the Buscar call that follows reloads
                // the grid without it.
                db.ExecuteTransaction("update convenio set FueBorrado = 'True', FueSincronizado = 'False', FechaModificacion = getdate() where pkconvenio = " + pkConvenio);
                db.Commit();

                Misc.MessageInfo("Se borro exitosamente!");
                Buscar();
            }
        }
        private void uxButtonBuscar_Click(object sender, EventArgs e)
        {
            Buscar();
        }

        private void uxFormConvenios_Load(object sender, EventArgs e)
        {
            Buscar();
        }

        private void uxButtonNuevo_Click(object sender, EventArgs e)
        {
            FormConvenioEdit f = new FormConvenioEdit();
            f.ShowDialog(this);
            Buscar();
        }

        private void uxTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(Keys.Return))
            {
                Buscar();
            }
        }

        private void uxButtonBorrar_Click(object sender, EventArgs e)
        {
            BorrarConvenio();
        }

        private void uxDataGridViewConvenios_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == Convert.ToChar(Keys.Delete))
            {
                BorrarConvenio();
            }
        }

        private void uxDataGridViewConvenios_DoubleClick(object sender, EventArgs e)
        {
            if (uxDataGridViewConvenios.SelectedRows.Count > 0)
            {
                // This key is passed so FormConvenioEdit opens the existing agreement; the
                // no-argument constructor is used for new ones.
                int pkConvenio = Database.NotNullInt(uxDataGridViewConvenios.SelectedRows[0].Cells["pkCliente"].Value);
                FormConvenioEdit f = new FormConvenioEdit(pkConvenio);

                // The manager is taken before the dialog so the old row index survives Buscar's
                // rebinding.
                CurrencyManager cm = null;
                if (uxDataGridViewConvenios.DataSource != null)
                {
                    cm = (CurrencyManager)this.BindingContext[uxDataGridViewConvenios.DataSource, uxDataGridViewConvenios.DataMember];
                }

                f.ShowDialog(this);
                Buscar();

                if (cm != null)
                {
                    // The row is reselected by index, not by key, so after a reorder a different
                    // row may be highlighted; the bounds check covers a shorter list.
                    if (cm.Position < uxDataGridViewConvenios.Rows.Count)
                        uxDataGridViewConvenios.Rows[cm.Position].Selected = true;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// BorrarConvenio and the double-click handler look up the cell by the column Name
        /// "pkCliente", so renaming that column would break them.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(uxFormConvenios));
            this.uxDataGridViewConvenios = new DataGridView();
            this.pkCliente = new DataGridViewTextBoxColumn();
            this.Empresa = new DataGridViewTextBoxColumn();
            this.Cliente = new DataGridViewTextBoxColumn();
            this.Matricula = new DataGridViewTextBoxColumn();
            this.Marca = new DataGridViewTextBoxColumn();
            this.Modelo = new DataGridViewTextBoxColumn();
            this.toolStrip1 = new ToolStrip();
            this.uxButtonNuevo = new ToolStripButton();
            this.uxButtonBorrar = new ToolStripButton();
            this.uxTextBox = new ToolStripTextBox();
            this.uxButtonBuscar = new ToolStripButton();
            ((ISupportInitialize)(this.uxDataGridViewConvenios)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // uxDataGridViewConvenios
            // 
            resources.ApplyResources(this.uxDataGridViewConvenios, "uxDataGridViewConvenios");
            this.uxDataGridViewConvenios.AllowUserToAddRows = false;
            this.uxDataGridViewConvenios.AllowUserToDeleteRows = false;
            this.uxDataGridViewConvenios.AllowUserToResizeRows = false;
            this.uxDataGridViewConvenios.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.uxDataGridViewConvenios.Columns.AddRange(new DataGridViewColumn[] {
            this.pkCliente,
            this.Empresa,
            this.Cliente,
            this.Matricula,
            this.Marca,
            this.Modelo});
            this.uxDataGridViewConvenios.MultiSelect = false;
            this.uxDataGridViewConvenios.Name = "uxDataGridViewConvenios";
            this.uxDataGridViewConvenios.ReadOnly = true;
            this.uxDataGridViewConvenios.RowHeadersVisible = false;
            this.uxDataGridViewConvenios.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.uxDataGridViewConvenios.DoubleClick += new EventHandler(this.uxDataGridViewConvenios_DoubleClick);
            this.uxDataGridViewConvenios.KeyDown += new KeyEventHandler(this.uxDataGridViewConvenios_KeyDown);
            // 
            // pkCliente
            // 
            this.pkCliente.DataPropertyName = "pkConvenio";
            resources.ApplyResources(this.pkCliente, "pkCliente");
            this.pkCliente.Name = "pkCliente";
            this.pkCliente.ReadOnly = true;
            // 
            // Empresa
            // 
            this.Empresa.DataPropertyName = "Nombre";
            resources.ApplyResources(this.Empresa, "Empresa");
            this.Empresa.Name = "Empresa";
            this.Empresa.ReadOnly = true;
            // 
            // Cliente
            // 
            this.Cliente.DataPropertyName = "NombreEmpresa";
            resources.ApplyResources(this.Cliente, "Cliente");
            this.Cliente.Name = "Cliente";
            this.Cliente.ReadOnly = true;
            // 
            // Matricula
            // 
            this.Matricula.DataPropertyName = "RazonSocial";
            resources.ApplyResources(this.Matricula, "Matricula");
            this.Matricula.Name = "Matricula";
            this.Matricula.ReadOnly = true;
            // 
            // Marca
            // 
            this.Marca.DataPropertyName = "TelefonoEmpresa";
            resources.ApplyResources(this.Marca, "Marca");
            this.Marca.Name = "Marca";
            this.Marca.ReadOnly = true;
            // 
            // Modelo
            // 
            this.Modelo.DataPropertyName = "RFC";
            resources.ApplyResources(this.Modelo, "Modelo");
            this.Modelo.Name = "Modelo";
            this.Modelo.ReadOnly = true;
            // 
            // toolStrip1
            // 
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.ImageScalingSize = new Size(32, 32);
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.uxButtonNuevo,
            this.uxButtonBorrar,
            this.uxTextBox,
            this.uxButtonBuscar});
            this.toolStrip1.Name = "toolStrip1";
            // 
            // uxButtonNuevo
            // 
            resources.ApplyResources(this.uxButtonNuevo, "uxButtonNuevo");
            this.uxButtonNuevo.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.uxButtonNuevo.Image = global::CarWash.Properties.Resources.Add1;
            this.uxButtonNuevo.Name = "uxButtonNuevo";
            this.uxButtonNuevo.Click += new EventHandler(this.uxButtonNuevo_Click);
            // 
            // uxButtonBorrar
            // 
            resources.ApplyResources(this.uxButtonBorrar, "uxButtonBorrar");
            this.uxButtonBorrar.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.uxButtonBorrar.ForeColor = SystemColors.Desktop;
            this.uxButtonBorrar.Image = global::CarWash.Properties.Resources.Delete;
            this.uxButtonBorrar.Name = "uxButtonBorrar";
            this.uxButtonBorrar.Click += new EventHandler(this.uxButtonBorrar_Click);
            // 
            // uxTextBox
            // 
            resources.ApplyResources(this.uxTextBox, "uxTextBox");
            // Mono lays a toolbar text box out at the width of its text: the designed width is its minimum.
            this.uxTextBox.TextBox.MinimumSize = new Size(this.uxTextBox.Width, 0);
            this.uxTextBox.BorderStyle = BorderStyle.FixedSingle;
            this.uxTextBox.Name = "uxTextBox";
            this.uxTextBox.KeyPress += new KeyPressEventHandler(this.uxTextBox_KeyPress);
            // 
            // uxButtonBuscar
            // 
            resources.ApplyResources(this.uxButtonBuscar, "uxButtonBuscar");
            this.uxButtonBuscar.Image = global::CarWash.Properties.Resources.Search;
            this.uxButtonBuscar.Name = "uxButtonBuscar";
            this.uxButtonBuscar.Click += new EventHandler(this.uxButtonBuscar_Click);
            // 
            // uxFormConvenios
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.uxDataGridViewConvenios);
            this.Controls.Add(this.toolStrip1);
            this.Name = "uxFormConvenios";
            this.Load += new EventHandler(this.uxFormConvenios_Load);
            ((ISupportInitialize)(this.uxDataGridViewConvenios)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
    #endregion

}

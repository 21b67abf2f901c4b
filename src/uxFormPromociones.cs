/*
 * Lets a user pick an active promotion, edit its fields and its per-department or per-service
 * discount rows, save both, start a new one or mark one inactive. Choosing a promotion in the top
 * list sets _pkPromocion and runs ActualizaPromocion, which fills the lookup lists, binds the
 * discount grid and hands the promotion row to the tagged controls. Saving reads the tagged
 * controls back, writes grid changes first and then the promotion row. For a new promotion it
 * reselects the promotion by its new identity. _pkPromocion is the shared state: 0 means unsaved,
 * and the discount grid is bound and enabled only once a saved promotion is loaded.
 */
using System;
using System.Collections.Specialized;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Data;
using DNet.Tools;

namespace CarWash
{
    public class uxFormPromociones : Form
    {
        /// <summary>
        /// Key of the promotion being edited; 0 while a new one is being filled in. It goes into
        /// every promotion and discount query and is stamped into new discount rows.
        /// </summary>
        int _pkPromocion = 0;
        private System.ComponentModel.IContainer components = null;
        private ToolStrip uxToolStrip;
        private ToolStripButton uxToolStripButtonGuardar;
        private Panel uxMainPanel;
        private ComboBox uxComboBoxHoraFinal;
        private ComboBox uxComboBoxHoraInicio;
        private Label uxLabelDescuentos;
        private DataGridView uxDataGridViewDescuentos;
        private CheckBox uxCheckBoxRequiereAutorizacion;
        private ComboBox uxComboBoxDiaSemana;
        private CheckBox uxCheckBoxDiaSemana;
        private CheckBox uxCheckBoxHoraFinal;
        private CheckBox uxCheckBoxHoraInicio;
        private Label uxLabelConfiguracion;
        private CheckBox uxCheckBoxVigenteTodos;
        private ToolStripButton uxButtonNuevo;
        private Label uxLabelNombre;
        private Label uxpkPromocion;
        private Label label1;
        private Label uxLabelInicio;
        private DateTimePicker uxDatePickerFechaInicio;
        private DateTimePicker uxDatePickerFechaExpiracion;
        private TextBox uxTextBoxNombre;
        private Panel uxPanelTop;
        private Label uxLabelPromociones;
        private ComboBox uxComboBoxPromocion;
        private ToolStripButton uxButtonBorrar;
        private Label uxLabelNota;
        private DataGridViewTextBoxColumn pkDescuento;
        private DataGridViewTextBoxColumn fkPromocion;
        private DataGridViewComboBoxColumn uxComboBoxfkDepartamento;
        private DataGridViewComboBoxColumn uxComboBoxfkServicio;
        private DataGridViewTextBoxColumn Porcentaje;
        private DataGridViewTextBoxColumn Efectivo;
        private DataGridViewTextBoxColumn Frecuencia;
        /// <summary>
        /// One Database instance serves every query here; the save handler reads its LastIdentity
        /// right after QuickUpdate.
        /// </summary>
        Database db = new Database();

        public uxFormPromociones()
        {
            InitializeComponent();
            // The grid shows only its own columns, matched to table fields by DataPropertyName, so
            // extra fields from the select * query get no column.
            this.uxDataGridViewDescuentos.AutoGenerateColumns = false;
            this.ActualizaComboPromociones();
        }


        /// <summary>
        /// Rebinds the top list to promotions with Activo = 1, which is how an inactivated
        /// promotion drops out after deletion. Clearing DataSource first means ValueMember and
        /// DisplayMember are not changed against the old list.
        /// </summary>
        private void ActualizaComboPromociones()
        {
            try
            {
                uxComboBoxPromocion.DataSource = null;
                uxComboBoxPromocion.ValueMember = "pkPromocion";
                uxComboBoxPromocion.DisplayMember = "Nombre";
                uxComboBoxPromocion.DataSource = db.GetView("select pkPromocion,Nombre from promocion where Activo = 1");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message,"Error",MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }  


        /// <summary>Binds the weekday and hour lists of the promotion's limits.</summary>
        private void EnlazarLimites()
        {
            uxComboBoxDiaSemana.ValueMember = "pkDiaSemana";
            uxComboBoxDiaSemana.DisplayMember = "Nombre";
            uxComboBoxDiaSemana.DataSource = StaticTables.DiasSemana();

            uxComboBoxHoraInicio.ValueMember = "pkHora";
            uxComboBoxHoraInicio.DisplayMember = "Nombre";
            uxComboBoxHoraInicio.DataSource = StaticTables.Horas();

            uxComboBoxHoraFinal.ValueMember = "pkHora";
            uxComboBoxHoraFinal.DisplayMember = "Nombre";
            uxComboBoxHoraFinal.DataSource = StaticTables.Horas();
        }

        /// <summary>
        /// Loads everything for _pkPromocion; if any query fails it shows the error and leaves the
        /// form as it was. Lookup lists are bound before Misc.SetFormCollection so the combos
        /// already hold their items when the row's values are handed over.
        /// </summary>
        private void ActualizaPromocion()
        {
            DataRowView dr;
            DataTable dtDescuentos;
            DataView dvDepartamento;

            try
            {
                dr= db.GetRowView("select * from promocion where pkPromocion = "+ _pkPromocion, null);
                dvDepartamento = db.GetView("SELECT pkDepartamento, Nombre FROM Departamento UNION ALL SELECT null,'<Todos>' ORDER BY pkDepartamento");
                dtDescuentos = db.GetTable("select * from promociondescuento where fkPromocion = " + _pkPromocion.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message,"Error",MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            uxComboBoxfkDepartamento.DataSource = null;
            uxComboBoxfkDepartamento.ValueMember = "pkDepartamento";
            uxComboBoxfkDepartamento.DisplayMember = "Nombre";
            uxComboBoxfkDepartamento.DataSource = dvDepartamento;

            this.ActualizarComboServicios();

            this.EnlazarLimites();

            uxDataGridViewDescuentos.DataSource = dtDescuentos;
            uxDataGridViewDescuentos.Enabled = true;

            // Controls carry Tags such as Nombre, FechaInicio, FechaVigencia, HoraInicio and
            // DiaSemana that name the fields involved.
            Misc.SetFormCollection(dr, this.Controls);

            // Each limit's check box is ticked only when the stored field is not DBNull, e.g. a
            // promotion with no HoraFinal leaves that box clear.
            uxCheckBoxHoraInicio.Checked = dr["HoraInicio"] != DBNull.Value;
            uxCheckBoxHoraFinal.Checked = dr["HoraFinal"] != DBNull.Value;
            uxCheckBoxDiaSemana.Checked = dr["DiaSemana"] != DBNull.Value;
        }


        private void uxCheckBoxFechaInicio_CheckedChanged(object sender, EventArgs e)
        {
            uxDatePickerFechaInicio.Enabled = !uxDatePickerFechaInicio.Enabled;
        }

        private void uxCheckBoxFechaExpiracion_CheckedChanged(object sender, EventArgs e)
        {
            uxDatePickerFechaExpiracion.Enabled = !uxDatePickerFechaExpiracion.Enabled;
        }

        /// <summary>
        /// Flips Enabled on every change instead of copying Checked, so combo and box stay paired
        /// only while each change raises this event once.
        /// </summary>
        private void uxCheckBoxHoraFinal_CheckedChanged(object sender, EventArgs e)
        {
            uxComboBoxHoraFinal.Enabled = !uxComboBoxHoraFinal.Enabled;
        }

        private void uxCheckBoxHoraInicio_CheckedChanged(object sender, EventArgs e)
        {
            uxComboBoxHoraInicio.Enabled = !uxComboBoxHoraInicio.Enabled;
        }

        private void uxCheckBoxDiaSemana_CheckedChanged(object sender, EventArgs e)
        {
            uxComboBoxDiaSemana.Enabled = !uxComboBoxDiaSemana.Enabled;
        }

        /// <summary>
        /// Grid edits are committed and written before the promotion row. A new promotion has no
        /// bound grid, because PrepararFormParaNuevo cleared it, so its discounts can be added only
        /// after it is saved and reloaded.
        /// </summary>
        private void uxToolStripButtonGuardar_Click(object sender, EventArgs e)
        {
            NameValueCollection form = Misc.GetNameValueCollection(this.Controls);

            db.ForceValue("pkPromocion", _pkPromocion.ToString(), form);
            if (!uxCheckBoxHoraInicio.Checked) db.ForceValue("HoraInicio", "", form);
            if (!uxCheckBoxHoraFinal.Checked) db.ForceValue("HoraFinal", "", form);
            if (!uxCheckBoxDiaSemana.Checked) db.ForceValue("DiaSemana", "", form);
        
            try
            {
                if (uxDataGridViewDescuentos.DataSource != null)
                {
                    Misc.EndCurrentEdit(uxDataGridViewDescuentos);
                    db.UpdateTable((DataTable)uxDataGridViewDescuentos.DataSource);
                }
                db.QuickUpdate("Promocion", form);
                // For a new promotion the list is reloaded and the new key from db.LastIdentity is
                // selected, which raises the selection handler and loads it.
                if (_pkPromocion == 0)
                {
                    this.ActualizaComboPromociones();
                    _pkPromocion = db.LastIdentity;
                    uxComboBoxPromocion.SelectedValue = _pkPromocion;
                }
                Misc.MessageInfo(Localization.Get("promocionGuardada"));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message,"Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// A null SelectedValue, as with an empty list, resets the form for a new promotion;
        /// otherwise the value is cast to int, so ValueMember must be pkPromocion.
        /// </summary>
        private void uxComboBoxPromocion_SelectedValueChanged(object sender, EventArgs e)
        {
            if (uxComboBoxPromocion.SelectedValue == null)
            {
                this.PrepararFormParaNuevo();
                return;
            }

            _pkPromocion = (int)uxComboBoxPromocion.SelectedValue;

            this.ActualizaPromocion();

            uxMainPanel.Enabled = true;
        }

        /// <summary>
        /// Clears the header controls and unbinds the discount grid. The validity period defaults
        /// to a week: starting today, expiring seven days later.
        /// </summary>
        private void PrepararFormParaNuevo()
        {
            uxMainPanel.Enabled = true;
            _pkPromocion = 0;
            uxpkPromocion.Text = "0";
            // With no saved promotion yet, ActualizaPromocion has not bound the limit lists.
            if (uxComboBoxDiaSemana.DataSource == null) this.EnlazarLimites();
            uxTextBoxNombre.Text = "";
            uxCheckBoxHoraFinal.Checked = false;
            uxCheckBoxHoraInicio.Checked = false;
            uxCheckBoxDiaSemana.Checked = false;

            uxDatePickerFechaInicio.Value = DateTime.Today;
            uxDatePickerFechaExpiracion.Value = DateTime.Today.AddDays(7);
            
            uxDataGridViewDescuentos.DataSource = null;
            uxDataGridViewDescuentos.Enabled = false;
            uxCheckBoxVigenteTodos.Checked = false;
        }


        /// <summary>
        /// When a row is added at index i above 0, the row at i − 1 gets _pkPromocion, e.g. adding
        /// at 3 stamps row 2; a row added at 0 is not stamped.
        /// </summary>
        private void uxDataGridViewDescuentos_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            if (e.RowIndex > 0)
            {
                uxDataGridViewDescuentos.Rows[e.RowIndex - 1].Cells["fkPromocion"].Value = _pkPromocion;
            }
        }

        private void uxDatePickerFechaExpiracion_ValueChanged(object sender, EventArgs e)
        { 

        }

        /// <summary>
        /// The two boxes exclude each other: ticking this one clears authorisation; unticking it,
        /// as loading a promotion does, leaves authorisation as it is.
        /// </summary>
        private void uxCheckBoxVigenteTodos_CheckedChanged(object sender, EventArgs e)
        {
            if (uxCheckBoxVigenteTodos.Checked && uxCheckBoxRequiereAutorizacion.Checked)
            {
                uxCheckBoxRequiereAutorizacion.Checked = false;
            }
        }

        private void uxCheckBoxRequiereAutorizacion_CheckedChanged(object sender, EventArgs e)
        {
            if (uxCheckBoxRequiereAutorizacion.Checked && uxCheckBoxVigenteTodos.Checked)
            {
                uxCheckBoxVigenteTodos.Checked = false;
            }
        }

        private void uxButtonNuevo_Click(object sender, EventArgs e)
        {
            this.PrepararFormParaNuevo();
        }

        /// <summary>
        /// Does nothing when no list is bound or the selected key is 0 or less. The confirmation
        /// defaults to No (Button2), and the list is reloaded even if inactivation failed.
        /// </summary>
        private void uxButtonBorrar_Click(object sender, EventArgs e)
        {
            if (uxComboBoxPromocion.DataSource == null) return;
            if (Database.NotNullInt(uxComboBoxPromocion.SelectedValue) <= 0) return;

            DialogResult r = MessageBox.Show(this, String.Format(Localization.Get("confirmacionBorrarPromocion"),uxComboBoxPromocion.Text), Localization.Get("confirmacion"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (r != DialogResult.Yes) return;

            this.BorrarPromocion();
            this.ActualizaComboPromociones();    
        
        }

        /// <summary>
        /// Marks the promotion inactive by setting Activo to 0 rather than deleting the row, so its
        /// discount rows stay in the database.
        /// </summary>
        private void BorrarPromocion()
        {
            try
            {
                DataTable dt = db.GetTable("select * from promocion where pkPromocion = "+uxComboBoxPromocion.SelectedValue);
                dt.Rows[0]["Activo"] = 0;
                db.UpdateTable(dt);
            }
            catch(Exception ex)
            {
                Misc.MessageError(ex.Message);
            }
        }


        private void ActualizarComboServicios()
        {

            DataView dv = null;
            try
            {
                dv = db.GetView("SELECT pkServicio, Nombre from Servicio  UNION ALL SELECT null,'<Todos>' ORDER BY pkServicio");

            }
            catch (Exception ex)
            {
                Misc.MessageError(ex.Message);
                return;
            }

            uxComboBoxfkServicio.DataSource = null;
            uxComboBoxfkServicio.ValueMember = "pkServicio";
            uxComboBoxfkServicio.DisplayMember = "Nombre";
            uxComboBoxfkServicio.DataSource = dv;


        }

        /// <summary>
        /// Picking a service looks up its department and writes it into the department cell, e.g. a
        /// service whose fkDepartamento is 3 fills 3. A lookup that Database.NotNullInt turns into
        /// 0 writes DBNull, and a failed lookup is only logged. Picking a department clears the
        /// service cell.
        /// </summary>
        private void uxDataGridViewDescuentos_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (uxDataGridViewDescuentos.Columns[e.ColumnIndex].Name == "uxComboBoxfkServicio")
            {
                int pkServicio = Database.NotNullInt(uxDataGridViewDescuentos[e.ColumnIndex, e.RowIndex].Value);
                int fkDepartamento =0;
                try
                {
                    fkDepartamento = Database.NotNullInt(db.GetOne("select fkDepartamento from Servicio where pkServicio = " + pkServicio));
                }
                catch (Exception ex)
                {
                    TraceLog.Write(ex.Message);
                    return;
                }

                uxDataGridViewDescuentos["uxComboBoxfkDepartamento", e.RowIndex].Value = (fkDepartamento==0) ? (object)DBNull.Value : fkDepartamento;
            }
            else if (uxDataGridViewDescuentos.Columns[e.ColumnIndex].Name == "uxComboBoxfkDepartamento")
            {
                uxDataGridViewDescuentos["uxComboBoxfkServicio", e.RowIndex].Value = DBNull.Value;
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
        /// Builds the layout. Input controls carry field-name Tags, grid columns bind by
        /// DataPropertyName, Porcentaje accepts at most 3 characters, e.g. 100, and Efectivo shows
        /// values in currency format C2.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uxFormPromociones));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.uxToolStrip = new System.Windows.Forms.ToolStrip();
            this.uxToolStripButtonGuardar = new System.Windows.Forms.ToolStripButton();
            this.uxButtonNuevo = new System.Windows.Forms.ToolStripButton();
            this.uxButtonBorrar = new System.Windows.Forms.ToolStripButton();
            this.uxMainPanel = new System.Windows.Forms.Panel();
            this.uxLabelNota = new System.Windows.Forms.Label();
            this.uxTextBoxNombre = new System.Windows.Forms.TextBox();
            this.uxLabelNombre = new System.Windows.Forms.Label();
            this.uxpkPromocion = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.uxLabelInicio = new System.Windows.Forms.Label();
            this.uxDatePickerFechaInicio = new System.Windows.Forms.DateTimePicker();
            this.uxDatePickerFechaExpiracion = new System.Windows.Forms.DateTimePicker();
            this.uxComboBoxHoraFinal = new System.Windows.Forms.ComboBox();
            this.uxComboBoxHoraInicio = new System.Windows.Forms.ComboBox();
            this.uxLabelDescuentos = new System.Windows.Forms.Label();
            this.uxDataGridViewDescuentos = new System.Windows.Forms.DataGridView();
            this.uxCheckBoxRequiereAutorizacion = new System.Windows.Forms.CheckBox();
            this.uxComboBoxDiaSemana = new System.Windows.Forms.ComboBox();
            this.uxCheckBoxDiaSemana = new System.Windows.Forms.CheckBox();
            this.uxCheckBoxHoraFinal = new System.Windows.Forms.CheckBox();
            this.uxCheckBoxHoraInicio = new System.Windows.Forms.CheckBox();
            this.uxLabelConfiguracion = new System.Windows.Forms.Label();
            this.uxCheckBoxVigenteTodos = new System.Windows.Forms.CheckBox();
            this.uxPanelTop = new System.Windows.Forms.Panel();
            this.uxComboBoxPromocion = new System.Windows.Forms.ComboBox();
            this.uxLabelPromociones = new System.Windows.Forms.Label();
            this.pkDescuento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fkPromocion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.uxComboBoxfkDepartamento = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.uxComboBoxfkServicio = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Porcentaje = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Efectivo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Frecuencia = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.uxToolStrip.SuspendLayout();
            this.uxMainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxDataGridViewDescuentos)).BeginInit();
            this.uxPanelTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // uxToolStrip
            // 
            this.uxToolStrip.AccessibleDescription = null;
            this.uxToolStrip.AccessibleName = null;
            resources.ApplyResources(this.uxToolStrip, "uxToolStrip");
            this.uxToolStrip.BackgroundImage = null;
            this.uxToolStrip.Font = null;
            this.uxToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uxToolStripButtonGuardar,
            this.uxButtonNuevo,
            this.uxButtonBorrar});
            this.uxToolStrip.Name = "uxToolStrip";
            // 
            // uxToolStripButtonGuardar
            // 
            this.uxToolStripButtonGuardar.AccessibleDescription = null;
            this.uxToolStripButtonGuardar.AccessibleName = null;
            resources.ApplyResources(this.uxToolStripButtonGuardar, "uxToolStripButtonGuardar");
            this.uxToolStripButtonGuardar.BackgroundImage = null;
            this.uxToolStripButtonGuardar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.uxToolStripButtonGuardar.Image = global::CarWash.Properties.Resources.saveHS;
            this.uxToolStripButtonGuardar.Name = "uxToolStripButtonGuardar";
            this.uxToolStripButtonGuardar.Click += new System.EventHandler(this.uxToolStripButtonGuardar_Click);
            // 
            // uxButtonNuevo
            // 
            this.uxButtonNuevo.AccessibleDescription = null;
            this.uxButtonNuevo.AccessibleName = null;
            resources.ApplyResources(this.uxButtonNuevo, "uxButtonNuevo");
            this.uxButtonNuevo.BackgroundImage = null;
            this.uxButtonNuevo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.uxButtonNuevo.Image = global::CarWash.Properties.Resources.NewCardHS;
            this.uxButtonNuevo.Name = "uxButtonNuevo";
            this.uxButtonNuevo.Click += new System.EventHandler(this.uxButtonNuevo_Click);
            // 
            // uxButtonBorrar
            // 
            this.uxButtonBorrar.AccessibleDescription = null;
            this.uxButtonBorrar.AccessibleName = null;
            resources.ApplyResources(this.uxButtonBorrar, "uxButtonBorrar");
            this.uxButtonBorrar.BackgroundImage = null;
            this.uxButtonBorrar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.uxButtonBorrar.Image = global::CarWash.Properties.Resources.DeleteHS1;
            this.uxButtonBorrar.Name = "uxButtonBorrar";
            this.uxButtonBorrar.Click += new System.EventHandler(this.uxButtonBorrar_Click);
            // 
            // uxMainPanel
            // 
            this.uxMainPanel.AccessibleDescription = null;
            this.uxMainPanel.AccessibleName = null;
            resources.ApplyResources(this.uxMainPanel, "uxMainPanel");
            this.uxMainPanel.BackgroundImage = null;
            this.uxMainPanel.Controls.Add(this.uxLabelNota);
            this.uxMainPanel.Controls.Add(this.uxTextBoxNombre);
            this.uxMainPanel.Controls.Add(this.uxLabelNombre);
            this.uxMainPanel.Controls.Add(this.uxpkPromocion);
            this.uxMainPanel.Controls.Add(this.label1);
            this.uxMainPanel.Controls.Add(this.uxLabelInicio);
            this.uxMainPanel.Controls.Add(this.uxDatePickerFechaInicio);
            this.uxMainPanel.Controls.Add(this.uxDatePickerFechaExpiracion);
            this.uxMainPanel.Controls.Add(this.uxComboBoxHoraFinal);
            this.uxMainPanel.Controls.Add(this.uxComboBoxHoraInicio);
            this.uxMainPanel.Controls.Add(this.uxLabelDescuentos);
            this.uxMainPanel.Controls.Add(this.uxDataGridViewDescuentos);
            this.uxMainPanel.Controls.Add(this.uxCheckBoxRequiereAutorizacion);
            this.uxMainPanel.Controls.Add(this.uxComboBoxDiaSemana);
            this.uxMainPanel.Controls.Add(this.uxCheckBoxDiaSemana);
            this.uxMainPanel.Controls.Add(this.uxCheckBoxHoraFinal);
            this.uxMainPanel.Controls.Add(this.uxCheckBoxHoraInicio);
            this.uxMainPanel.Controls.Add(this.uxLabelConfiguracion);
            this.uxMainPanel.Controls.Add(this.uxCheckBoxVigenteTodos);
            this.uxMainPanel.Font = null;
            this.uxMainPanel.Name = "uxMainPanel";
            // 
            // uxLabelNota
            // 
            this.uxLabelNota.AccessibleDescription = null;
            this.uxLabelNota.AccessibleName = null;
            resources.ApplyResources(this.uxLabelNota, "uxLabelNota");
            this.uxLabelNota.Font = null;
            this.uxLabelNota.Name = "uxLabelNota";
            // 
            // uxTextBoxNombre
            // 
            this.uxTextBoxNombre.AccessibleDescription = null;
            this.uxTextBoxNombre.AccessibleName = null;
            resources.ApplyResources(this.uxTextBoxNombre, "uxTextBoxNombre");
            this.uxTextBoxNombre.BackgroundImage = null;
            this.uxTextBoxNombre.Font = null;
            this.uxTextBoxNombre.Name = "uxTextBoxNombre";
            this.uxTextBoxNombre.Tag = "Nombre";
            // 
            // uxLabelNombre
            // 
            this.uxLabelNombre.AccessibleDescription = null;
            this.uxLabelNombre.AccessibleName = null;
            resources.ApplyResources(this.uxLabelNombre, "uxLabelNombre");
            this.uxLabelNombre.Font = null;
            this.uxLabelNombre.Name = "uxLabelNombre";
            // 
            // uxpkPromocion
            // 
            this.uxpkPromocion.AccessibleDescription = null;
            this.uxpkPromocion.AccessibleName = null;
            resources.ApplyResources(this.uxpkPromocion, "uxpkPromocion");
            this.uxpkPromocion.Font = null;
            this.uxpkPromocion.Name = "uxpkPromocion";
            this.uxpkPromocion.Tag = "pkPromocion";
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            // 
            // uxLabelInicio
            // 
            this.uxLabelInicio.AccessibleDescription = null;
            this.uxLabelInicio.AccessibleName = null;
            resources.ApplyResources(this.uxLabelInicio, "uxLabelInicio");
            this.uxLabelInicio.Font = null;
            this.uxLabelInicio.Name = "uxLabelInicio";
            // 
            // uxDatePickerFechaInicio
            // 
            this.uxDatePickerFechaInicio.AccessibleDescription = null;
            this.uxDatePickerFechaInicio.AccessibleName = null;
            resources.ApplyResources(this.uxDatePickerFechaInicio, "uxDatePickerFechaInicio");
            this.uxDatePickerFechaInicio.BackgroundImage = null;
            this.uxDatePickerFechaInicio.CalendarFont = null;
            this.uxDatePickerFechaInicio.Font = null;
            this.uxDatePickerFechaInicio.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.uxDatePickerFechaInicio.Name = "uxDatePickerFechaInicio";
            this.uxDatePickerFechaInicio.Tag = "FechaInicio";
            this.uxDatePickerFechaInicio.Value = new System.DateTime(2007, 7, 26, 0, 0, 0, 0);
            // 
            // uxDatePickerFechaExpiracion
            // 
            this.uxDatePickerFechaExpiracion.AccessibleDescription = null;
            this.uxDatePickerFechaExpiracion.AccessibleName = null;
            resources.ApplyResources(this.uxDatePickerFechaExpiracion, "uxDatePickerFechaExpiracion");
            this.uxDatePickerFechaExpiracion.BackgroundImage = null;
            this.uxDatePickerFechaExpiracion.CalendarFont = null;
            this.uxDatePickerFechaExpiracion.Font = null;
            this.uxDatePickerFechaExpiracion.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.uxDatePickerFechaExpiracion.Name = "uxDatePickerFechaExpiracion";
            this.uxDatePickerFechaExpiracion.Tag = "FechaVigencia";
            this.uxDatePickerFechaExpiracion.Value = new System.DateTime(2007, 7, 26, 0, 0, 0, 0);
            // 
            // uxComboBoxHoraFinal
            // 
            this.uxComboBoxHoraFinal.AccessibleDescription = null;
            this.uxComboBoxHoraFinal.AccessibleName = null;
            resources.ApplyResources(this.uxComboBoxHoraFinal, "uxComboBoxHoraFinal");
            this.uxComboBoxHoraFinal.BackgroundImage = null;
            this.uxComboBoxHoraFinal.Font = null;
            this.uxComboBoxHoraFinal.FormattingEnabled = true;
            this.uxComboBoxHoraFinal.Name = "uxComboBoxHoraFinal";
            this.uxComboBoxHoraFinal.Tag = "HoraFinal";
            // 
            // uxComboBoxHoraInicio
            // 
            this.uxComboBoxHoraInicio.AccessibleDescription = null;
            this.uxComboBoxHoraInicio.AccessibleName = null;
            resources.ApplyResources(this.uxComboBoxHoraInicio, "uxComboBoxHoraInicio");
            this.uxComboBoxHoraInicio.BackgroundImage = null;
            this.uxComboBoxHoraInicio.Font = null;
            this.uxComboBoxHoraInicio.FormattingEnabled = true;
            this.uxComboBoxHoraInicio.Name = "uxComboBoxHoraInicio";
            this.uxComboBoxHoraInicio.Tag = "HoraInicio";
            // 
            // uxLabelDescuentos
            // 
            this.uxLabelDescuentos.AccessibleDescription = null;
            this.uxLabelDescuentos.AccessibleName = null;
            resources.ApplyResources(this.uxLabelDescuentos, "uxLabelDescuentos");
            this.uxLabelDescuentos.Name = "uxLabelDescuentos";
            // 
            // uxDataGridViewDescuentos
            // 
            this.uxDataGridViewDescuentos.AccessibleDescription = null;
            this.uxDataGridViewDescuentos.AccessibleName = null;
            this.uxDataGridViewDescuentos.AllowUserToOrderColumns = true;
            resources.ApplyResources(this.uxDataGridViewDescuentos, "uxDataGridViewDescuentos");
            this.uxDataGridViewDescuentos.BackgroundImage = null;
            this.uxDataGridViewDescuentos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.uxDataGridViewDescuentos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.pkDescuento,
            this.fkPromocion,
            this.uxComboBoxfkDepartamento,
            this.uxComboBoxfkServicio,
            this.Porcentaje,
            this.Efectivo,
            this.Frecuencia});
            this.uxDataGridViewDescuentos.Font = null;
            this.uxDataGridViewDescuentos.MultiSelect = false;
            this.uxDataGridViewDescuentos.Name = "uxDataGridViewDescuentos";
            this.uxDataGridViewDescuentos.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.uxDataGridViewDescuentos_RowsAdded);
            this.uxDataGridViewDescuentos.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.uxDataGridViewDescuentos_CellEndEdit);
            // 
            // uxCheckBoxRequiereAutorizacion
            // 
            this.uxCheckBoxRequiereAutorizacion.AccessibleDescription = null;
            this.uxCheckBoxRequiereAutorizacion.AccessibleName = null;
            resources.ApplyResources(this.uxCheckBoxRequiereAutorizacion, "uxCheckBoxRequiereAutorizacion");
            this.uxCheckBoxRequiereAutorizacion.BackgroundImage = null;
            this.uxCheckBoxRequiereAutorizacion.Font = null;
            this.uxCheckBoxRequiereAutorizacion.Name = "uxCheckBoxRequiereAutorizacion";
            this.uxCheckBoxRequiereAutorizacion.Tag = "RequiereAutorizacion";
            this.uxCheckBoxRequiereAutorizacion.UseVisualStyleBackColor = true;
            this.uxCheckBoxRequiereAutorizacion.CheckedChanged += new System.EventHandler(this.uxCheckBoxRequiereAutorizacion_CheckedChanged);
            // 
            // uxComboBoxDiaSemana
            // 
            this.uxComboBoxDiaSemana.AccessibleDescription = null;
            this.uxComboBoxDiaSemana.AccessibleName = null;
            resources.ApplyResources(this.uxComboBoxDiaSemana, "uxComboBoxDiaSemana");
            this.uxComboBoxDiaSemana.BackgroundImage = null;
            this.uxComboBoxDiaSemana.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uxComboBoxDiaSemana.Font = null;
            this.uxComboBoxDiaSemana.FormattingEnabled = true;
            this.uxComboBoxDiaSemana.Items.AddRange(new object[] {
            resources.GetString("uxComboBoxDiaSemana.Items"),
            resources.GetString("uxComboBoxDiaSemana.Items1"),
            resources.GetString("uxComboBoxDiaSemana.Items2"),
            resources.GetString("uxComboBoxDiaSemana.Items3"),
            resources.GetString("uxComboBoxDiaSemana.Items4"),
            resources.GetString("uxComboBoxDiaSemana.Items5"),
            resources.GetString("uxComboBoxDiaSemana.Items6")});
            this.uxComboBoxDiaSemana.Name = "uxComboBoxDiaSemana";
            this.uxComboBoxDiaSemana.Tag = "DiaSemana";
            // 
            // uxCheckBoxDiaSemana
            // 
            this.uxCheckBoxDiaSemana.AccessibleDescription = null;
            this.uxCheckBoxDiaSemana.AccessibleName = null;
            resources.ApplyResources(this.uxCheckBoxDiaSemana, "uxCheckBoxDiaSemana");
            this.uxCheckBoxDiaSemana.BackgroundImage = null;
            this.uxCheckBoxDiaSemana.Font = null;
            this.uxCheckBoxDiaSemana.Name = "uxCheckBoxDiaSemana";
            this.uxCheckBoxDiaSemana.UseVisualStyleBackColor = true;
            this.uxCheckBoxDiaSemana.CheckedChanged += new System.EventHandler(this.uxCheckBoxDiaSemana_CheckedChanged);
            // 
            // uxCheckBoxHoraFinal
            // 
            this.uxCheckBoxHoraFinal.AccessibleDescription = null;
            this.uxCheckBoxHoraFinal.AccessibleName = null;
            resources.ApplyResources(this.uxCheckBoxHoraFinal, "uxCheckBoxHoraFinal");
            this.uxCheckBoxHoraFinal.BackgroundImage = null;
            this.uxCheckBoxHoraFinal.Font = null;
            this.uxCheckBoxHoraFinal.Name = "uxCheckBoxHoraFinal";
            this.uxCheckBoxHoraFinal.UseVisualStyleBackColor = true;
            this.uxCheckBoxHoraFinal.CheckedChanged += new System.EventHandler(this.uxCheckBoxHoraFinal_CheckedChanged);
            // 
            // uxCheckBoxHoraInicio
            // 
            this.uxCheckBoxHoraInicio.AccessibleDescription = null;
            this.uxCheckBoxHoraInicio.AccessibleName = null;
            resources.ApplyResources(this.uxCheckBoxHoraInicio, "uxCheckBoxHoraInicio");
            this.uxCheckBoxHoraInicio.BackgroundImage = null;
            this.uxCheckBoxHoraInicio.Font = null;
            this.uxCheckBoxHoraInicio.Name = "uxCheckBoxHoraInicio";
            this.uxCheckBoxHoraInicio.UseVisualStyleBackColor = true;
            this.uxCheckBoxHoraInicio.CheckedChanged += new System.EventHandler(this.uxCheckBoxHoraInicio_CheckedChanged);
            // 
            // uxLabelConfiguracion
            // 
            this.uxLabelConfiguracion.AccessibleDescription = null;
            this.uxLabelConfiguracion.AccessibleName = null;
            resources.ApplyResources(this.uxLabelConfiguracion, "uxLabelConfiguracion");
            this.uxLabelConfiguracion.Name = "uxLabelConfiguracion";
            // 
            // uxCheckBoxVigenteTodos
            // 
            this.uxCheckBoxVigenteTodos.AccessibleDescription = null;
            this.uxCheckBoxVigenteTodos.AccessibleName = null;
            resources.ApplyResources(this.uxCheckBoxVigenteTodos, "uxCheckBoxVigenteTodos");
            this.uxCheckBoxVigenteTodos.BackgroundImage = null;
            this.uxCheckBoxVigenteTodos.Font = null;
            this.uxCheckBoxVigenteTodos.Name = "uxCheckBoxVigenteTodos";
            this.uxCheckBoxVigenteTodos.Tag = "AutoAplicar";
            this.uxCheckBoxVigenteTodos.UseVisualStyleBackColor = true;
            this.uxCheckBoxVigenteTodos.CheckedChanged += new System.EventHandler(this.uxCheckBoxVigenteTodos_CheckedChanged);
            // 
            // uxPanelTop
            // 
            this.uxPanelTop.AccessibleDescription = null;
            this.uxPanelTop.AccessibleName = null;
            resources.ApplyResources(this.uxPanelTop, "uxPanelTop");
            this.uxPanelTop.BackgroundImage = null;
            this.uxPanelTop.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.uxPanelTop.Controls.Add(this.uxComboBoxPromocion);
            this.uxPanelTop.Controls.Add(this.uxLabelPromociones);
            this.uxPanelTop.Font = null;
            this.uxPanelTop.Name = "uxPanelTop";
            // 
            // uxComboBoxPromocion
            // 
            this.uxComboBoxPromocion.AccessibleDescription = null;
            this.uxComboBoxPromocion.AccessibleName = null;
            resources.ApplyResources(this.uxComboBoxPromocion, "uxComboBoxPromocion");
            this.uxComboBoxPromocion.BackgroundImage = null;
            this.uxComboBoxPromocion.DisplayMember = "Nombre";
            this.uxComboBoxPromocion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uxComboBoxPromocion.Font = null;
            this.uxComboBoxPromocion.FormattingEnabled = true;
            this.uxComboBoxPromocion.Name = "uxComboBoxPromocion";
            this.uxComboBoxPromocion.ValueMember = "pkPromocion";
            this.uxComboBoxPromocion.SelectedValueChanged += new System.EventHandler(this.uxComboBoxPromocion_SelectedValueChanged);
            // 
            // uxLabelPromociones
            // 
            this.uxLabelPromociones.AccessibleDescription = null;
            this.uxLabelPromociones.AccessibleName = null;
            resources.ApplyResources(this.uxLabelPromociones, "uxLabelPromociones");
            this.uxLabelPromociones.Font = null;
            this.uxLabelPromociones.Name = "uxLabelPromociones";
            // 
            // pkDescuento
            // 
            this.pkDescuento.DataPropertyName = "pkDescuento";
            resources.ApplyResources(this.pkDescuento, "pkDescuento");
            this.pkDescuento.Name = "pkDescuento";
            // 
            // fkPromocion
            // 
            this.fkPromocion.DataPropertyName = "fkPromocion";
            resources.ApplyResources(this.fkPromocion, "fkPromocion");
            this.fkPromocion.Name = "fkPromocion";
            // 
            // uxComboBoxfkDepartamento
            // 
            this.uxComboBoxfkDepartamento.DataPropertyName = "fkDepartamento";
            this.uxComboBoxfkDepartamento.DisplayStyleForCurrentCellOnly = true;
            resources.ApplyResources(this.uxComboBoxfkDepartamento, "uxComboBoxfkDepartamento");
            this.uxComboBoxfkDepartamento.Name = "uxComboBoxfkDepartamento";
            // 
            // uxComboBoxfkServicio
            // 
            this.uxComboBoxfkServicio.DataPropertyName = "fkServicio";
            this.uxComboBoxfkServicio.DisplayStyleForCurrentCellOnly = true;
            resources.ApplyResources(this.uxComboBoxfkServicio, "uxComboBoxfkServicio");
            this.uxComboBoxfkServicio.Name = "uxComboBoxfkServicio";
            // 
            // Porcentaje
            // 
            this.Porcentaje.DataPropertyName = "Porcentaje";
            resources.ApplyResources(this.Porcentaje, "Porcentaje");
            this.Porcentaje.MaxInputLength = 3;
            this.Porcentaje.Name = "Porcentaje";
            // 
            // Efectivo
            // 
            this.Efectivo.DataPropertyName = "Efectivo";
            dataGridViewCellStyle1.Format = "C2";
            dataGridViewCellStyle1.NullValue = null;
            this.Efectivo.DefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.Efectivo, "Efectivo");
            this.Efectivo.MaxInputLength = 15;
            this.Efectivo.Name = "Efectivo";
            // 
            // Frecuencia
            // 
            this.Frecuencia.DataPropertyName = "Frecuencia";
            resources.ApplyResources(this.Frecuencia, "Frecuencia");
            this.Frecuencia.Name = "Frecuencia";
            // 
            // uxFormPromociones
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.uxMainPanel);
            this.Controls.Add(this.uxPanelTop);
            this.Controls.Add(this.uxToolStrip);
            this.Font = null;
            this.Icon = null;
            this.Name = "uxFormPromociones";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.uxToolStrip.ResumeLayout(false);
            this.uxToolStrip.PerformLayout();
            this.uxMainPanel.ResumeLayout(false);
            this.uxMainPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxDataGridViewDescuentos)).EndInit();
            this.uxPanelTop.ResumeLayout(false);
            this.uxPanelTop.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

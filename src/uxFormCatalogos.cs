/*
 * Lets staff edit twelve lookup tables, each in its own grid on a tab, and write each table back
 * separately. Switching tabs first runs ConfirmarCambios on the tab named in _lastTab. It can save
 * through guardarCatalogo, continue without saving, or cancel and reselect that tab, and only
 * after that is the newly selected tab's grid reloaded with a fresh query. guardarCatalogo serves
 * the toolbar button, the prompt and user deletion: it hands the bound DataTable to Grabar and
 * then to UpdateTable. The prices tab fills its grid per department from the combo handler, which
 * remembers the loaded department in _lastPriceValue, and closing the form runs the same
 * unsaved-edits check.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CarWash.Properties;

namespace CarWash
{
    public class uxFormCatalogos : System.Windows.Forms.Form
    {
        /// <summary>
        /// Name of the tab whose grid ConfirmarCambios checks; it changes only after that check
        /// passes, so during the Selected event it still names the tab being left.
        /// </summary>
        string _lastTab;
        DNet.Tools.Database db = new DNet.Tools.Database();
        /// <summary>
        /// Receives every DataTable just before it is written, from guardarCatalogo only.
        /// </summary>
        private Auditoria auditar = new Auditoria();
        /// <summary>
        /// Department id whose prices are in uxDataGridViewPrecios; zero means no department has
        /// been loaded yet.
        /// </summary>
        int _lastPriceValue;

        public uxFormCatalogos()
        {
            // Must run first, since every grid and column used below is created here.
            InitializeComponent();
            // The Selected event does not run for the tab shown at start-up, so the first tab's
            // grid is loaded here, and _lastTab is set to match it.
            ActualizarDepartamentos();
            _lastTab = "uxTabDepartamentos";

            // With auto-generation off, each grid shows only the columns built in
            // InitializeComponent, each bound through its DataPropertyName.
            uxDataGridViewCategorias.AutoGenerateColumns = false;
            uxDataGridViewDepartamentos.AutoGenerateColumns = false;
            uxDataGridViewServicios.AutoGenerateColumns = false;
            uxDataGridMembresiaPrecios.AutoGenerateColumns = false;
            uxDataGridViewPrecios.AutoGenerateColumns = false;
            uxDataGridViewUsuarios.AutoGenerateColumns = false;
            uxDataGridViewTiposMembresia.AutoGenerateColumns = false;
            uxDataGridViewMembresiaDescuento.AutoGenerateColumns = false;
            uxDataGridMembresiaPrecios.AutoGenerateColumns = false;
            uxDataGridViewEmpleados.AutoGenerateColumns = false;

            // Runs last so it overrides the Visible and Enabled states the designer set.
            InicializarSeguridad();
        }

        /// <summary>
        /// Clearing DataSource before assigning the new table makes the grid rebind to a fresh
        /// result; the edits held in the old table are dropped with it.
        /// </summary>
        private void ActualizarDepartamentos()
        {
            uxDataGridViewDepartamentos.DataSource = null;
            uxDataGridViewDepartamentos.DataSource = db.GetTable("SELECT * FROM Departamento");
        }
        private void InicializarSeguridad()
        {
            // Only users in the role named by Seguridad.Roles.Socio keep full access. For everyone
            // else the users grid is hidden and services, membership discounts, membership prices,
            // membership types and employees become read-only. Departments, categories, prices,
            // payment types, colors and brands stay editable.
            if (!System.Threading.Thread.CurrentPrincipal.IsInRole(Seguridad.Roles.Socio.ToString()))
            {
                uxDataGridViewUsuarios.Visible = false;
                uxDataGridViewServicios.Enabled = false;
                uxDataGridViewMembresiaDescuento.Enabled = false;
                uxDataGridMembresiaPrecios.Enabled = false;
                uxDataGridViewTiposMembresia.Enabled = false;
                uxDataGridViewEmpleados.Enabled = false;

            }
        }

        /// <summary>
        /// Returns true when leaving the current tab may go ahead: there are no pending changes,
        /// the user answers No, or the user answers Yes and the save succeeds. It returns false on
        /// Cancel, on a failed save or on any exception, and both callers then keep the user where
        /// they are.
        /// </summary>
        private bool ConfirmarCambios()
        {
            bool cambios = false;
            try
            {
                // Each case finishes the grid's current edit before asking HasChanges, so a value
                // still being typed in a cell counts as a change. A tab name with no case leaves
                // cambios false.
                switch (_lastTab)
                {
                    case "uxTabCategorias":
                        DNet.Tools.Misc.EndCurrentEdit(uxDataGridViewCategorias);
                        cambios = DNet.Tools.Database.HasChanges((DataTable)uxDataGridViewCategorias.DataSource);
                        break;
                    case "uxTabDepartamentos":
                        DNet.Tools.Misc.EndCurrentEdit(uxDataGridViewDepartamentos);
                        cambios = DNet.Tools.Database.HasChanges((DataTable)uxDataGridViewDepartamentos.DataSource);
                        break;
                    case "uxTabServicios":
                        DNet.Tools.Misc.EndCurrentEdit(uxDataGridViewServicios);
                        cambios = DNet.Tools.Database.HasChanges((DataTable)uxDataGridViewServicios.DataSource);
                        break;
                    case "uxTabPrecios":
                        DNet.Tools.Misc.EndCurrentEdit(uxDataGridViewPrecios);
                        cambios = DNet.Tools.Database.HasChanges((DataTable)uxDataGridViewPrecios.DataSource);
                        break;
                    case "uxTabUsuarios":
                        DNet.Tools.Misc.EndCurrentEdit(uxDataGridViewUsuarios);
                        cambios = DNet.Tools.Database.HasChanges((DataTable)uxDataGridViewUsuarios.DataSource);
                        break;
                    case "uxTabEmpleados":
                        DNet.Tools.Misc.EndCurrentEdit(uxDataGridViewEmpleados);
                        cambios = DNet.Tools.Database.HasChanges((DataTable)uxDataGridViewEmpleados.DataSource);
                        break;
                    case "uxTabTiposMembresia":
                        DNet.Tools.Misc.EndCurrentEdit(uxDataGridViewTiposMembresia);
                        cambios = DNet.Tools.Database.HasChanges((DataTable)uxDataGridViewTiposMembresia.DataSource);
                        break;
                    case "uxTabMembresiaDescuento":
                        DNet.Tools.Misc.EndCurrentEdit(uxDataGridViewMembresiaDescuento);
                        cambios = DNet.Tools.Database.HasChanges((DataTable)uxDataGridViewMembresiaDescuento.DataSource);
                        break;
                    case "uxTabMembresiaPrecios":
                        DNet.Tools.Misc.EndCurrentEdit(uxDataGridMembresiaPrecios);
                        cambios = DNet.Tools.Database.HasChanges((DataTable)uxDataGridMembresiaPrecios.DataSource);
                        break;
                    case "uxTabPageTipoPago":
                        DNet.Tools.Misc.EndCurrentEdit(uxDataGridViewTipoPago);
                        cambios = DNet.Tools.Database.HasChanges((DataTable)uxDataGridViewTipoPago.DataSource);
                        break;
                    case "uxTabPageColor":
                        DNet.Tools.Misc.EndCurrentEdit(uxColorDataGridView);
                        cambios = DNet.Tools.Database.HasChanges((DataTable)uxColorDataGridView.DataSource);
                        break;
                    case "uxTabPageMarca":
                        DNet.Tools.Misc.EndCurrentEdit(uxMarcaDataGridView);
                        cambios = DNet.Tools.Database.HasChanges((DataTable)uxMarcaDataGridView.DataSource);
                        break;
                }

                if (cambios)
                {
                    // The prompt's format string gets the Text of the tab being left, so the
                    // message names the catalog that has unsaved edits.
                    DialogResult respuesta = MessageBox.Show(this, string.Format(Localization.Get("confirmacionCatalogos"), uxTabControlMain.TabPages[_lastTab].Text),
                    Localization.Get("confirmacion"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

                    if (respuesta == DialogResult.Cancel)
                    {
                        // Selected fires after the tab has already changed, so Cancel has to
                        // select the previous tab again explicitly. When called from FormClosing
                        // this reselects the tab already shown.
                        uxTabControlMain.SelectedTab = uxTabControlMain.TabPages[_lastTab];
                        return false;
                    }
                    else if (respuesta == DialogResult.Yes)
                    {
                        // A failed save keeps the user on the tab; answering No returns true and
                        // leaves the edits in the old table, which is replaced the next time that
                        // tab is selected.
                        if (!guardarCatalogo(_lastTab))
                            return false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, including a failed cast of a DataSource to DataTable, is shown
                // and treated as a refusal to leave.
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        private void uxTabControlMain_Selected(object sender, TabControlEventArgs e)
        {
            // Cancel selects the tab being left again; its grid keeps its edits, so it is neither
            // checked nor reloaded.
            if (e.TabPage.Name == _lastTab)
                return;

            // When the check refuses, _lastTab keeps the old tab's name and nothing is reloaded.
            if (!ConfirmarCambios())
                return;

            // Recorded before loading, so a load error still leaves this tab as the one
            // ConfirmarCambios checks next.
            _lastTab = e.TabPage.Name;

            try
            {
                switch (e.TabPage.Name)
                {
                    case "uxTabCategorias":
                        uxDataGridViewCategorias.DataSource = null;
                        uxDataGridViewCategorias.DataSource = db.GetTable("SELECT * FROM Categoria");
                        break;
                    case "uxTabPageTipoPago":
                        uxDataGridViewTipoPago.DataSource = null;
                        uxDataGridViewTipoPago.DataSource = db.GetTable("SELECT * FROM TipoPago");
                        break;
                    case "uxTabDepartamentos":
                        ActualizarDepartamentos();
                        break;
                    // The departments lookup is bound before the services grid, so each cell's
                    // fkDepartamento already has a matching item when rows appear; a combo column
                    // cell whose value is not in its items raises a DataError.
                    case "uxTabServicios":
                        fkDepartamento.DataSource = null;
                        fkDepartamento.DisplayMember = "Nombre";
                        fkDepartamento.ValueMember = "pkDepartamento";
                        fkDepartamento.DataSource = db.GetTable("SELECT pkDepartamento, Nombre FROM Departamento", false);

                        uxDataGridViewServicios.DataSource = null;
                        uxDataGridViewServicios.DataSource = db.GetTable("SELECT * FROM Servicio");
                        break;
                    // Only the department picker is loaded here. The prices grid is filled by
                    // uxComboBoxDepartamentos_SelectedValueChanged once a department is selected.
                    case "uxTabPrecios":
                        uxComboBoxDepartamentos.DataSource = null;
                        uxComboBoxDepartamentos.DisplayMember = "Nombre";
                        uxComboBoxDepartamentos.ValueMember = "pkDepartamento";
                        uxComboBoxDepartamentos.DataSource = db.GetView("SELECT pkDepartamento, Nombre FROM Departamento");
                        break;
                    case "uxTabUsuarios":
                        ActualizaDataGridUsuarios();
                        break;
                    case "uxTabEmpleados":
                        ActualizaDataGridEmpleados();
                        break;
                    case "uxTabTiposMembresia":
                        uxDataGridViewTiposMembresia.DataSource = null;
                        uxDataGridViewTiposMembresia.DataSource = db.GetTable("SELECT * FROM TipoMembresia");
                        break;
                    case "uxTabMembresiaDescuento":
                        fkDepartamento1.DataSource = null;
                        fkDepartamento1.DisplayMember = "Nombre";
                        fkDepartamento1.ValueMember = "pkDepartamento";
                        fkDepartamento1.DataSource = db.GetTable(@"SELECT pkDepartamento, Nombre FROM Departamento UNION ALL SELECT null,'<Todos>' ORDER BY pkDepartamento", false);
                        fkServicio1.DataSource = null;
                        fkServicio1.DisplayMember = "Nombre";
                        fkServicio1.ValueMember = "pkServicio";
                        fkServicio1.DataSource = db.GetTable(@"SELECT pkServicio,Nombre FROM Servicio UNION ALL SELECT null,'<Todos>' ORDER BY pkServicio", false);
                        fkTipoMembresia1.DataSource = null;
                        fkTipoMembresia1.DisplayMember = "Nombre";
                        fkTipoMembresia1.ValueMember = "pkTipoMembresia";
                        fkTipoMembresia1.DataSource = db.GetTable(@"SELECT pkTipoMembresia,Nombre FROM TipoMembresia", false);

                        uxDataGridViewMembresiaDescuento.DataSource = null;
                        uxDataGridViewMembresiaDescuento.DataSource = db.GetTable("SELECT * FROM MembresiaDescuento");
                        break;
                    case "uxTabMembresiaPrecios":
                        fkTipoMembresia.DataSource = null;
                        // Both membership lookups are bound before the grid below, for the same
                        // reason as on the services tab.
                        fkTipoMembresia.DataSource = db.GetTable(@"SELECT pkTipoMembresia,Nombre FROM TipoMembresia", false);
                        fkTipoMembresia.DisplayMember = "Nombre";
                        fkTipoMembresia.ValueMember = "pkTipoMembresia";
                        fkCategoriaMembresia.DataSource = null;
                        fkCategoriaMembresia.DisplayMember = "Nombre";
                        fkCategoriaMembresia.ValueMember = "pkCategoria";
                        fkCategoriaMembresia.DataSource = db.GetTable(@"SELECT pkCategoria,Nombre FROM Categoria", false);

                        
                        uxDataGridMembresiaPrecios.DataSource = null;
                        uxDataGridMembresiaPrecios.DataSource = db.GetTable("select * from MembresiaPrecio");
                        break;
                    case "uxTabPageColor":
                        uxColorDataGridView.DataSource = null;
                        uxColorDataGridView.DataSource = db.GetTable("SELECT pkColor,Color FROM Color");
                        break;
                    case "uxTabPageMarca":
                        uxMarcaDataGridView.DataSource = null;
                        uxMarcaDataGridView.DataSource = db.GetTable("SELECT pkMarca,Marca FROM Marca");
                        break;
                    
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Lists only rows with estaActivo = 1, so users cleared by
        /// usMenuBorrarUsuarioToolStripMenuItem_Click disappear on the next reload. The role lookup
        /// comes from StaticTables.Roles rather than a query.
        /// </summary>
        private void ActualizaDataGridUsuarios()
        {
            fkRol.DisplayMember = "Nombre";
            fkRol.ValueMember = "pkRol";
            fkRol.DataSource = StaticTables.Roles();
            uxDataGridViewUsuarios.DataSource = null;
            uxDataGridViewUsuarios.DataSource = db.GetTable("SELECT * FROM Usuario WHERE estaActivo = 1");
        }
        private void ActualizaDataGridEmpleados()
        {
            uxDataGridViewTextBoxColumnsJefe.DataSource = null;
            uxDataGridViewTextBoxColumnsJefe.DisplayMember = "Nombre";
            uxDataGridViewTextBoxColumnsJefe.ValueMember = "pkEmpleado";
            // Builds each boss label as nombre, a space and apellidos, with isnull turning a null
            // part into an empty string so the label is not null. For example, a nombre with null
            // apellidos gives the nombre followed by a space. '<Sin jefe>' with a null key covers
            // employees without a boss.
            uxDataGridViewTextBoxColumnsJefe.DataSource = db.GetTable(@"SELECT pkEmpleado, isnull(nombre,'') + ' ' + isnull(apellidos,'') as Nombre FROM Empleado UNION ALL SELECT null, '<Sin jefe>' ORDER BY pkEmpleado", false);
            uxDataGridViewEmpleados.DataSource = null;
            uxDataGridViewEmpleados.DataSource = db.GetTable("select * from Empleado");

        }

        /// <summary>
        /// Saves only the selected tab. The success message appears only when guardarCatalogo
        /// returns true, so it shows nothing when there were no pending changes.
        /// </summary>
        private void uxToolStripButtonGuardar_Click(object sender, EventArgs e)
        {
            if (guardarCatalogo(uxTabControlMain.SelectedTab.Name))
                DNet.Tools.Misc.MessageInfo(Localization.Get("confirmacionGrabacionExitosa"));
        }

        /// <summary>
        /// Returns true only when the table had pending changes and both Grabar and UpdateTable
        /// completed. It returns false with no message when nothing changed, and false after
        /// showing the error when either step throws.
        /// </summary>
        private bool guardarCatalogo(string nombreTab)
        {
            try
            {
                DataTable dt = null;
                // Each case finishes the grid's current edit, takes the DataTable bound to the
                // grid and sets the TableName it carries into Grabar and UpdateTable.
                switch (nombreTab)
                {
                    case "uxTabDepartamentos":
                        DNet.Tools.Misc.EndCurrentEdit(uxDataGridViewDepartamentos);
                        dt = (DataTable)uxDataGridViewDepartamentos.DataSource;
                        dt.TableName = "Departamento";
                        break;
                    case "uxTabCategorias":
                        DNet.Tools.Misc.EndCurrentEdit(uxDataGridViewCategorias);
                        dt = (DataTable)uxDataGridViewCategorias.DataSource;
                        dt.TableName = "Categoria";
                        break;
                    case "uxTabPageTipoPago":
                        DNet.Tools.Misc.EndCurrentEdit(uxDataGridViewTipoPago);
                        dt = (DataTable)uxDataGridViewTipoPago.DataSource;
                        dt.TableName = "TipoPago";
                        break;
                    case "uxTabServicios":
                        DNet.Tools.Misc.EndCurrentEdit(uxDataGridViewServicios);
                        dt = (DataTable)uxDataGridViewServicios.DataSource;
                        dt.TableName = "Servicio";
                        break;
                    case "uxTabPrecios":
                        DNet.Tools.Misc.EndCurrentEdit(uxDataGridViewPrecios);
                        dt = (DataTable)uxDataGridViewPrecios.DataSource;
                        dt.TableName = "ServicioCategoria";
                        break;
                    case "uxTabUsuarios":
                        DNet.Tools.Misc.EndCurrentEdit(uxDataGridViewUsuarios);
                        dt = (DataTable)uxDataGridViewUsuarios.DataSource;
                        dt.TableName = "Usuario";
                        break;
                    case "uxTabEmpleados":
                        DNet.Tools.Misc.EndCurrentEdit(uxDataGridViewEmpleados);
                        dt = (DataTable)uxDataGridViewEmpleados.DataSource;
                        dt.TableName = "Empleado";
                        break;
                    case "uxTabTiposMembresia":
                        DNet.Tools.Misc.EndCurrentEdit(uxDataGridViewTiposMembresia);
                        dt = (DataTable)uxDataGridViewTiposMembresia.DataSource;
                        dt.TableName = "TipoMembresia";
                        break;
                    case "uxTabMembresiaDescuento":
                        DNet.Tools.Misc.EndCurrentEdit(uxDataGridViewMembresiaDescuento);
                        dt = (DataTable)uxDataGridViewMembresiaDescuento.DataSource;
                        dt.TableName = "MembresiaDescuento";
                        break;
                    case "uxTabMembresiaPrecios":
                        DNet.Tools.Misc.EndCurrentEdit(uxDataGridMembresiaPrecios);
                        dt = (DataTable)uxDataGridMembresiaPrecios.DataSource;
                        dt.TableName = "MembresiaPrecio";
                        break;
                    case "uxTabPageColor":
                        DNet.Tools.Misc.EndCurrentEdit(uxColorDataGridView);
                        dt = (DataTable)uxColorDataGridView.DataSource;
                        dt.TableName = "Color";
                        break;
                    case "uxTabPageMarca":
                        DNet.Tools.Misc.EndCurrentEdit(uxMarcaDataGridView);
                        dt = (DataTable)uxMarcaDataGridView.DataSource;
                        dt.TableName = "Marca";
                        break;
                }

                if (DNet.Tools.Database.HasChanges(dt))
                {
                    // Grabar is called first, while the table still holds its pending row changes;
                    // if it throws, UpdateTable is not reached.
                    auditar.Grabar(dt);

                    db.UpdateTable(dt);
                    return true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return false;
        }

        private void uxMenuCambiarContraseña_Click(object sender, EventArgs e)
        {
            // Requires a selected row; clicking a cell alone does not add to SelectedRows unless
            // the whole row is selected.
            if (uxDataGridViewUsuarios.SelectedRows.Count <= 0)
            {
                DNet.Tools.Misc.MessageError(Localization.Get("noHayUsuarioSeleccionado"));
            }
            else if (uxDataGridViewUsuarios.SelectedRows[0].IsNewRow || uxDataGridViewUsuarios.SelectedRows[0].Cells["pkUsuario"].Value == DBNull.Value)
            {
                // A new row, or one whose pkUsuario is still DBNull, has no stored id to pass to
                // the password dialog, so the user must save first.
                DNet.Tools.Misc.MessageError(Localization.Get("mensajeGuardarAntesdeCambiar"));
            }
            else
            {
                // The cast needs pkUsuario to hold a boxed int; the second argument is the user
                // name taken from the same row.
                uxFormAsignarContrasenia formContrasenia = new uxFormAsignarContrasenia((int)uxDataGridViewUsuarios.SelectedRows[0].Cells["pkUsuario"].Value, uxDataGridViewUsuarios.SelectedRows[0].Cells["usuario"].Value.ToString());
                if (formContrasenia.ShowDialog() == System.Windows.Forms.DialogResult.No)
                {
                    DNet.Tools.Misc.MessageError(Localization.Get("contrasenaNoAsignada"));
                }
                formContrasenia.Dispose();
                // Reloads active users whatever the dialog returned, replacing the bound table, so
                // any other edits not yet saved in this grid are gone.
                uxDataGridViewUsuarios.DataSource = db.GetTable("SELECT * FROM Usuario WHERE estaActivo = 1");
            }
        }

        /// <summary>
        /// Reloads the prices grid when another department is chosen. It asks about unsaved price
        /// edits first and restores the previous choice on Cancel.
        /// </summary>
        private void uxComboBoxDepartamentos_SelectedValueChanged(object sender, EventArgs e)
        {
            // Ignores selections that do not convert to a positive id, such as the moment the
            // combo has no selection.
            if (DNet.Tools.Database.NotNullInt(uxComboBoxDepartamentos.SelectedValue) <= 0)
                return;
            // The first valid selection is recorded and loaded. After that, a selection equal to
            // the loaded department returns early. For example, with 5 loaded, picking 7 and then
            // Cancel sets SelectedValue back to 5; that re-enters this handler, finds 5 equal to
            // _lastPriceValue and returns.
            if (_lastPriceValue == 0)
                _lastPriceValue = (int)uxComboBoxDepartamentos.SelectedValue;
            else if (_lastPriceValue == (int)uxComboBoxDepartamentos.SelectedValue)
                return;

            DNet.Tools.Misc.EndCurrentEdit(uxDataGridViewPrecios);
            if (DNet.Tools.Database.HasChanges((DataTable)uxDataGridViewPrecios.DataSource))
            {
                DialogResult respuesta = MessageBox.Show(this, Localization.Get("confirmacionCambioPrecios"),
                Localization.Get("confirmacion"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

                if (respuesta == DialogResult.Cancel)
                {
                    uxComboBoxDepartamentos.SelectedValue = _lastPriceValue;
                    return;
                }
                else if (respuesta == DialogResult.Yes)
                {
                    // If the save fails, the grid is not reloaded and _lastPriceValue keeps the
                    // previous department.
                    if (!guardarCatalogo("uxTabPrecios"))
                        return;
                }
            }

            // Only services of the chosen department with Especial = 0 are offered for pricing.
            DataView dvServ = db.GetView("select pkServicio,Nombre from servicio WHERE fkDepartamento = " + uxComboBoxDepartamentos.SelectedValue + " AND Especial = 0");
            DataView dvDepto = db.GetView("select * from departamento where pkDepartamento = " + uxComboBoxDepartamentos.SelectedValue);
            uxDataGridViewPrecios.DataSource = null;
            fkServicio.DataSource = null;
            fkServicio.DisplayMember = "Nombre";
            fkServicio.ValueMember = "pkServicio";
            fkServicio.DataSource = dvServ;

            fkCategoria.DataSource = null;
            fkCategoria.DisplayMember = "Nombre";
            fkCategoria.ValueMember = "pkCategoria";
            fkCategoria.DataSource = Entidades.Categoria.ListarCombo();

            // dvDepto[0] expects the department row to exist and SinCategoria to hold a non-null
            // bit. Departments marked SinCategoria hide the category column.
            fkCategoria.Visible = !(bool)dvDepto[0]["SinCategoria"];

            // With no services the IN list below would be empty, which is not valid SQL, so that
            // case disables the grid and warns instead.
            if (dvServ.Count > 0)
            {
                // Collects the service ids into a comma list; services 4 and 9 give "fkServicio in
                // (4,9)".
                List<string> idServs = new List<string>();
                foreach (DataRowView servicioRow in dvServ)
                    idServs.Add(DNet.Tools.Database.NotNull(servicioRow["pkServicio"]));

                uxDataGridViewPrecios.Enabled = true;
                uxDataGridViewPrecios.DataSource = db.GetTable("SELECT * FROM ServicioCategoria where fkServicio in (" +
                                                               string.Join(",", idServs.ToArray()) + ")");
            }
            else
            {
                DNet.Tools.Misc.MessageWarn(Localization.Get("mensajeNoHayServicios"));
                uxDataGridViewPrecios.Enabled = false;
            }
            // Updated only on the paths that reloaded the grid, so the early returns above leave
            // it on the department still shown.
            _lastPriceValue = (int)uxComboBoxDepartamentos.SelectedValue;
        }

        private void uxFormCatalogos_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs the unsaved-edits check on the current tab; Cancel, a failed save or an error
            // keeps the form open.
            e.Cancel = !ConfirmarCambios();
        }

        /// <summary>
        /// Deletion only sets estaActivo to false and saves through guardarCatalogo, so the user
        /// leaves the list on the next reload. The save writes the whole users table, including any
        /// other pending edits. Only a Yes answer acts; No and Cancel do nothing.
        /// </summary>
        private void usMenuBorrarUsuarioToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (uxDataGridViewUsuarios.SelectedRows.Count <= 0)
            {
                DNet.Tools.Misc.MessageError(Localization.Get("noHayUsuarioSeleccionado"));
            }
            else if (DialogResult.Yes == MessageBox.Show(this, Localization.Get("confirmacionBorrarUsuario"),
                       Localization.Get("confirmacion"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
            {
                uxDataGridViewUsuarios.SelectedRows[0].Cells["estaActivo"].Value = false;
                if (guardarCatalogo(uxTabControlMain.SelectedTab.Name))
                    DNet.Tools.Misc.MessageInfo(string.Format(Localization.Get("usuarioBorrado"), uxDataGridViewUsuarios.SelectedRows[0].Cells["Usuario"].Value));
            }
        }
        /// <summary>
        /// When the user starts typing in the placeholder row, the grid adds a new placeholder
        /// after it. e.RowIndex points at that placeholder, so RowIndex - 1 is the row being
        /// entered. For example, with rows 0 to 2 and the placeholder at 3, typing in row 3 raises
        /// this event with 4, and row 3 gets Activo true and today's FechaIngreso. An index of 0 is
        /// skipped so the index never becomes -1.
        /// </summary>
        private void uxDataGridViewEmpleados_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            if (e.RowIndex > 0)
            {
                uxDataGridViewEmpleados["uxDataGridViewCheckBoxColumnActivo", e.RowIndex - 1].Value = true;
                uxDataGridViewEmpleados["uxDataGridViewTextBoxColumnFechaIngreso", e.RowIndex - 1].Value = DateTime.Today;
            }
        }

        private void uxDataGridViewUsuarios_Validating(object sender, CancelEventArgs e)
        {
        }

        /// <summary>
        /// Rejects the row when another committed row already has the same fkServicio and
        /// fkCategoria. object.Equals compares the boxed values and treats two nulls as equal, so
        /// when the category column is hidden each service can hold only one price. For example, if
        /// row 1 has service 4 with category 2 and row 3 is edited to the same pair, e.Cancel keeps
        /// focus on row 3 until it is changed or removed.
        /// </summary>
        private void uxDataGridViewPrecios_RowValidating(object sender, DataGridViewCellCancelEventArgs e)
        {
            uxDataGridViewPrecios = (DataGridView) sender;

            foreach (DataGridViewRow Renglon in uxDataGridViewPrecios.Rows)
            {
                if (object.Equals(uxDataGridViewPrecios["fkServicio", e.RowIndex ].Value, Renglon.Cells["fkServicio"].Value) && object.Equals(uxDataGridViewPrecios["fkCategoria", e.RowIndex ].Value, Renglon.Cells["fkCategoria"].Value) && e.RowIndex != Renglon.Index && !Renglon.IsNewRow)
                {
                    e.Cancel = true;
                    DNet.Tools.Misc.MessageError("Ya existe precio para este Servicio en esa Categoria." + " Cambielo o eliminelo antes de poder continuar.");
                    break;
                }
            }
        }

        /// <summary>
        /// components owns contextMenuStrip1, which is built with it in InitializeComponent, so
        /// disposing it releases the menu as well.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds every tab, grid and column, binds each column to its table column through
        /// DataPropertyName, and wires the handlers in this class to Selected, RowValidating,
        /// SelectedValueChanged, Validating, RowsAdded, the menu and button clicks, and
        /// FormClosing. ApplyResources supplies the text and layout of each control.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uxFormCatalogos));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            this.uxTabControlMain = new System.Windows.Forms.TabControl();
            this.uxTabDepartamentos = new System.Windows.Forms.TabPage();
            this.uxDataGridViewDepartamentos = new System.Windows.Forms.DataGridView();
            this.pkDepartamento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NombreDepartamento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AplicaSpaPesos = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.uxDataGridViewCheckBoxColumnSinCategoria = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.uxTabCategorias = new System.Windows.Forms.TabPage();
            this.uxDataGridViewCategorias = new System.Windows.Forms.DataGridView();
            this.pkCategoria = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NombreCategoria = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.uxTabServicios = new System.Windows.Forms.TabPage();
            this.uxDataGridViewServicios = new System.Windows.Forms.DataGridView();
            this.pkServicio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fkDepartamento = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.NombreServicio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClaveServicio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Especial = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.DescripcionServicio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Descuento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Notas = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.uxPanelServiciosArriba = new System.Windows.Forms.Panel();
            this.uxLabelTipServicios = new System.Windows.Forms.Label();
            this.uxTabPrecios = new System.Windows.Forms.TabPage();
            this.uxDataGridViewPrecios = new System.Windows.Forms.DataGridView();
            this.fkServicio = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.fkCategoria = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Precio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.uxComboBoxDepartamentos = new System.Windows.Forms.ComboBox();
            this.uxLabelDepartamento = new System.Windows.Forms.Label();
            this.uxTabUsuarios = new System.Windows.Forms.TabPage();
            this.uxDataGridViewUsuarios = new System.Windows.Forms.DataGridView();
            this.pkUsuario = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Usuario = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Contrasenia = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fkRol = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.EstaActivo = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.uxMenuCambiarContraseña = new System.Windows.Forms.ToolStripMenuItem();
            this.usMenuBorrarUsuarioToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uxPanelUsuariosArriba = new System.Windows.Forms.Panel();
            this.uxLabel1 = new System.Windows.Forms.Label();
            this.uxLabelUsuarioSinPermiso = new System.Windows.Forms.Label();
            this.uxTabEmpleados = new System.Windows.Forms.TabPage();
            this.uxDataGridViewEmpleados = new System.Windows.Forms.DataGridView();
            this.uxTabTiposMembresia = new System.Windows.Forms.TabPage();
            this.uxDataGridViewTiposMembresia = new System.Windows.Forms.DataGridView();
            this.pkTipoMembresia = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nombre = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.uxTabMembresiaDescuento = new System.Windows.Forms.TabPage();
            this.uxDataGridViewMembresiaDescuento = new System.Windows.Forms.DataGridView();
            this.pkMembresiaDescuento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fkTipoMembresia1 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.fkDepartamento1 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.fkServicio1 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Repeticiones = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.uxTabMembresiaPrecios = new System.Windows.Forms.TabPage();
            this.uxDataGridMembresiaPrecios = new System.Windows.Forms.DataGridView();
            this.fkTipoMembresia = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.fkCategoriaMembresia = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.PrecioMembresia = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.uxTabPageTipoPago = new System.Windows.Forms.TabPage();
            this.uxDataGridViewTipoPago = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.uxTabPageColor = new System.Windows.Forms.TabPage();
            this.uxColorDataGridView = new System.Windows.Forms.DataGridView();
            this.pkColor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Color = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.uxTabPageMarca = new System.Windows.Forms.TabPage();
            this.uxMarcaDataGridView = new System.Windows.Forms.DataGridView();
            this.pkMarca = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Marca = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.uxToolStrip = new System.Windows.Forms.ToolStrip();
            this.uxToolStripButtonGuardar = new System.Windows.Forms.ToolStripButton();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.uxDataGridViewTextBoxColumnsApellido = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.uxDataGridViewTextBoxColumnsJefe = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.uxDataGridViewTextBoxColumnComision = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.uxDataGridViewTextBoxColumnSalario = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.uxDataGridViewTextBoxColumnFechaIngreso = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.uxDataGridViewTextBoxColumnTelefono = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.uxDataGridViewCheckBoxColumnActivo = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.uxTabControlMain.SuspendLayout();
            this.uxTabDepartamentos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxDataGridViewDepartamentos)).BeginInit();
            this.uxTabCategorias.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxDataGridViewCategorias)).BeginInit();
            this.uxTabServicios.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxDataGridViewServicios)).BeginInit();
            this.uxPanelServiciosArriba.SuspendLayout();
            this.uxTabPrecios.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxDataGridViewPrecios)).BeginInit();
            this.panel1.SuspendLayout();
            this.uxTabUsuarios.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxDataGridViewUsuarios)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.uxPanelUsuariosArriba.SuspendLayout();
            this.uxTabEmpleados.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxDataGridViewEmpleados)).BeginInit();
            this.uxTabTiposMembresia.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxDataGridViewTiposMembresia)).BeginInit();
            this.uxTabMembresiaDescuento.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxDataGridViewMembresiaDescuento)).BeginInit();
            this.uxTabMembresiaPrecios.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxDataGridMembresiaPrecios)).BeginInit();
            this.uxTabPageTipoPago.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxDataGridViewTipoPago)).BeginInit();
            this.uxTabPageColor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxColorDataGridView)).BeginInit();
            this.uxTabPageMarca.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxMarcaDataGridView)).BeginInit();
            this.uxToolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // uxTabControlMain
            // 
            this.uxTabControlMain.Controls.Add(this.uxTabDepartamentos);
            this.uxTabControlMain.Controls.Add(this.uxTabCategorias);
            this.uxTabControlMain.Controls.Add(this.uxTabServicios);
            this.uxTabControlMain.Controls.Add(this.uxTabPrecios);
            this.uxTabControlMain.Controls.Add(this.uxTabUsuarios);
            this.uxTabControlMain.Controls.Add(this.uxTabEmpleados);
            this.uxTabControlMain.Controls.Add(this.uxTabTiposMembresia);
            this.uxTabControlMain.Controls.Add(this.uxTabMembresiaDescuento);
            this.uxTabControlMain.Controls.Add(this.uxTabMembresiaPrecios);
            this.uxTabControlMain.Controls.Add(this.uxTabPageTipoPago);
            this.uxTabControlMain.Controls.Add(this.uxTabPageColor);
            this.uxTabControlMain.Controls.Add(this.uxTabPageMarca);
            resources.ApplyResources(this.uxTabControlMain, "uxTabControlMain");
            this.uxTabControlMain.Name = "uxTabControlMain";
            this.uxTabControlMain.SelectedIndex = 0;
            this.uxTabControlMain.Selected += new System.Windows.Forms.TabControlEventHandler(this.uxTabControlMain_Selected);
            // 
            // uxTabDepartamentos
            // 
            this.uxTabDepartamentos.Controls.Add(this.uxDataGridViewDepartamentos);
            resources.ApplyResources(this.uxTabDepartamentos, "uxTabDepartamentos");
            this.uxTabDepartamentos.Name = "uxTabDepartamentos";
            this.uxTabDepartamentos.UseVisualStyleBackColor = true;
            // 
            // uxDataGridViewDepartamentos
            // 
            this.uxDataGridViewDepartamentos.AllowUserToOrderColumns = true;
            this.uxDataGridViewDepartamentos.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.uxDataGridViewDepartamentos.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.uxDataGridViewDepartamentos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.uxDataGridViewDepartamentos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.pkDepartamento,
            this.NombreDepartamento,
            this.AplicaSpaPesos,
            this.uxDataGridViewCheckBoxColumnSinCategoria});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.uxDataGridViewDepartamentos.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.uxDataGridViewDepartamentos, "uxDataGridViewDepartamentos");
            this.uxDataGridViewDepartamentos.Name = "uxDataGridViewDepartamentos";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.uxDataGridViewDepartamentos.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            // 
            // pkDepartamento
            // 
            this.pkDepartamento.DataPropertyName = "pkDepartamento";
            resources.ApplyResources(this.pkDepartamento, "pkDepartamento");
            this.pkDepartamento.Name = "pkDepartamento";
            this.pkDepartamento.ReadOnly = true;
            // 
            // NombreDepartamento
            // 
            this.NombreDepartamento.DataPropertyName = "Nombre";
            resources.ApplyResources(this.NombreDepartamento, "NombreDepartamento");
            this.NombreDepartamento.MaxInputLength = 50;
            this.NombreDepartamento.Name = "NombreDepartamento";
            // 
            // AplicaSpaPesos
            // 
            this.AplicaSpaPesos.DataPropertyName = "AplicaSpaPesos";
            this.AplicaSpaPesos.FalseValue = "False";
            resources.ApplyResources(this.AplicaSpaPesos, "AplicaSpaPesos");
            this.AplicaSpaPesos.IndeterminateValue = "False";
            this.AplicaSpaPesos.Name = "AplicaSpaPesos";
            this.AplicaSpaPesos.TrueValue = "True";
            // 
            // uxDataGridViewCheckBoxColumnSinCategoria
            // 
            this.uxDataGridViewCheckBoxColumnSinCategoria.DataPropertyName = "SinCategoria";
            resources.ApplyResources(this.uxDataGridViewCheckBoxColumnSinCategoria, "uxDataGridViewCheckBoxColumnSinCategoria");
            this.uxDataGridViewCheckBoxColumnSinCategoria.Name = "uxDataGridViewCheckBoxColumnSinCategoria";
            // 
            // uxTabCategorias
            // 
            this.uxTabCategorias.Controls.Add(this.uxDataGridViewCategorias);
            resources.ApplyResources(this.uxTabCategorias, "uxTabCategorias");
            this.uxTabCategorias.Name = "uxTabCategorias";
            this.uxTabCategorias.UseVisualStyleBackColor = true;
            // 
            // uxDataGridViewCategorias
            // 
            this.uxDataGridViewCategorias.AllowUserToOrderColumns = true;
            this.uxDataGridViewCategorias.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.uxDataGridViewCategorias.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.pkCategoria,
            this.NombreCategoria});
            resources.ApplyResources(this.uxDataGridViewCategorias, "uxDataGridViewCategorias");
            this.uxDataGridViewCategorias.Name = "uxDataGridViewCategorias";
            // 
            // pkCategoria
            // 
            this.pkCategoria.DataPropertyName = "pkCategoria";
            resources.ApplyResources(this.pkCategoria, "pkCategoria");
            this.pkCategoria.Name = "pkCategoria";
            this.pkCategoria.ReadOnly = true;
            // 
            // NombreCategoria
            // 
            this.NombreCategoria.DataPropertyName = "Nombre";
            resources.ApplyResources(this.NombreCategoria, "NombreCategoria");
            this.NombreCategoria.MaxInputLength = 50;
            this.NombreCategoria.Name = "NombreCategoria";
            // 
            // uxTabServicios
            // 
            this.uxTabServicios.Controls.Add(this.uxDataGridViewServicios);
            this.uxTabServicios.Controls.Add(this.uxPanelServiciosArriba);
            resources.ApplyResources(this.uxTabServicios, "uxTabServicios");
            this.uxTabServicios.Name = "uxTabServicios";
            this.uxTabServicios.UseVisualStyleBackColor = true;
            // 
            // uxDataGridViewServicios
            // 
            this.uxDataGridViewServicios.AllowUserToOrderColumns = true;
            this.uxDataGridViewServicios.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.uxDataGridViewServicios.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.pkServicio,
            this.fkDepartamento,
            this.NombreServicio,
            this.ClaveServicio,
            this.Especial,
            this.DescripcionServicio,
            this.Descuento,
            this.Notas});
            resources.ApplyResources(this.uxDataGridViewServicios, "uxDataGridViewServicios");
            this.uxDataGridViewServicios.MultiSelect = false;
            this.uxDataGridViewServicios.Name = "uxDataGridViewServicios";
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
            // 
            // NombreServicio
            // 
            this.NombreServicio.DataPropertyName = "Nombre";
            this.NombreServicio.FillWeight = 120F;
            resources.ApplyResources(this.NombreServicio, "NombreServicio");
            this.NombreServicio.MaxInputLength = 50;
            this.NombreServicio.Name = "NombreServicio";
            // 
            // ClaveServicio
            // 
            this.ClaveServicio.DataPropertyName = "clave";
            this.ClaveServicio.FillWeight = 70F;
            resources.ApplyResources(this.ClaveServicio, "ClaveServicio");
            this.ClaveServicio.MaxInputLength = 7;
            this.ClaveServicio.Name = "ClaveServicio";
            // 
            // Especial
            // 
            this.Especial.DataPropertyName = "Especial";
            this.Especial.FalseValue = "False";
            this.Especial.FillWeight = 55F;
            resources.ApplyResources(this.Especial, "Especial");
            this.Especial.IndeterminateValue = "False";
            this.Especial.Name = "Especial";
            this.Especial.TrueValue = "True";
            // 
            // DescripcionServicio
            // 
            this.DescripcionServicio.DataPropertyName = "Descripcion";
            this.DescripcionServicio.FillWeight = 500F;
            resources.ApplyResources(this.DescripcionServicio, "DescripcionServicio");
            this.DescripcionServicio.MaxInputLength = 150;
            this.DescripcionServicio.Name = "DescripcionServicio";
            // 
            // Descuento
            // 
            resources.ApplyResources(this.Descuento, "Descuento");
            this.Descuento.Name = "Descuento";
            // 
            // Notas
            // 
            this.Notas.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Notas.DataPropertyName = "Notas";
            resources.ApplyResources(this.Notas, "Notas");
            this.Notas.Name = "Notas";
            // 
            // uxPanelServiciosArriba
            // 
            this.uxPanelServiciosArriba.Controls.Add(this.uxLabelTipServicios);
            resources.ApplyResources(this.uxPanelServiciosArriba, "uxPanelServiciosArriba");
            this.uxPanelServiciosArriba.Name = "uxPanelServiciosArriba";
            // 
            // uxLabelTipServicios
            // 
            resources.ApplyResources(this.uxLabelTipServicios, "uxLabelTipServicios");
            this.uxLabelTipServicios.Name = "uxLabelTipServicios";
            // 
            // uxTabPrecios
            // 
            this.uxTabPrecios.Controls.Add(this.uxDataGridViewPrecios);
            this.uxTabPrecios.Controls.Add(this.panel1);
            resources.ApplyResources(this.uxTabPrecios, "uxTabPrecios");
            this.uxTabPrecios.Name = "uxTabPrecios";
            this.uxTabPrecios.UseVisualStyleBackColor = true;
            // 
            // uxDataGridViewPrecios
            // 
            this.uxDataGridViewPrecios.AllowUserToOrderColumns = true;
            this.uxDataGridViewPrecios.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.uxDataGridViewPrecios.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.fkServicio,
            this.fkCategoria,
            this.Precio});
            resources.ApplyResources(this.uxDataGridViewPrecios, "uxDataGridViewPrecios");
            this.uxDataGridViewPrecios.Name = "uxDataGridViewPrecios";
            this.uxDataGridViewPrecios.RowValidating += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.uxDataGridViewPrecios_RowValidating);
            // 
            // fkServicio
            // 
            this.fkServicio.DataPropertyName = "fkServicio";
            this.fkServicio.DisplayStyleForCurrentCellOnly = true;
            resources.ApplyResources(this.fkServicio, "fkServicio");
            this.fkServicio.Name = "fkServicio";
            // 
            // fkCategoria
            // 
            this.fkCategoria.DataPropertyName = "fkCategoria";
            this.fkCategoria.DisplayStyleForCurrentCellOnly = true;
            resources.ApplyResources(this.fkCategoria, "fkCategoria");
            this.fkCategoria.Name = "fkCategoria";
            // 
            // Precio
            // 
            this.Precio.DataPropertyName = "Precio";
            dataGridViewCellStyle4.Format = "C2";
            dataGridViewCellStyle4.NullValue = null;
            this.Precio.DefaultCellStyle = dataGridViewCellStyle4;
            resources.ApplyResources(this.Precio, "Precio");
            this.Precio.MaxInputLength = 50;
            this.Precio.Name = "Precio";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.uxComboBoxDepartamentos);
            this.panel1.Controls.Add(this.uxLabelDepartamento);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // uxComboBoxDepartamentos
            // 
            this.uxComboBoxDepartamentos.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uxComboBoxDepartamentos.FormattingEnabled = true;
            resources.ApplyResources(this.uxComboBoxDepartamentos, "uxComboBoxDepartamentos");
            this.uxComboBoxDepartamentos.Name = "uxComboBoxDepartamentos";
            this.uxComboBoxDepartamentos.SelectedValueChanged += new System.EventHandler(this.uxComboBoxDepartamentos_SelectedValueChanged);
            // 
            // uxLabelDepartamento
            // 
            resources.ApplyResources(this.uxLabelDepartamento, "uxLabelDepartamento");
            this.uxLabelDepartamento.Name = "uxLabelDepartamento";
            // 
            // uxTabUsuarios
            // 
            this.uxTabUsuarios.Controls.Add(this.uxDataGridViewUsuarios);
            this.uxTabUsuarios.Controls.Add(this.uxPanelUsuariosArriba);
            this.uxTabUsuarios.Controls.Add(this.uxLabelUsuarioSinPermiso);
            resources.ApplyResources(this.uxTabUsuarios, "uxTabUsuarios");
            this.uxTabUsuarios.Name = "uxTabUsuarios";
            this.uxTabUsuarios.UseVisualStyleBackColor = true;
            // 
            // uxDataGridViewUsuarios
            // 
            this.uxDataGridViewUsuarios.AllowUserToOrderColumns = true;
            this.uxDataGridViewUsuarios.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.uxDataGridViewUsuarios.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.pkUsuario,
            this.Usuario,
            this.Contrasenia,
            this.fkRol,
            this.EstaActivo});
            this.uxDataGridViewUsuarios.ContextMenuStrip = this.contextMenuStrip1;
            resources.ApplyResources(this.uxDataGridViewUsuarios, "uxDataGridViewUsuarios");
            this.uxDataGridViewUsuarios.Name = "uxDataGridViewUsuarios";
            this.uxDataGridViewUsuarios.Validating += new System.ComponentModel.CancelEventHandler(this.uxDataGridViewUsuarios_Validating);
            // 
            // pkUsuario
            // 
            this.pkUsuario.DataPropertyName = "pkUsuario";
            resources.ApplyResources(this.pkUsuario, "pkUsuario");
            this.pkUsuario.Name = "pkUsuario";
            this.pkUsuario.ReadOnly = true;
            // 
            // Usuario
            // 
            this.Usuario.DataPropertyName = "Usuario";
            resources.ApplyResources(this.Usuario, "Usuario");
            this.Usuario.MaxInputLength = 15;
            this.Usuario.Name = "Usuario";
            // 
            // Contrasenia
            // 
            this.Contrasenia.DataPropertyName = "Contrasenia";
            resources.ApplyResources(this.Contrasenia, "Contrasenia");
            this.Contrasenia.MaxInputLength = 100;
            this.Contrasenia.Name = "Contrasenia";
            this.Contrasenia.ReadOnly = true;
            // 
            // fkRol
            // 
            this.fkRol.DataPropertyName = "fkRol";
            this.fkRol.DisplayStyleForCurrentCellOnly = true;
            resources.ApplyResources(this.fkRol, "fkRol");
            this.fkRol.Name = "fkRol";
            // 
            // EstaActivo
            // 
            this.EstaActivo.DataPropertyName = "EstaActivo";
            resources.ApplyResources(this.EstaActivo, "EstaActivo");
            this.EstaActivo.Name = "EstaActivo";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uxMenuCambiarContraseña,
            this.usMenuBorrarUsuarioToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            // 
            // uxMenuCambiarContraseña
            // 
            this.uxMenuCambiarContraseña.Name = "uxMenuCambiarContraseña";
            resources.ApplyResources(this.uxMenuCambiarContraseña, "uxMenuCambiarContraseña");
            this.uxMenuCambiarContraseña.Click += new System.EventHandler(this.uxMenuCambiarContraseña_Click);
            // 
            // usMenuBorrarUsuarioToolStripMenuItem
            // 
            this.usMenuBorrarUsuarioToolStripMenuItem.Name = "usMenuBorrarUsuarioToolStripMenuItem";
            resources.ApplyResources(this.usMenuBorrarUsuarioToolStripMenuItem, "usMenuBorrarUsuarioToolStripMenuItem");
            this.usMenuBorrarUsuarioToolStripMenuItem.Click += new System.EventHandler(this.usMenuBorrarUsuarioToolStripMenuItem_Click);
            // 
            // uxPanelUsuariosArriba
            // 
            this.uxPanelUsuariosArriba.Controls.Add(this.uxLabel1);
            resources.ApplyResources(this.uxPanelUsuariosArriba, "uxPanelUsuariosArriba");
            this.uxPanelUsuariosArriba.Name = "uxPanelUsuariosArriba";
            // 
            // uxLabel1
            // 
            resources.ApplyResources(this.uxLabel1, "uxLabel1");
            this.uxLabel1.Name = "uxLabel1";
            // 
            // uxLabelUsuarioSinPermiso
            // 
            resources.ApplyResources(this.uxLabelUsuarioSinPermiso, "uxLabelUsuarioSinPermiso");
            this.uxLabelUsuarioSinPermiso.Name = "uxLabelUsuarioSinPermiso";
            // 
            // uxTabEmpleados
            // 
            this.uxTabEmpleados.Controls.Add(this.uxDataGridViewEmpleados);
            resources.ApplyResources(this.uxTabEmpleados, "uxTabEmpleados");
            this.uxTabEmpleados.Name = "uxTabEmpleados";
            this.uxTabEmpleados.UseVisualStyleBackColor = true;
            // 
            // uxDataGridViewEmpleados
            // 
            this.uxDataGridViewEmpleados.AllowUserToOrderColumns = true;
            this.uxDataGridViewEmpleados.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.uxDataGridViewEmpleados.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.uxDataGridViewTextBoxColumnsApellido,
            this.uxDataGridViewTextBoxColumnsJefe,
            this.uxDataGridViewTextBoxColumnComision,
            this.uxDataGridViewTextBoxColumnSalario,
            this.uxDataGridViewTextBoxColumnFechaIngreso,
            this.uxDataGridViewTextBoxColumnTelefono,
            this.uxDataGridViewCheckBoxColumnActivo});
            resources.ApplyResources(this.uxDataGridViewEmpleados, "uxDataGridViewEmpleados");
            this.uxDataGridViewEmpleados.Name = "uxDataGridViewEmpleados";
            this.uxDataGridViewEmpleados.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.uxDataGridViewEmpleados_RowsAdded);
            // 
            // uxTabTiposMembresia
            // 
            this.uxTabTiposMembresia.Controls.Add(this.uxDataGridViewTiposMembresia);
            resources.ApplyResources(this.uxTabTiposMembresia, "uxTabTiposMembresia");
            this.uxTabTiposMembresia.Name = "uxTabTiposMembresia";
            this.uxTabTiposMembresia.UseVisualStyleBackColor = true;
            // 
            // uxDataGridViewTiposMembresia
            // 
            this.uxDataGridViewTiposMembresia.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.uxDataGridViewTiposMembresia.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.pkTipoMembresia,
            this.Nombre});
            resources.ApplyResources(this.uxDataGridViewTiposMembresia, "uxDataGridViewTiposMembresia");
            this.uxDataGridViewTiposMembresia.MultiSelect = false;
            this.uxDataGridViewTiposMembresia.Name = "uxDataGridViewTiposMembresia";
            // 
            // pkTipoMembresia
            // 
            this.pkTipoMembresia.DataPropertyName = "pkTipoMembresia";
            resources.ApplyResources(this.pkTipoMembresia, "pkTipoMembresia");
            this.pkTipoMembresia.Name = "pkTipoMembresia";
            this.pkTipoMembresia.ReadOnly = true;
            // 
            // Nombre
            // 
            this.Nombre.DataPropertyName = "Nombre";
            resources.ApplyResources(this.Nombre, "Nombre");
            this.Nombre.MaxInputLength = 30;
            this.Nombre.Name = "Nombre";
            // 
            // uxTabMembresiaDescuento
            // 
            this.uxTabMembresiaDescuento.Controls.Add(this.uxDataGridViewMembresiaDescuento);
            resources.ApplyResources(this.uxTabMembresiaDescuento, "uxTabMembresiaDescuento");
            this.uxTabMembresiaDescuento.Name = "uxTabMembresiaDescuento";
            this.uxTabMembresiaDescuento.UseVisualStyleBackColor = true;
            // 
            // uxDataGridViewMembresiaDescuento
            // 
            this.uxDataGridViewMembresiaDescuento.AllowUserToOrderColumns = true;
            this.uxDataGridViewMembresiaDescuento.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.uxDataGridViewMembresiaDescuento.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.pkMembresiaDescuento,
            this.fkTipoMembresia1,
            this.fkDepartamento1,
            this.fkServicio1,
            this.Repeticiones});
            resources.ApplyResources(this.uxDataGridViewMembresiaDescuento, "uxDataGridViewMembresiaDescuento");
            this.uxDataGridViewMembresiaDescuento.MultiSelect = false;
            this.uxDataGridViewMembresiaDescuento.Name = "uxDataGridViewMembresiaDescuento";
            // 
            // pkMembresiaDescuento
            // 
            this.pkMembresiaDescuento.DataPropertyName = "pkMembresiaDescuento";
            resources.ApplyResources(this.pkMembresiaDescuento, "pkMembresiaDescuento");
            this.pkMembresiaDescuento.Name = "pkMembresiaDescuento";
            // 
            // fkTipoMembresia1
            // 
            this.fkTipoMembresia1.DataPropertyName = "fkTipoMembresia";
            this.fkTipoMembresia1.DisplayStyleForCurrentCellOnly = true;
            this.fkTipoMembresia1.FillWeight = 110F;
            resources.ApplyResources(this.fkTipoMembresia1, "fkTipoMembresia1");
            this.fkTipoMembresia1.Name = "fkTipoMembresia1";
            this.fkTipoMembresia1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // fkDepartamento1
            // 
            this.fkDepartamento1.DataPropertyName = "fkDepartamento";
            this.fkDepartamento1.DisplayStyleForCurrentCellOnly = true;
            resources.ApplyResources(this.fkDepartamento1, "fkDepartamento1");
            this.fkDepartamento1.Name = "fkDepartamento1";
            this.fkDepartamento1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // fkServicio1
            // 
            this.fkServicio1.DataPropertyName = "fkServicio";
            this.fkServicio1.DisplayStyleForCurrentCellOnly = true;
            resources.ApplyResources(this.fkServicio1, "fkServicio1");
            this.fkServicio1.Name = "fkServicio1";
            this.fkServicio1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // Repeticiones
            // 
            this.Repeticiones.DataPropertyName = "Repeticiones";
            resources.ApplyResources(this.Repeticiones, "Repeticiones");
            this.Repeticiones.MaxInputLength = 4;
            this.Repeticiones.Name = "Repeticiones";
            // 
            // uxTabMembresiaPrecios
            // 
            this.uxTabMembresiaPrecios.Controls.Add(this.uxDataGridMembresiaPrecios);
            resources.ApplyResources(this.uxTabMembresiaPrecios, "uxTabMembresiaPrecios");
            this.uxTabMembresiaPrecios.Name = "uxTabMembresiaPrecios";
            this.uxTabMembresiaPrecios.UseVisualStyleBackColor = true;
            // 
            // uxDataGridMembresiaPrecios
            // 
            this.uxDataGridMembresiaPrecios.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.uxDataGridMembresiaPrecios.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.fkTipoMembresia,
            this.fkCategoriaMembresia,
            this.PrecioMembresia});
            resources.ApplyResources(this.uxDataGridMembresiaPrecios, "uxDataGridMembresiaPrecios");
            this.uxDataGridMembresiaPrecios.Name = "uxDataGridMembresiaPrecios";
            // 
            // fkTipoMembresia
            // 
            this.fkTipoMembresia.DataPropertyName = "fkTipoMembresia";
            this.fkTipoMembresia.DisplayStyleForCurrentCellOnly = true;
            resources.ApplyResources(this.fkTipoMembresia, "fkTipoMembresia");
            this.fkTipoMembresia.Name = "fkTipoMembresia";
            // 
            // fkCategoriaMembresia
            // 
            this.fkCategoriaMembresia.DataPropertyName = "fkCategoria";
            this.fkCategoriaMembresia.DisplayStyleForCurrentCellOnly = true;
            resources.ApplyResources(this.fkCategoriaMembresia, "fkCategoriaMembresia");
            this.fkCategoriaMembresia.Name = "fkCategoriaMembresia";
            // 
            // PrecioMembresia
            // 
            this.PrecioMembresia.DataPropertyName = "Precio";
            dataGridViewCellStyle5.Format = "C2";
            dataGridViewCellStyle5.NullValue = null;
            this.PrecioMembresia.DefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(this.PrecioMembresia, "PrecioMembresia");
            this.PrecioMembresia.MaxInputLength = 20;
            this.PrecioMembresia.Name = "PrecioMembresia";
            // 
            // uxTabPageTipoPago
            // 
            this.uxTabPageTipoPago.Controls.Add(this.uxDataGridViewTipoPago);
            resources.ApplyResources(this.uxTabPageTipoPago, "uxTabPageTipoPago");
            this.uxTabPageTipoPago.Name = "uxTabPageTipoPago";
            this.uxTabPageTipoPago.UseVisualStyleBackColor = true;
            // 
            // uxDataGridViewTipoPago
            // 
            this.uxDataGridViewTipoPago.AllowUserToOrderColumns = true;
            this.uxDataGridViewTipoPago.AllowUserToResizeRows = false;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.uxDataGridViewTipoPago.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.uxDataGridViewTipoPago.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.uxDataGridViewTipoPago.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn4});
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.uxDataGridViewTipoPago.DefaultCellStyle = dataGridViewCellStyle7;
            resources.ApplyResources(this.uxDataGridViewTipoPago, "uxDataGridViewTipoPago");
            this.uxDataGridViewTipoPago.Name = "uxDataGridViewTipoPago";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.uxDataGridViewTipoPago.RowHeadersDefaultCellStyle = dataGridViewCellStyle8;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.DataPropertyName = "pkTipoPago";
            resources.ApplyResources(this.dataGridViewTextBoxColumn3, "dataGridViewTextBoxColumn3");
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.DataPropertyName = "Nombre";
            resources.ApplyResources(this.dataGridViewTextBoxColumn4, "dataGridViewTextBoxColumn4");
            this.dataGridViewTextBoxColumn4.MaxInputLength = 50;
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            // 
            // uxTabPageColor
            // 
            this.uxTabPageColor.Controls.Add(this.uxColorDataGridView);
            resources.ApplyResources(this.uxTabPageColor, "uxTabPageColor");
            this.uxTabPageColor.Name = "uxTabPageColor";
            this.uxTabPageColor.UseVisualStyleBackColor = true;
            // 
            // uxColorDataGridView
            // 
            this.uxColorDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.uxColorDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.pkColor,
            this.Color});
            resources.ApplyResources(this.uxColorDataGridView, "uxColorDataGridView");
            this.uxColorDataGridView.Name = "uxColorDataGridView";
            // 
            // pkColor
            // 
            this.pkColor.DataPropertyName = "pkColor";
            resources.ApplyResources(this.pkColor, "pkColor");
            this.pkColor.Name = "pkColor";
            this.pkColor.ReadOnly = true;
            // 
            // Color
            // 
            this.Color.DataPropertyName = "Color";
            resources.ApplyResources(this.Color, "Color");
            this.Color.Name = "Color";
            // 
            // uxTabPageMarca
            // 
            this.uxTabPageMarca.Controls.Add(this.uxMarcaDataGridView);
            resources.ApplyResources(this.uxTabPageMarca, "uxTabPageMarca");
            this.uxTabPageMarca.Name = "uxTabPageMarca";
            this.uxTabPageMarca.UseVisualStyleBackColor = true;
            // 
            // uxMarcaDataGridView
            // 
            this.uxMarcaDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.uxMarcaDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.pkMarca,
            this.Marca});
            resources.ApplyResources(this.uxMarcaDataGridView, "uxMarcaDataGridView");
            this.uxMarcaDataGridView.Name = "uxMarcaDataGridView";
            // 
            // pkMarca
            // 
            this.pkMarca.DataPropertyName = "pkMarca";
            resources.ApplyResources(this.pkMarca, "pkMarca");
            this.pkMarca.Name = "pkMarca";
            this.pkMarca.ReadOnly = true;
            // 
            // Marca
            // 
            this.Marca.DataPropertyName = "Marca";
            resources.ApplyResources(this.Marca, "Marca");
            this.Marca.Name = "Marca";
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
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "pkEmpleado";
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            this.dataGridViewTextBoxColumn1.MaxInputLength = 10;
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "Nombre";
            resources.ApplyResources(this.dataGridViewTextBoxColumn2, "dataGridViewTextBoxColumn2");
            this.dataGridViewTextBoxColumn2.MaxInputLength = 50;
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            // 
            // uxDataGridViewTextBoxColumnsApellido
            // 
            this.uxDataGridViewTextBoxColumnsApellido.DataPropertyName = "Apellidos";
            resources.ApplyResources(this.uxDataGridViewTextBoxColumnsApellido, "uxDataGridViewTextBoxColumnsApellido");
            this.uxDataGridViewTextBoxColumnsApellido.MaxInputLength = 50;
            this.uxDataGridViewTextBoxColumnsApellido.Name = "uxDataGridViewTextBoxColumnsApellido";
            // 
            // uxDataGridViewTextBoxColumnsJefe
            // 
            this.uxDataGridViewTextBoxColumnsJefe.DataPropertyName = "fkEmpleadoJefeDirecto";
            this.uxDataGridViewTextBoxColumnsJefe.DisplayStyleForCurrentCellOnly = true;
            this.uxDataGridViewTextBoxColumnsJefe.FillWeight = 130F;
            resources.ApplyResources(this.uxDataGridViewTextBoxColumnsJefe, "uxDataGridViewTextBoxColumnsJefe");
            this.uxDataGridViewTextBoxColumnsJefe.Name = "uxDataGridViewTextBoxColumnsJefe";
            // 
            // uxDataGridViewTextBoxColumnComision
            // 
            this.uxDataGridViewTextBoxColumnComision.DataPropertyName = "Comision";
            dataGridViewCellStyle9.Format = "N0";
            dataGridViewCellStyle9.NullValue = null;
            this.uxDataGridViewTextBoxColumnComision.DefaultCellStyle = dataGridViewCellStyle9;
            this.uxDataGridViewTextBoxColumnComision.FillWeight = 70F;
            resources.ApplyResources(this.uxDataGridViewTextBoxColumnComision, "uxDataGridViewTextBoxColumnComision");
            this.uxDataGridViewTextBoxColumnComision.MaxInputLength = 3;
            this.uxDataGridViewTextBoxColumnComision.Name = "uxDataGridViewTextBoxColumnComision";
            // 
            // uxDataGridViewTextBoxColumnSalario
            // 
            this.uxDataGridViewTextBoxColumnSalario.DataPropertyName = "SalarioDiario";
            dataGridViewCellStyle10.Format = "C2";
            dataGridViewCellStyle10.NullValue = null;
            this.uxDataGridViewTextBoxColumnSalario.DefaultCellStyle = dataGridViewCellStyle10;
            resources.ApplyResources(this.uxDataGridViewTextBoxColumnSalario, "uxDataGridViewTextBoxColumnSalario");
            this.uxDataGridViewTextBoxColumnSalario.MaxInputLength = 15;
            this.uxDataGridViewTextBoxColumnSalario.Name = "uxDataGridViewTextBoxColumnSalario";
            // 
            // uxDataGridViewTextBoxColumnFechaIngreso
            // 
            this.uxDataGridViewTextBoxColumnFechaIngreso.DataPropertyName = "FechaIngreso";
            dataGridViewCellStyle11.Format = "d";
            dataGridViewCellStyle11.NullValue = null;
            this.uxDataGridViewTextBoxColumnFechaIngreso.DefaultCellStyle = dataGridViewCellStyle11;
            resources.ApplyResources(this.uxDataGridViewTextBoxColumnFechaIngreso, "uxDataGridViewTextBoxColumnFechaIngreso");
            this.uxDataGridViewTextBoxColumnFechaIngreso.MaxInputLength = 10;
            this.uxDataGridViewTextBoxColumnFechaIngreso.Name = "uxDataGridViewTextBoxColumnFechaIngreso";
            // 
            // uxDataGridViewTextBoxColumnTelefono
            // 
            this.uxDataGridViewTextBoxColumnTelefono.DataPropertyName = "Telefono";
            resources.ApplyResources(this.uxDataGridViewTextBoxColumnTelefono, "uxDataGridViewTextBoxColumnTelefono");
            this.uxDataGridViewTextBoxColumnTelefono.MaxInputLength = 15;
            this.uxDataGridViewTextBoxColumnTelefono.Name = "uxDataGridViewTextBoxColumnTelefono";
            // 
            // uxDataGridViewCheckBoxColumnActivo
            // 
            this.uxDataGridViewCheckBoxColumnActivo.DataPropertyName = "Activo";
            this.uxDataGridViewCheckBoxColumnActivo.FalseValue = "False";
            this.uxDataGridViewCheckBoxColumnActivo.FillWeight = 50F;
            resources.ApplyResources(this.uxDataGridViewCheckBoxColumnActivo, "uxDataGridViewCheckBoxColumnActivo");
            this.uxDataGridViewCheckBoxColumnActivo.IndeterminateValue = "False";
            this.uxDataGridViewCheckBoxColumnActivo.Name = "uxDataGridViewCheckBoxColumnActivo";
            this.uxDataGridViewCheckBoxColumnActivo.TrueValue = "True";
            // 
            // uxFormCatalogos
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.uxTabControlMain);
            this.Controls.Add(this.uxToolStrip);
            this.Name = "uxFormCatalogos";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.uxFormCatalogos_FormClosing);
            this.uxTabControlMain.ResumeLayout(false);
            this.uxTabDepartamentos.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxDataGridViewDepartamentos)).EndInit();
            this.uxTabCategorias.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxDataGridViewCategorias)).EndInit();
            this.uxTabServicios.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxDataGridViewServicios)).EndInit();
            this.uxPanelServiciosArriba.ResumeLayout(false);
            this.uxTabPrecios.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxDataGridViewPrecios)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.uxTabUsuarios.ResumeLayout(false);
            this.uxTabUsuarios.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxDataGridViewUsuarios)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.uxPanelUsuariosArriba.ResumeLayout(false);
            this.uxTabEmpleados.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxDataGridViewEmpleados)).EndInit();
            this.uxTabTiposMembresia.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxDataGridViewTiposMembresia)).EndInit();
            this.uxTabMembresiaDescuento.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxDataGridViewMembresiaDescuento)).EndInit();
            this.uxTabMembresiaPrecios.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxDataGridMembresiaPrecios)).EndInit();
            this.uxTabPageTipoPago.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxDataGridViewTipoPago)).EndInit();
            this.uxTabPageColor.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxColorDataGridView)).EndInit();
            this.uxTabPageMarca.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxMarcaDataGridView)).EndInit();
            this.uxToolStrip.ResumeLayout(false);
            this.uxToolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Container that InitializeComponent passes to contextMenuStrip1; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabControl uxTabControlMain;
        private System.Windows.Forms.TabPage uxTabCategorias;
        private System.Windows.Forms.TabPage uxTabDepartamentos;
        private System.Windows.Forms.DataGridView uxDataGridViewCategorias;
        private System.Windows.Forms.ToolStrip uxToolStrip;
        private System.Windows.Forms.ToolStripButton uxToolStripButtonGuardar;
        private System.Windows.Forms.TabPage uxTabServicios;
        private System.Windows.Forms.DataGridView uxDataGridViewDepartamentos;
        private System.Windows.Forms.DataGridView uxDataGridViewServicios;
        private System.Windows.Forms.TabPage uxTabPrecios;
        private System.Windows.Forms.DataGridView uxDataGridViewPrecios;
        private System.Windows.Forms.TabPage uxTabUsuarios;
        private System.Windows.Forms.DataGridView uxDataGridViewUsuarios;
        private System.Windows.Forms.TabPage uxTabMembresiaDescuento;
        private System.Windows.Forms.TabPage uxTabTiposMembresia;
        private System.Windows.Forms.DataGridView uxDataGridViewTiposMembresia;
        private System.Windows.Forms.DataGridView uxDataGridViewMembresiaDescuento;
        private System.Windows.Forms.TabPage uxTabMembresiaPrecios;
        private System.Windows.Forms.DataGridView uxDataGridMembresiaPrecios;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem uxMenuCambiarContraseña;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ComboBox uxComboBoxDepartamentos;
        private System.Windows.Forms.Label uxLabelDepartamento;
        private System.Windows.Forms.Label uxLabelUsuarioSinPermiso;
        private System.Windows.Forms.ToolStripMenuItem usMenuBorrarUsuarioToolStripMenuItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn pkCategoria;
        private System.Windows.Forms.DataGridViewTextBoxColumn NombreCategoria;
        /// <summary>
        /// Lookup columns of the prices grid; their items are replaced every time a department is
        /// loaded.
        /// </summary>
        private System.Windows.Forms.DataGridViewComboBoxColumn fkServicio;
        private System.Windows.Forms.DataGridViewComboBoxColumn fkCategoria;
        private System.Windows.Forms.DataGridViewTextBoxColumn Precio;
        private System.Windows.Forms.DataGridViewTextBoxColumn pkUsuario;
        private System.Windows.Forms.DataGridViewTextBoxColumn Usuario;
        private System.Windows.Forms.DataGridViewTextBoxColumn Contrasenia;
        private System.Windows.Forms.DataGridViewComboBoxColumn fkRol;
        private System.Windows.Forms.DataGridViewCheckBoxColumn EstaActivo;
        private System.Windows.Forms.DataGridViewTextBoxColumn pkTipoMembresia;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nombre;
        private System.Windows.Forms.DataGridViewTextBoxColumn pkMembresiaDescuento;
        private System.Windows.Forms.DataGridViewComboBoxColumn fkTipoMembresia1;
        private System.Windows.Forms.DataGridViewComboBoxColumn fkDepartamento1;
        private System.Windows.Forms.DataGridViewComboBoxColumn fkServicio1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Repeticiones;
        private System.Windows.Forms.DataGridViewComboBoxColumn fkTipoMembresia;
        private System.Windows.Forms.DataGridViewComboBoxColumn fkCategoriaMembresia;
        private System.Windows.Forms.DataGridViewTextBoxColumn PrecioMembresia;
        private System.Windows.Forms.TabPage uxTabEmpleados;
        private System.Windows.Forms.DataGridView uxDataGridViewEmpleados;
        private System.Windows.Forms.Panel uxPanelUsuariosArriba;
        private System.Windows.Forms.Label uxLabel1;
        private System.Windows.Forms.Panel uxPanelServiciosArriba;
        private System.Windows.Forms.Label uxLabelTipServicios;
        private System.Windows.Forms.TabPage uxTabPageTipoPago;
        private System.Windows.Forms.DataGridView uxDataGridViewTipoPago;
        /// <summary>
        /// Payment-type columns, bound to pkTipoPago and Nombre.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn pkDepartamento;
        private System.Windows.Forms.DataGridViewTextBoxColumn NombreDepartamento;
        private System.Windows.Forms.DataGridViewCheckBoxColumn AplicaSpaPesos;
        private System.Windows.Forms.DataGridViewCheckBoxColumn uxDataGridViewCheckBoxColumnSinCategoria;
        private System.Windows.Forms.TabPage uxTabPageColor;
        private System.Windows.Forms.TabPage uxTabPageMarca;
        private System.Windows.Forms.DataGridView uxColorDataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn pkColor;
        private System.Windows.Forms.DataGridViewTextBoxColumn Color;
        private System.Windows.Forms.DataGridView uxMarcaDataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn pkMarca;
        private System.Windows.Forms.DataGridViewTextBoxColumn Marca;
        private System.Windows.Forms.DataGridViewTextBoxColumn pkServicio;
        private System.Windows.Forms.DataGridViewComboBoxColumn fkDepartamento;
        private System.Windows.Forms.DataGridViewTextBoxColumn NombreServicio;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClaveServicio;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Especial;
        private System.Windows.Forms.DataGridViewTextBoxColumn DescripcionServicio;
        private System.Windows.Forms.DataGridViewTextBoxColumn Descuento;
        private System.Windows.Forms.DataGridViewTextBoxColumn Notas;
        /// <summary>
        /// Employee id and first name columns; the id is read-only.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn uxDataGridViewTextBoxColumnsApellido;
        /// <summary>
        /// Boss lookup, bound to fkEmpleadoJefeDirecto and filled by ActualizaDataGridEmpleados.
        /// </summary>
        private System.Windows.Forms.DataGridViewComboBoxColumn uxDataGridViewTextBoxColumnsJefe;
        private System.Windows.Forms.DataGridViewTextBoxColumn uxDataGridViewTextBoxColumnComision;
        private System.Windows.Forms.DataGridViewTextBoxColumn uxDataGridViewTextBoxColumnSalario;
        /// <summary>
        /// Set to today for a new employee row by uxDataGridViewEmpleados_RowsAdded.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn uxDataGridViewTextBoxColumnFechaIngreso;
        private System.Windows.Forms.DataGridViewTextBoxColumn uxDataGridViewTextBoxColumnTelefono;
        /// <summary>
        /// Set to true for a new employee row by uxDataGridViewEmpleados_RowsAdded; stores the
        /// strings "True" and "False".
        /// </summary>
        private System.Windows.Forms.DataGridViewCheckBoxColumn uxDataGridViewCheckBoxColumnActivo;
    }
}

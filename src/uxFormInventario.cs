/*
 * Keeps four catalogs (units, unit conversions, products, and the product amounts each service and
 * category consumes), each in a grid bound to a DataTable loaded through the shared Database
 * object. _lastTab remembers which catalog is being edited. When another tab is selected,
 * ConfirmarCambios commits that catalog's pending edit, offers to save it and may move the
 * selection back. The newly selected tab then reloads its grid and combo lists from the database.
 * GuardarCatalogo writes a grid's DataTable back with UpdateTable and serves both the save button
 * and the confirmation, while product rows are validated on leaving a row and again before saving.
 */
using DNet.Tools;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace CarWash
{
    public partial class uxFormInventario : Form
    {
        /// <summary>
        /// Name of the tab page whose grid may hold unsaved edits; every switch compares it with
        /// the tab page Name values, so a renamed tab page falls through to the default case and is
        /// neither confirmed nor saved.
        /// </summary>
        private string _lastTab = string.Empty;
        /// <summary>
        /// One instance serves every load, save and count query on the form.
        /// </summary>
        private Database db = new Database();
        /// <summary>
        /// Service and category whose rows the consumption grid holds; a cancelled change of
        /// either selects them again.
        /// </summary>
        private object _servicioMostrado, _categoriaMostrada;

        /// <summary>
        /// Only the units tab is loaded here; each other tab loads its data the first time it is
        /// selected.
        /// </summary>
        public uxFormInventario()
        {
            InitializeComponent();

            // The units tab is selected first, so it starts as the catalog to confirm.
            _lastTab = uxTabPageUnidades.Name;

            // With automatic columns off, only the designer columns are shown, bound by
            // DataPropertyName; otherwise binding a SELECT * table would add a column for every
            // field.
            uxDataGridViewProductos.AutoGenerateColumns = false;
            uxDataGridViewServicioProducto.AutoGenerateColumns = false;

            uxDataGridViewUnidades.AutoGenerateColumns = false;
            uxDataGridViewUnidadesConversion.AutoGenerateColumns = false;

            ActualizarUnidades();
        }

        /// <summary>
        /// Selected fires after the tab has already changed, so the previous catalog is found
        /// through _lastTab rather than e.TabPage. If confirmation fails, _lastTab is not updated
        /// and nothing is reloaded.
        /// </summary>
        private void uxTabControl_Selected(object sender, TabControlEventArgs e)
        {
            // Cancel selects the tab being left again; its grid keeps its edits, so it is neither
            // confirmed nor reloaded.
            if (e.TabPage.Name == _lastTab)
            {
                return;
            }

            // Confirmar cambios antes de cargar otro catalogo
            if (!ConfirmarCambios())
            {
                return;
            }

            // Catalogo a confirmar cambios
            _lastTab = e.TabPage.Name;

            try
            {
                switch (e.TabPage.Name)
                {
                    case "uxTabProductos":
                        UpdateProducts();
                        break;
                    case "uxTabConsumibles":
                        // The consumption tab loads only when at least one product exists; with
                        // none, its grid and combos keep whatever they held before.
                        if (Database.NotNullInt(db.GetOne("select count(pkProducto) from producto")) > 0)
                        {
                            // Rows left unsaved on leaving the tab are dropped, so the combos
                            // below reload it without asking about them again.
                            uxDataGridViewServicioProducto.DataSource = null;
                            // DataSource is cleared before DisplayMember and ValueMember are set,
                            // and the column is then rebound to a fresh product list.
                            uxComboProducto.DataSource = null;
                            uxComboProducto.DisplayMember = "Nombre";
                            uxComboProducto.ValueMember = "pkProducto";
                            uxComboProducto.DataSource = db.GetView("select pkProducto,Nombre from Producto");

                            uxComboServicio.DataSource = null;
                            uxComboServicio.DisplayMember = "Nombre";
                            uxComboServicio.ValueMember = "pkServicio";
                            // Binding a combo raises SelectedIndexChanged and therefore
                            // UpdateList, possibly before the category combo has data; UpdateList
                            // skips the load in that case.
                            uxComboServicio.DataSource = db.GetView("select pkServicio,Nombre from Servicio");

                            uxComboCategoria.DataSource = null;
                            uxComboCategoria.DisplayMember = "Nombre";
                            uxComboCategoria.ValueMember = "pkCategoria";
                            uxComboCategoria.DataSource = db.GetView("select pkCategoria,Nombre from Categoria");

                            // Runs after both combos are bound, so it can read both selected
                            // values and load the matching rows.
                            UpdateList();
                        }
                        break;
                    case "uxTabPageUnidades":
                        ActualizarUnidades();
                        break;
                    case "uxTabPageConversiones":
                        // Both conversion combos list every unit, so any pair of units can be
                        // chosen for a conversion.
                        uxComboUnidadEntrada.DataSource = null;
                        uxComboUnidadEntrada.DataSource = db.GetView("select pkUnidad,Nombre from unidad");
                        uxComboUnidadEntrada.DisplayMember = "Nombre";
                        uxComboUnidadEntrada.ValueMember = "pkUnidad";

                        uxComboUnidadSalida.DataSource = null;
                        uxComboUnidadSalida.DataSource = db.GetView("select pkUnidad,Nombre from unidad");
                        uxComboUnidadSalida.DisplayMember = "Nombre";
                        uxComboUnidadSalida.ValueMember = "pkUnidad";

                        uxDataGridViewUnidadesConversion.DataSource = null;
                        uxDataGridViewUnidadesConversion.DataSource = db.GetTable("select * from UnidadConversion");
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                // A load failure is only reported, and the new tab stays selected.
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Rebinding to a freshly queried Unidad table drops any unsaved edits in the units grid.
        /// </summary>
        private void ActualizarUnidades()
        {
            uxDataGridViewUnidades.DataSource = null;
            uxDataGridViewUnidades.DataSource = db.GetTable("SELECT * FROM Unidad");
        }

        /// <summary>
        /// Returns true when switching may proceed: no changes, the user answered No, or the save
        /// succeeded. Returns false on Cancel, a failed save or an exception. An unknown _lastTab
        /// leaves cambio false and returns true.
        /// </summary>
        private bool ConfirmarCambios()
        {
            bool cambio = false;
            string catalogo = string.Empty;

            try
            {
                switch (_lastTab)
                {
                    case "uxTabProductos":
                        // The open cell edit is committed first, so a value still being typed
                        // counts as a change.
                        Misc.EndCurrentEdit(uxDataGridViewProductos);
                        cambio = Database.HasChanges(uxDataGridViewProductos.DataSource as DataTable);
                        catalogo = "Productos";
                        break;
                    case "uxTabConsumibles":
                        Misc.EndCurrentEdit(uxDataGridViewServicioProducto);
                        cambio = Database.HasChanges(uxDataGridViewServicioProducto.DataSource as DataTable);
                        catalogo = "Consumibles";
                        break;
                    case "uxTabPageUnidades":
                        Misc.EndCurrentEdit(uxDataGridViewUnidades);
                        cambio = Database.HasChanges(uxDataGridViewUnidades.DataSource as DataTable);
                        catalogo = "Unidades";
                        break;
                    case "uxTabPageConversiones":
                        Misc.EndCurrentEdit(uxDataGridViewUnidadesConversion);
                        cambio = Database.HasChanges(uxDataGridViewUnidadesConversion.DataSource as DataTable);
                        catalogo = "Conversión de Unidades";
                        break;
                    default:
                        break;
                }

                // Si hubo cambios, preguntar si desea guardarlos
                if (cambio)
                {
                    DialogResult resul = MessageBox.Show(this, "Realizo cambios en el cátalogo " + catalogo +
                                                               ", ¿Desea guardar estos cambios?", "Confirmación",
                                                               MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                    if (resul == DialogResult.Cancel)
                    {
                        // Cancel selects the previous tab again by looking it up by its Name key
                        // in TabPages.
                        uxTabControl.SelectedTab = uxTabControl.TabPages[_lastTab];
                        return false;
                    }
                    else if (resul == DialogResult.Yes)
                    {
                        // Yes saves the previous catalog and refuses the switch if that fails. No
                        // falls through to true, and the reload of the newly selected tab then
                        // replaces the unsaved rows.
                        if (!GuardarCatalogo(_lastTab))
                        {
                            return false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            return true;
        }
        /// <summary>
        /// The success message appears only when GuardarCatalogo returns true. For products that is
        /// false when nothing changed, so saving an unchanged product list shows nothing.
        /// </summary>
        private void uxToolStripButtonGuardar_Click(object sender, EventArgs e)
        {
            if (GuardarCatalogo(uxTabControl.SelectedTab.Name))
            {
                Misc.MessageInfo("El catalogo ha sido guardado exitosamente");
            }
        }

        /// <summary>
        /// Saves the catalog of the named tab and returns true on success or for an unknown name.
        /// Only the products branch validates rows first or returns false when there are no
        /// changes.
        /// </summary>
        private bool GuardarCatalogo(string nombreTab)
        {
            try
            {
                switch (nombreTab)
                {
                    case "uxTabProductos":
                        if (uxDataGridViewProductos.DataSource == null)
                        {
                            return false;
                        }

                        // Every row except the placeholder new row must pass ValidaProducto. The
                        // first failing row is selected, and ValidaProducto has already shown the
                        // reason.
                        foreach (DataGridViewRow row in uxDataGridViewProductos.Rows)
                        {
                            if (!row.IsNewRow)
                            {
                                if (!ValidaProducto(row))
                                {
                                    row.Selected = true;
                                    return false;
                                }
                            }
                        }

                        // With no changes nothing is written and the method returns false.
                        Misc.EndCurrentEdit(uxDataGridViewProductos);
                        if (!Database.HasChanges(uxDataGridViewProductos.DataSource as DataTable))
                        {
                            return false;
                        }

                        db.UpdateTable(uxDataGridViewProductos.DataSource as DataTable);

                        break;

                    case "uxTabConsumibles":
                        Misc.EndCurrentEdit(uxDataGridViewServicioProducto);
                        db.UpdateTable(uxDataGridViewServicioProducto.DataSource as DataTable);
                        break;

                    case "uxTabPageUnidades":
                        Misc.EndCurrentEdit(uxDataGridViewUnidades);
                        db.UpdateTable(uxDataGridViewUnidades.DataSource as DataTable);
                        break;
                    case "uxTabPageConversiones":
                        Misc.EndCurrentEdit(uxDataGridViewUnidadesConversion);
                        db.UpdateTable(uxDataGridViewUnidadesConversion.DataSource as DataTable);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Loads the ServicioProducto rows for the selected service and category pair. Both combos
        /// must have a value, and each value is converted to int before it is put into the query
        /// text. Unsaved rows of the pair shown are confirmed first; Cancel selects that pair again.
        /// </summary>
        private void UpdateList()
        {
            if (uxComboCategoria.SelectedValue != null && uxComboServicio.SelectedValue != null)
            {
                if (uxDataGridViewServicioProducto.DataSource != null && Equals(uxComboServicio.SelectedValue, _servicioMostrado) && Equals(uxComboCategoria.SelectedValue, _categoriaMostrada))
                {
                    return;
                }

                if (!ConfirmarCambios())
                {
                    uxComboServicio.SelectedValue = _servicioMostrado;
                    uxComboCategoria.SelectedValue = _categoriaMostrada;
                    return;
                }

                _servicioMostrado = uxComboServicio.SelectedValue;
                _categoriaMostrada = uxComboCategoria.SelectedValue;
                uxDataGridViewServicioProducto.DataSource = db.GetTable("select * from ServicioProducto WHERE fkServicio = " +
                                                                        Database.NotNullInt(uxComboServicio.SelectedValue) + " AND fkCategoria = " +
                                                                        Database.NotNullInt(uxComboCategoria.SelectedValue));
            }
        }

        /// <summary>
        /// The unit lists are bound before the products, so the combo cells can show unit names for
        /// the fkUnidadCompra and fkUnidadConsumo values of each product.
        /// </summary>
        private void UpdateProducts()
        {
            uxProductoUnidadCompra.DataSource = null;
            uxProductoUnidadCompra.DataSource = db.GetTable("select pkUnidad,Nombre from unidad", false);
            uxProductoUnidadCompra.ValueMember = "pkUnidad";
            uxProductoUnidadCompra.DisplayMember = "Nombre";

            uxProductoUnidadConsumo.DataSource = null;
            uxProductoUnidadConsumo.DataSource = db.GetTable("select pkUnidad,Nombre from unidad", false);
            uxProductoUnidadConsumo.ValueMember = "pkUnidad";
            uxProductoUnidadConsumo.DisplayMember = "Nombre";

            uxDataGridViewProductos.DataSource = null;
            uxDataGridViewProductos.DataSource = db.GetTable("SELECT * FROM Producto");
        }

        private void uxComboServicio_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateList();
        }

        /// <summary>
        /// When a row is added at index n, the row at n - 1 is stamped with the selected category
        /// and service. A row typed into the grid then carries the keys UpdateList filters on. An
        /// addition at index 0 changes nothing.
        /// </summary>
        private void uxDataGridViewServicioProducto_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            if (e.RowIndex > 0)
            {
                uxDataGridViewServicioProducto.Rows[e.RowIndex - 1].Cells["fkCategoria"].Value = uxComboCategoria.SelectedValue;
                uxDataGridViewServicioProducto.Rows[e.RowIndex - 1].Cells["fkServicio"].Value = uxComboServicio.SelectedValue;
            }
        }

        private void uxComboCategoria_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateList();
        }

        /// <summary>
        /// Checks the name, the purchase unit, the consumption unit, the price and the quantity, in
        /// that order. It shows the first failure and returns false. Cells are looked up by column
        /// Name, so Nombre is the text column and uxProductoUnidadCompra is the combo column.
        /// </summary>
        private bool ValidaProducto(DataGridViewRow row)
        {
            if (!Validation.IsValid(Validation.ValidTypeEnum.TEXT, row.Cells["Nombre"].Value.ToString()))
            {
                Misc.MessageError("Olvido escribir el nombre o es un nombre invalido");
                return false;
            }

            if (row.Cells["uxProductoUnidadCompra"].Value == DBNull.Value)
            {
                Misc.MessageError("Seleccione una Unidad de Compra de la lista");
                return false;
            }

            if (row.Cells["uxProductoUnidadConsumo"].Value == DBNull.Value)
            {
                Misc.MessageError("Seleccione una Unidad de Consumo de la lista");
                return false;
            }

            if (!Validation.IsValid(Validation.ValidTypeEnum.DECIMAL, row.Cells["PrecioUnidadConsumo"].Value.ToString()))
            {
                Misc.MessageError("Olvido escribir el Precio de la Unidad de Consumo o es un número invalido");
                return false;
            }

            if (!Validation.IsValid(Validation.ValidTypeEnum.REAL, row.Cells["CantidadConsumo"].Value.ToString()))
            {
                Misc.MessageError("Olvido escribir la Cantidad Consumo o es un número invalido");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Cancels the deletion when ServicioProducto has any row with this product's key. If the
        /// count query throws, the message is shown and e.Cancel stays false, so the row is
        /// deleted.
        /// </summary>
        private void uxDataGridViewProductos_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            int fkProducto = Database.NotNullInt(e.Row.Cells["pkProducto"].Value);
            try
            {
                if(e.Cancel = Database.NotNullInt(db.GetOne("select count(fkProducto) from ServicioProducto where fkProducto = " + fkProducto)) > 0)
                {
                    Misc.MessageError("No se puede borrar este producto, ya existe en alguna formula de consumibles.");
                }
            }
            catch (Exception ex)
            {
                Misc.MessageError(ex.Message);
            }
        }

        /// <summary>
        /// Acts on the first selected product only. It opens the intake dialog with that product's
        /// purchase and consumption unit keys and, unless the dialog is cancelled, adds
        /// dialog.CantidadUnidadSalida to CantidadConsumo. For example, 2.5 plus a dialog result of
        /// 10 gives 12.5. The grid alone changes until the catalog is saved.
        /// </summary>
        private void agregarProductoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (uxDataGridViewProductos.SelectedRows.Count > 0)
            {
                uxFormInventarioIngreso dialog = new uxFormInventarioIngreso(
                    (int)uxDataGridViewProductos.SelectedRows[0].Cells["uxProductoUnidadCompra"].Value,
                    (int)uxDataGridViewProductos.SelectedRows[0].Cells["uxProductoUnidadConsumo"].Value);
                if (dialog.ShowDialog() != DialogResult.Cancel)
                {
                    uxDataGridViewProductos.SelectedRows[0].Cells["CantidadConsumo"].Value = (double)uxDataGridViewProductos.SelectedRows[0].Cells["CantidadConsumo"].Value +
                                                                                             dialog.CantidadUnidadSalida;
                }
            }
        }

        /// <summary>
        /// Fires when the focus leaves a row. Only rows with uncommitted edits are validated, and
        /// cancelling keeps the user on the invalid row.
        /// </summary>
        private void uxDataGridViewProductos_RowValidating(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Ejecutar solo cuando se cambio un valor
            if (uxDataGridViewProductos.IsCurrentRowDirty)
            {
                if (!ValidaProducto(uxDataGridViewProductos.Rows[e.RowIndex]))
                {
                    e.Cancel = true;
                }
            }
        }
    }
}

/*
 * The client screen. It searches clients together with their cars, membership type, category and
 * agreement, and lists them in a read-only grid. It opens FormMembresia to create or edit a
 * client, and deletes a client together with the client's sales. One db object serves every query
 * and the delete transaction. After each dialog or delete, the search runs again so the grid
 * reflects any change.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace CarWash
{
    public partial class uxFormClientes : Form
    {
        DNet.Tools.Database db = new DNet.Tools.Database();
        /// <summary>
        /// Left joins from cliente give one row per car: a client with three cars shows three
        /// times, and a client with none shows once with empty car fields. Clients with FueBorrado
        /// set to True are excluded. The text ends inside the WHERE clause with a trailing space so
        /// Buscar can append "and (...)".
        /// </summary>
        string _BusquedaSQL = "select top 1000 c.pkCliente, isnull(c.NombreEmpresa,'') as Empresa, isnull(co.Nombre,'Sin Convenio') as Convenio,isnull(c.Nombre,'') + ' ' + isnull(c.Apellidos,'') as Cliente, a.Matricula, a.Marca, a.Modelo, ca.Nombre as Categoria, tm.Nombre as Membresia, isnull(c.CodigoBarra,'') as CodigoBarra from cliente c left join auto a on c.pkCliente = a.fkCliente left join tipoMembresia tm on tm.pkTipoMembresia = a.fkTipoMembresia left join categoria ca on  ca.pkCAtegoria = a.fkCategoria left join Convenio co on c.fkConvenio = co.pkConvenio where (c.FueBorrado = 'False' or c.FueBorrado is null) ";

        public uxFormClientes()
        {
            InitializeComponent();

        }

        private void uxButtonBuscar_Click(object sender, EventArgs e)
        {
            Buscar();
        }

        private void Buscar()
        {
            string sql = _BusquedaSQL;
            string filtro = uxTextBox.Text;

            // An asterisk is the user's wildcard. "*abc*" becomes "%abc%", while plain "abc"
            // becomes "abc%", a prefix match. Empty text becomes "%" and matches every client.
            if (filtro.Contains("*"))
            {
                filtro = filtro.Replace("*", "%");
            }
            else
            {
                filtro = filtro + "%";
            }

            // Doubling quotes keeps a name such as O'Brien inside the SQL string literal.
            filtro = filtro.Replace("'", "''");

            try
            {
                if (filtro != string.Empty)
                {
                    // The same pattern is tested against plate, full name, company and barcode.
                    sql = sql + string.Format("and (a.Matricula like '{0}' OR isnull(c.Nombre,'') + ' ' + isnull(c.Apellidos,'') like '{0}' OR isnull(c.NombreEmpresa,'') like '{0}' OR isnull(c.CodigoBarra,'') like '{0}') order by Empresa,Cliente", filtro);
                }

                // Grid columns bind by DataPropertyName to the query aliases. On an exception the
                // message is shown and the grid keeps its previous data.
                uxDataGridViewClientes.DataSource = db.GetView(sql);
            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void uxDataGridViewClientes_DoubleClick(object sender, EventArgs e)
        {
            // MultiSelect is off, so at most one row is selected and index 0 is it.
            if (uxDataGridViewClientes.SelectedRows.Count > 0)
            {

                int pkCliente = DNet.Tools.Database.NotNullInt(uxDataGridViewClientes.SelectedRows[0].Cells["pkCliente"].Value);
                FormMembresia formMembresia = new FormMembresia(pkCliente);
                formMembresia.ShowDialog(this);

                CurrencyManager cm = null;
                // The binding position is captured before Buscar rebinds the grid, so the same row
                // index can be selected again afterwards.
                if (uxDataGridViewClientes.DataSource != null)
                    cm = (CurrencyManager)this.BindingContext[uxDataGridViewClientes.DataSource, uxDataGridViewClientes.DataMember];

                Buscar(); // Para que no se pierda por si hubo algun cambio

                // Only the index is restored. If the refresh reordered or removed rows, a
                // different client or none is selected. The bounds check covers a shorter result.
                if ((cm != null) && (cm.Position < uxDataGridViewClientes.Rows.Count))
                    uxDataGridViewClientes.Rows[cm.Position].Selected = true;
            }
        }

        private void uxFormClientes_Load(object sender, EventArgs e)
        {
            this.Buscar();
        }

        private void uxButtonNuevo_Click(object sender, EventArgs e)
        {
            FormMembresia formMembresia = new FormMembresia();
            formMembresia.ShowDialog(this);

            Buscar(); // Para que no se pierda por si hubo algun cambio
        }

        private void uxTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in the search box runs the same search as the button.
            if (e.KeyChar == Convert.ToChar(Keys.Return))
                Buscar();
        }

        private void uxButtonBorrar_Click(object sender, EventArgs e)
        {
            BorrarCliente();
        }

        private void BorrarCliente()
        {
            if (uxDataGridViewClientes.SelectedRows.Count > 0)
            {
                int pkCliente = DNet.Tools.Database.NotNullInt(uxDataGridViewClientes.SelectedRows[0].Cells["pkCliente"].Value);
                string cliente = DNet.Tools.Database.NotNull(uxDataGridViewClientes.SelectedRows[0].Cells["Cliente"].Value);
                // verificar que no haya ventas del cliente, si existen, no borrar

                int ventasEnBD = DNet.Tools.Database.NotNullInt(db.GetOne("select count(*) from venta where fkCliente = " + pkCliente + " AND fkStatus = 1"));

                // Only sales with fkStatus = 1 are counted here. Sales in other statuses do not
                // block the delete, but they are still removed below.
                if (ventasEnBD > 0)
                {
                    // Only the Socio role may delete a client with such sales, after a warning
                    // whose default button is No. Any other user is stopped here.
                    if (System.Threading.Thread.CurrentPrincipal.IsInRole(Seguridad.Roles.Socio.ToString()))
                    {
                        // es socio aqui borrramos las ventas tambien
                        if (MessageBox.Show(this, "Este cliente tiene " + ventasEnBD + " venta(s), si continua borrara todo su historico de ventas, todos los autos asignados, membresias (si aplica), saldo en monedero (si aplica),  el cliente mismo, y los movimientos en caja actuales e historico. ¿Esta usted seguro?", "¡ADVERTENCIA!", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.No)
                        {
                            return;
                        }
                    }
                    else
                    {
                        DNet.Tools.Misc.MessageError("No tiene permisos para borrar un cliente con ventas.");
                        return;
                    }
                }




                // The cars are fetched only to show their count in the confirmation.
                DataView dv = db.GetView("select * from auto WHERE fkCliente = " + pkCliente);

                if (MessageBox.Show(this, "¿Esta usted seguro de borrar a " + cliente + " con " + dv.Count + " auto(s) asignado(s)?", "Confirmación de Borrado", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    try
                    {
                        // verificar si tiene ventas diferentes a las que estan en status = 1(ventas), borrarlas tambien

                        DataView dvVentas = db.GetView("select * from venta where fkCliente = " + pkCliente);
                        try
                        {
                            // Every ExecuteTransaction call until Commit runs inside this
                            // transaction. Any exception rolls them all back in the catch below.
                            db.BeginTransaction();

                            foreach (DataRowView rowView in dvVentas)
                            {
                                // Detail, cash and payment rows of each sale, of any status, are
                                // deleted before the sales themselves at the next step.
                                db.ExecuteTransaction("DELETE FROM VentaDetalle where fkVenta = " + rowView["pkVenta"]);
                                db.ExecuteTransaction("DELETE FROM CajaMovimiento where fkVenta = " + rowView["pkVenta"]);
                                db.ExecuteTransaction("DELETE FROM VentaPago where fkVenta = " + rowView["pkVenta"]);

                            }



                            db.ExecuteTransaction("DELETE FROM venta where fkcliente = " + pkCliente);

                            Auditoria auditoria = new Auditoria();
                            // The client row is read for the audit entry before the update marks
                            // it deleted.
                            DataRowView rowViewViejo = db.GetRowView("select * from cliente where pkCliente = " + pkCliente);
                            auditoria.EscribirRenglon("Se borro un cliente ", rowViewViejo);

                            db.ExecuteTransaction("DELETE FROM auto where fkcliente = " + pkCliente);

                            db.ExecuteTransaction("DELETE FROM clienteabono where fkcliente = " + pkCliente);

                            // The client row is kept and only flagged. FueBorrado = 'True' hides
                            // it from the search query, and the modification date is set to the
                            // server's current time.
                            db.ExecuteTransaction("UPDATE cliente set FueSincronizado = 'False', FueBorrado = 'True', FechaModificacion = getdate() where pkcliente = " + pkCliente);

                            
                            db.Commit();
                            
                            DNet.Tools.Misc.MessageInfo("Se borro exitosamente!");
                        }
                        catch (Exception ex)
                        {
                            
                            // This catch handles the error itself, so Buscar below still runs
                            // after a rollback.
                            db.RollBack();
                            DNet.Tools.Misc.MessageError(ex.Message);

                            
                        }

                        
                    }
                    catch (Exception Ex)
                    {
                        // Reached for failures outside the inner try, such as loading the sales
                        // list. Returning skips the refresh.
                        DNet.Tools.Misc.MessageError("No se pudo borrar el cliente. " + Ex.Message);
                        return;
                    }
                    Buscar();
                }

            }
        }

        private void uxDataGridViewClientes_KeyDown(object sender, KeyEventArgs e)
        {
            // The Delete key in the grid follows the same checks and confirmations as the delete
            // button.
            if (e.KeyValue == Convert.ToChar(Keys.Delete))
            {
                BorrarCliente();
            }
        }
    }
}

/*
 * Runs the car-wash sale screen around one shared Venta and the current Caja. The constructor
 * loads the categories and departments and sets the register buttons. uxButtonIr_Click turns a
 * plate or barcode into venta.Matricula, starts the sale, and fills in client info, washers,
 * promotions and a three-month history report. Every change to the sale calls a method on venta,
 * then copies its subtotals and discounts into the read-only boxes and rebinds the detail grid.
 * Closing prints and may invoice before it clears the sale. Register and restricted actions go
 * through supervisor authorization with uxFormRegistro.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DNet.Tools;
using DNet.WinForms;
using System.Data.SqlClient;
using System.Threading;
using CarWash.Reportes;
using CarWash.Reportes.DetalleClienteDataSetTableAdapters;
using CarWash.Properties;

namespace CarWash
{
    public partial class uxFormVentas : Form
    {
        /// <summary>
        /// The one sale object of this screen. It is created once and never replaced, so every
        /// handler works on it, and LimpiarVenta or CancelarVenta end one sale before the next
        /// IniciarVenta starts another.
        /// </summary>
        Venta venta;
        /// <summary>
        /// Query helper shared by all lookups on the form. ActualizarReporte builds its own
        /// connection for the table adapter instead.
        /// </summary>
        Database db;
        /// <summary>
        /// Current register, read in the constructor and read again with Caja.Actual() only around
        /// closing. ActualizarEstatusCaja enables controls from its Status.
        /// </summary>
        Caja caja;
        /// <summary>
        /// Car count kept by the closing handlers. The X-cut always stores 0 here because it calls
        /// CerrarCaja(false).
        /// </summary>
        decimal carrosContados;
        /// <summary>
        /// Set when construction stops early for lack of departments. In that case CleanForm, the
        /// grid setup and ActualizarEstatusCaja never ran, so the caller should check this before
        /// using the form.
        /// </summary>
        public bool hayErrores;

        public uxFormVentas()
        {
            InitializeComponent();
            venta = new Venta();
            // The register is read before anything else so that ActualizarEstatusCaja, at the end
            // of the constructor, can set the buttons from it.
            caja = Caja.Actual();

            db = new DNet.Tools.Database();
            // The UNION adds a row with a null key and the placeholder text. Selecting that row
            // gives DBNull, which uxComboBoxCategoria_SelectedValueChanged turns into
            // venta.Categoria = null.
            uxComboBoxCategoria.DataSource = db.GetView("Select * FROM Categoria UNION SELECT null,'<Seleccione una categoria>'");

            DataView dv = db.GetView("SELECT * FROM Departamento");

            // With no departments, CleanForm setting SelectedIndex to 0 would have nothing to
            // select. So the form flags the error and returns before binding anything else.
            if (dv.Count <= 0)
            {
                Misc.MessageStop(Localization.Get("NoHayDepartamentos"));
                hayErrores = true;
                return;
            }

            uxComboBoxDepartamento.DataSource = dv;

            // The grids use designer columns bound through DataPropertyName. Turning
            // auto-generation off keeps the bound tables from adding extra columns.
            uxDataGridAdicionales.AutoGenerateColumns = false;
            uxDataGridViewDetalleServicios.AutoGenerateColumns = false;


            uxDataGridViewServiciosCategoria.AutoGenerateColumns = false;
            // CleanForm runs only after the department combo is bound, because it selects index 0
            // there.
            CleanForm();
            ActualizarEstatusCaja();
        }

        /// <summary>
        /// Doubles single quotes so the value can sit inside a quoted SQL literal, and turns null
        /// into an empty string. For example, ABC'1 becomes ABC''1, so = 'ABC''1' stays one
        /// literal.
        /// </summary>
        private static string TextoSql(string valor)
        {
            return valor == null ? string.Empty : valor.Replace("'", "''");
        }

        /// <summary>
        /// Resets the service selection, totals and grids for a new sale. Setting department index
        /// 0 raises the department handler when the value changes, and the direct UpdateServicios
        /// call refreshes the service list in either case.
        /// </summary>
        private void CleanForm()
        {
            uxTextBoxMatricula.Text = string.Empty;
            uxComboBoxDepartamento.SelectedIndex = 0;
            UpdateServicios();
            uxTxtInfoCliente.Text = string.Empty;
            uxTxtTotal.Text = string.Empty;
            uxTextBoxDescuentoPromocion.Text = string.Empty;
            uxTextBoxDescuentoEspecial.Text = string.Empty;
            uxTextBoxDescuentoMembresia.Text = string.Empty;
            uxTextSubtotal.Text = string.Empty;

            // Both sale grids are left unbound; the handlers rebind them from venta once it has
            // data.
            uxDataGridViewServiciosCategoria.DataSource = null;
            uxDataGridViewDetalleServicios.DataSource = null;
        }

        /// <summary>
        /// Starts a sale from the text typed in uxTextBoxMatricula. A sale can only start while
        /// uxPanelArriba is enabled, which ActualizarEstatusCaja allows only for an open register.
        /// </summary>
        private void uxButtonIr_Click(object sender, EventArgs e)
        {
            // One query matches either the client's barcode or the plate. A barcode of a client
            // who owns several cars therefore returns one row per car, ordered by plate.
            DataView dv = db.GetView(string.Format(@"Select A.Matricula, A.Marca, A.Modelo, Convert(varchar,A.Anio)[Year], C.pkCliente 
        from Auto A inner join Cliente C on A.fkCliente = C.pkCliente where C.CodigoBarra = '{0}' or A.Matricula = '{0}' order by A.Matricula", TextoSql(uxTextBoxMatricula.Text)));

            // With no match, the typed text itself becomes the plate, and the ExisteCliente check
            // below decides whether to continue with an unknown client.
            if (dv.Count == 0)
            {
                venta.Matricula = uxTextBoxMatricula.Text;
            }
            else if (dv.Count == 1)
            {
                venta.Matricula = Database.NotNull(dv[0]["Matricula"]);
            }
            else
            {
                // With several cars, the user picks one. If the dialog is not closed with OK,
                // no sale is started.
                FormAutosCliente fm = new FormAutosCliente(dv);

                if (fm.ShowDialog() == DialogResult.OK)
                {
                    venta.Matricula = fm.Matricula;
                }
                else return;
            }

            try
            {
                // For an unknown client, the sale goes on only on Yes. Any exception from this
                // check is shown with the VentaFaltaMatricula text and stops the start.
                if (!venta.ExisteCliente)
                {
                    DialogResult result = DialogResult.No;
                    result = MessageBox.Show(Localization.Get("ClienteNoEncontrado"),
                           "Carwash soft", MessageBoxButtons.YesNo);
                    if (result != DialogResult.Yes)
                    {
                        return;
                    }
                }
            }
            catch (Exception)
            {
                DNet.Tools.Misc.MessageError(Localization.Get("VentaFaltaMatricula"));
                return;
            }

            try
            {
                // IniciarVenta runs before CleanForm, so a CarWashException returns with the
                // screen unchanged.
                venta.IniciarVenta();
            }
            catch (CarWashException ex)
            {
                MessageBox.Show(ex.Message, "error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The screen is cleared only after the sale has started. Setting the category below
            // raises the category handler, which updates venta.Categoria and reloads the services.
            CleanForm();



            if (venta.Categoria != null)
            {
                uxComboBoxCategoria.SelectedValue = venta.Categoria;
            }
            else
            {
                // A sale without a category selects the placeholder row through its DBNull key.
                uxComboBoxCategoria.SelectedValue = DBNull.Value;
            }

            // The data source is cleared first so the value and display members are set before the
            // new view is bound.
            uxCmbTipoMembresia.DataSource = null;
            uxCmbTipoMembresia.ValueMember = "pkTipoMembresia";
            uxCmbTipoMembresia.DisplayMember = "Nombre";
            // These membership types feed the combo column of uxDataGridAdicionales, which shows
            // each row's fkTipoMembresia as a name.
            uxCmbTipoMembresia.DataSource = db.GetView("select pkTipoMembresia,Nombre from TipoMembresia");

            uxLavadorComboBox.DataSource = null;
            uxLavadorComboBox.ValueMember = "pkEmpleado";
            uxLavadorComboBox.DisplayMember = "Nombre";
            // UNION ALL adds a null-key '<No importa>' row. Because SQL Server sorts NULL first in
            // an ascending ORDER BY, that row comes first, and choosing it passes null as the
            // washer to AgregarServicio.
            uxLavadorComboBox.DataSource = db.GetTable("SELECT pkEmpleado, isnull(nombre,'') + ' ' + isnull(apellidos,'') as Nombre FROM Empleado WHERE activo =1  UNION ALL SELECT null, '<No importa>' ORDER BY pkEmpleado", false);

            uxDataGridAdicionales.DataSource = venta.Adicionales;

            uxTxtInfoCliente.Text = venta.InformacionCliente();
            uxDataGridViewDetalleServicios.DataSource = venta.detalleServicios();
            uxButtonObservaciones.Visible = true;
            ActualizarComboPromociones();
            ActualizarReporte();
            reportViewer1.Enabled = true;

            // Enabling the split container unlocks the sale panels. The start button stays
            // disabled until the sale is closed or cancelled.
            uxSplitContainer.Enabled = true;
            uxButtonIniciar.Enabled = false;
        }
        /// <summary>
        /// Fills the client history report for venta.ClienteID over the last three months. Both
        /// bounds are dates at midnight: run on 31 May, the range is 28 Feb (AddMonths clamps the
        /// day) to 31 May.
        /// </summary>
        private void ActualizarReporte()
        {
            DNet.Tools.Database udb = new DNet.Tools.Database();

            DetalleClienteDataSet ds = new DetalleClienteDataSet();
            DetalleClienteTableAdapter dc = new DetalleClienteTableAdapter();
            // With constraints off, the adapter loads the returned rows even when they break the
            // typed set's keys or null rules.
            ds.EnforceConstraints = false;
            // The adapter gets a new connection built from the shared connection string.
            dc.Connection = new SqlConnection(DNet.Tools.Database.GetConnectionString);
            dc.Fill(ds.DetalleCliente, DateTime.Today.Date.AddMonths(-3), DateTime.Today.Date, venta.ClienteID);
            // The binding source feeds the report data source named
            // DetalleClienteDataSet_DetalleCliente in the designer, so refreshing the viewer shows
            // the new rows.
            detalleClienteBindingSource.DataSource = ds.DetalleCliente;
            reportViewer1.RefreshReport();
        }

        /// <summary>
        /// Rebuilds the promotion combo from venta.Promociones. If an auto-applicable promotion
        /// exists, all current promotions are listed and the first auto-applicable one is
        /// preselected. Otherwise the current promotions are listed if there are any. With none,
        /// the combo and the apply button are disabled.
        /// </summary>
        private void ActualizarComboPromociones()
        {
            uxComboPromocion.DataSource = null;
            uxComboPromocion.DisplayMember = "Nombre";
            uxComboPromocion.ValueMember = "pkPromocion";
            if (venta.Promociones.ExisteAutoAplicable)
            {
                uxComboPromocion.DataSource = venta.Promociones.Vigentes;
                // When several promotions apply on their own, only row 0 of VigenteAutoAplicable
                // is preselected.
                uxComboPromocion.SelectedValue = venta.Promociones.VigenteAutoAplicable[0]["pkPromocion"];
                uxComboPromocion.Enabled = uxAplicarPromocion.Enabled = true;
            }
            else
            {
                if (venta.Promociones.Vigentes != null && venta.Promociones.Vigentes.Count > 0)
                {

                    uxComboPromocion.DataSource = venta.Promociones.Vigentes;
                    uxComboPromocion.Enabled = uxAplicarPromocion.Enabled = true;
                }
                else
                {

                    uxComboPromocion.DataSource = null;
                    uxComboPromocion.Enabled = uxAplicarPromocion.Enabled = false;
                }
            }
        }

        private void uxButtonAgregarServicio_Click(object sender, EventArgs e)
        {
            // A category is required before any service can be added.
            if (venta.Categoria == null) {
                Misc.MessageError(Localization.Get("errorVentaCategoria"));
                return;
            }
            if (this.uxListBoxServicios.SelectedIndex >= 0)
            {
                // Passes the selected service and the washer. The washer is null when the '<No
                // importa>' row, whose value is DBNull, is selected.
                venta.AgregarServicio(
                    Database.NotNullInt(uxListBoxServicios.SelectedValue),
                    this.uxLavadorComboBox.SelectedValue != DBNull.Value ? (int?)this.uxLavadorComboBox.SelectedValue : null);
                // Both the total and the subtotal boxes show SubtotalEfectivo. The spa-pesos
                // subtotal and the three discount boxes show the amounts computed by venta.
                uxTxtTotal.Text = Format.Currency(venta.SubtotalEfectivo);
                uxTextSubtotal.Text = Format.Currency(venta.SubtotalEfectivo);
                uxTextBoxSubTotalSpaPesos.Text = Format.Currency(venta.SubtotalSpapesos);
                uxTextBoxDescuentoPromocion.Text = Format.Currency(venta.DescuentoPromocion);
                uxTextBoxDescuentoEspecial.Text = Format.Currency(venta.DescuentoEspecial);
                uxTextBoxDescuentoMembresia.Text = Format.Currency(venta.DescuentoMembresia);
                uxDataGridViewServiciosCategoria.DataSource = venta.Detalle;
                // The promotion list is rebuilt from the sale after each added service.
                ActualizarComboPromociones();
            }
            else
            {
                Misc.MessageWarn(Localization.Get("errorVentaServicio"));
            }
        }

        private void uxComboBoxDepartamento_SelectedValueChanged(object sender, EventArgs e)
        {
            // Each department change is written to venta.Departamento before the service list
            // reloads.
            venta.Departamento = DNet.Tools.Database.NotNullInt(uxComboBoxDepartamento.SelectedValue);
            UpdateServicios();
        }

        private void uxComboBoxCategoria_SelectedValueChanged(object sender, EventArgs e)
        {
            // The placeholder row's DBNull key means the sale has no category.
            if (uxComboBoxCategoria.SelectedValue == DBNull.Value)
                venta.Categoria = null;
            else
                venta.Categoria = DNet.Tools.Database.NotNullInt(uxComboBoxCategoria.SelectedValue);
            UpdateServicios();
        }

        /// <summary>
        /// Lists the non-special services of the selected department. It needs a category with a
        /// positive key and a selected department; otherwise the list is emptied.
        /// </summary>
        private void UpdateServicios()
        {
            if (DNet.Tools.Database.NotNullInt(uxComboBoxCategoria.SelectedValue) > 0 && uxComboBoxDepartamento.SelectedValue != null)
            {
                DataView dv = db.GetView("select * from departamento where pkDepartamento = " + uxComboBoxDepartamento.SelectedValue);
                // A department flagged SinCategoria lists its services without filtering by
                // category. Any other department lists only the services linked to the selected
                // category.
                if ((bool)dv[0]["SinCategoria"])
                {
                    // Especial = 0 keeps the special service out of the list; it can only be added
                    // through uxServicioEspecialToolStripMenuItem_Click.
                    this.uxListBoxServicios.DataSource = this.db.GetView("SELECT  s.pkServicio,s.Nombre,s.Descripcion FROM ServicioCategoria sc \r\n                    INNER JOIN Servicio s on s.pkServicio = sc.fkServicio   \r\n                    WHERE fkDepartamento = " + uxComboBoxDepartamento.SelectedValue.ToString() + " AND Especial = 0 ORDER by s.nombre");
                    this.uxListBoxServicios.DisplayMember = "Nombre";
                }
                else
                {
                    this.uxListBoxServicios.DataSource = this.db.GetView("SELECT  s.pkServicio,s.Nombre,s.Descripcion FROM ServicioCategoria sc \r\n                    INNER JOIN Servicio s on s.pkServicio = sc.fkServicio  INNER JOIN Categoria c on c.pkCategoria = sc.fkCategoria \r\n                    WHERE fkDepartamento = " + uxComboBoxDepartamento.SelectedValue.ToString() + " AND fkCategoria = " + uxComboBoxCategoria.SelectedValue.ToString() + " AND Especial = 0 ORDER by s.nombre");
                    this.uxListBoxServicios.DisplayMember = "Nombre";
                }
            }
            else
            {
                uxListBoxServicios.DataSource = null;
            }
        }

        /// <summary>
        /// Closes the sale in this order: payment dialog when cash is owed, CerrarVenta, ticket
        /// printing with reprints, an optional invoice, mail, and finally clearing and locking the
        /// screen.
        /// </summary>
        private void uxButtonTerminar_Click(object sender, EventArgs e)
        {
            if (venta.Detalle == null || venta.Detalle.Count <= 0)
            {
                Misc.MessageWarn(Localization.Get("errorVentaNoHayNadaQueVender"));
                return;
            }
            // A cash subtotal of zero skips the payment and change dialog. Cancel in that dialog
            // stops before anything is closed.
            if (venta.SubtotalEfectivo > 0)
            {
                uxFormCajaCambio c = new uxFormCajaCambio(venta);
                if (c.ShowDialog() == DialogResult.Cancel)
                {
                    return;
                }
            }
            try
            {
                DialogResult result = DialogResult.No;
                //Aqui asigna el nombre de la categoria a la venta para poder imprimirlo en el ticket
                venta.CatNombre = uxComboBoxCategoria.Text;
                // CerrarVenta runs before printing and invoicing. Any later failure other than an
                // ApplicationException from CrearFactura goes to the outer catch, which skips
                // LimpiarVenta and leaves the panels enabled.
                venta.CerrarVenta();
                venta.ImprimirDatosFiscales = Settings.Default.ImprimirDatosFiscales;
                Config conf = new Config();
                int usuarioID = 0;
                // Tickets print only when a printer name is configured.
                if (Settings.Default.Impresora != string.Empty)
                {
                    venta.Imprimir(false, 0);
                    // After each print the user is asked whether the ticket came out. Yes ends the
                    // loop; No reprints with Imprimir(true, usuarioID), where usuarioID is the
                    // logged-in user's key unless a supervisor had to authorize.
                    while (result == DialogResult.No)
                    {
                        result = MessageBox.Show(this,
                            Localization.Get("confirmacionTicket"), Localization.Get("reimpresionTicket"),
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                        if (result == DialogResult.Yes)
                        {
                            break;
                        }
                        else
                        {
                            usuarioID = DNet.Tools.Database.NotNullInt(db.GetOne("select pkUsuario from usuario where usuario = '" + TextoSql(Thread.CurrentPrincipal.Identity.Name) + "'"));
                            // Non-supervisors need a supervisor login only when
                            // ReimpresionRequiereAutorizacion is on. A low role, or a cancelled
                            // login, goes back to the question without reprinting.
                            if (!Thread.CurrentPrincipal.IsInRole(Seguridad.Roles.Supervisor.ToString()) && Settings.Default.ReimpresionRequiereAutorizacion)
                            {
                                uxFormRegistro registro = new uxFormRegistro(uxFormRegistro.RegistroEnum.Autorizacion);
                                if (registro.ShowDialog() == DialogResult.OK)
                                {
                                    // Roles are compared by their enum numbers, so any role at or
                                    // above Supervisor counts.
                                    if ((int)registro.Rol >= (int)Seguridad.Roles.Supervisor)
                                    {
                                        usuarioID = registro.UsuarioID;
                                    }
                                    else
                                    {
                                        Misc.MessageError(Localization.Get("noTieneAutorizacion"));
                                        continue;
                                    }
                                }
                                else
                                {
                                    continue;
                                }
                            }
                            venta.Imprimir(true, usuarioID);
                        }

                    }
                }
                // An invoice is created only when CFDI is on, the sale has no point payments, and
                // the client can be invoiced. An ApplicationException from CrearFactura is logged
                // and shown, and the sale is still mailed and cleared.
                if (Settings.Default.CFDI)
                {
                    if (!venta.TienePagosPuntos() && venta.ClientePuedeFacturar(true))
                    {
                        try
                        {
                            venta.CrearFactura();
                            ((FormMain)this.Parent.Parent).MandarMensajeStatus("Factura emitida");

                        }
                        catch (ApplicationException exa)
                        {
                            DNet.Tools.TraceLog.Write(exa.Message + " " + exa.StackTrace);
                            Misc.MessageError(exa.Message);
                        }
                    }
                }
                venta.EnviarCorreo();
                // LimpiarVenta resets the shared sale after mailing. The panels are then locked
                // and the start button re-enabled for the next vehicle.
                venta.LimpiarVenta();
                uxSplitContainer.Enabled = false;
                uxButtonIniciar.Enabled = true;
                reportViewer1.Enabled = false;
                uxButtonObservaciones.Visible = false;
                uxTextBoxObservaciones.Visible = uxButtonGuardar.Visible = false;
            }
            catch (Exception ex)
            {
                // Any other failure is logged with its stack trace and shown as a warning. The
                // sale panels stay enabled.
                DNet.Tools.TraceLog.Write(ex.Message + " " + ex.StackTrace);
                Misc.MessageWarn(ex.Message);
            }


        }



        /// <summary>
        /// Applies the selected promotion and refreshes all totals in either case. AplicoPromocion
        /// tells whether it took effect, and if it did not, a warning is shown.
        /// </summary>
        private void uxAplicarPromocion_Click(object sender, EventArgs e)
        {
            venta.AplicarPromocion(DNet.Tools.Database.NotNullInt(uxComboPromocion.SelectedValue));
            uxTxtTotal.Text = Format.Currency(venta.SubtotalEfectivo);
            uxTextSubtotal.Text = Format.Currency(venta.SubtotalEfectivo);
            uxTextBoxSubTotalSpaPesos.Text = Format.Currency(venta.SubtotalSpapesos);
            uxDataGridViewServiciosCategoria.DataSource = venta.Detalle;
            uxTextBoxDescuentoPromocion.Text = Format.Currency(venta.DescuentoPromocion);
            uxTextBoxDescuentoEspecial.Text = Format.Currency(venta.DescuentoEspecial);
            uxTextBoxDescuentoMembresia.Text = Format.Currency(venta.DescuentoMembresia);
            if (!venta.Promociones.AplicoPromocion)
            {
                Misc.MessageWarn(Localization.Get("promocionNoAplica"));
            }
        }


        private void uxTextBoxMatricula_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in the plate box starts the sale just like the start button.
            if (e.KeyChar == Convert.ToChar(Keys.Enter))
            {
                this.uxButtonIr_Click(null, new System.EventArgs());
            }
        }

        /// <summary>
        /// Removes the selected detail line by its pkVentaDetalle, then refreshes the subtotals,
        /// the discount boxes and the promotion list.
        /// </summary>
        private void uxBorrarServicioToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (uxDataGridViewServiciosCategoria.SelectedRows.Count > 0)
            {
                venta.BorrarServicio((int)uxDataGridViewServiciosCategoria.SelectedRows[0].Cells["pkVentaDetalle"].Value);
                uxTxtTotal.Text = Format.Currency(venta.SubtotalEfectivo);
                uxTextSubtotal.Text = Format.Currency(venta.SubtotalEfectivo);
                uxTextBoxSubTotalSpaPesos.Text = Format.Currency(venta.SubtotalSpapesos);
                uxTextBoxDescuentoPromocion.Text = Format.Currency(venta.DescuentoPromocion);
                uxTextBoxDescuentoEspecial.Text = Format.Currency(venta.DescuentoEspecial);
                uxTextBoxDescuentoMembresia.Text = Format.Currency(venta.DescuentoMembresia);
                uxDataGridViewServiciosCategoria.DataSource = venta.Detalle;
                ActualizarComboPromociones();
            }
        }

        private void uxButtonCancelar_Click(object sender, EventArgs e)
        {
            MessageBoxButtons buttons = MessageBoxButtons.YesNo;

            // The confirmation defaults to No. After Yes, an InputBox asks for the reason, and
            // cancelling it aborts the cancellation.
            DialogResult result = MessageBox.Show(this,
                    Localization.Get("confirmacionCancelarVenta"), Localization.Get("confirmacion"),
                    buttons, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

            if (result == DialogResult.Yes)
            {
                string resultText = "";
                InputBox i = new InputBox(Localization.Get("CancelacionTituloVenta"), Localization.Get("CancelacionTextoVenta"), "", false);
                if (i.ShowDialog() == DialogResult.OK)
                {
                    resultText = i.ResultText;
                }
                else
                {
                    return;
                }

                // CancelarVenta receives the typed reason. The panels then lock until a new sale
                // is started.
                venta.CancelarVenta(resultText);
                uxSplitContainer.Enabled = false;
                uxButtonIniciar.Enabled = true;
                uxButtonObservaciones.Visible = uxTextBoxObservaciones.Visible = uxButtonGuardar.Visible = false;
            }
        }

        /// <summary>
        /// Shows the description of the selected service, read from the bound DataView by list
        /// index. Nothing happens when the list is unbound or nothing is selected.
        /// </summary>
        private void uxListBoxServicios_SelectedValueChanged(object sender, EventArgs e)
        {
            if (uxListBoxServicios.DataSource != null && uxListBoxServicios.SelectedIndex >= 0)
            {
                uxTextBoxDescripcion.Text = Database.NotNull(((DataView)uxListBoxServicios.DataSource)[uxListBoxServicios.SelectedIndex]["Descripcion"]);
            }
        }
        #region caja

        private void uxButtonAbrirCaja_Click(object sender, EventArgs e)
        {
            // Opening is allowed only from SinAbrir or Cerrada and requires supervisor rights.
            // validaPermisos returns 0 when access is denied.
            if (caja.Status == Caja.EnumStatus.SinAbrir || caja.Status == Caja.EnumStatus.Cerrada)
            {
                int usuarioID = validaPermisos();
                if (usuarioID != 0)
                {
                    AbrirCaja();
                    ActualizarEstatusCaja();
                }
            }
        }

        /// <summary>
        /// Collects the opening cash and, when ContarCarros is on, the car count, then opens the
        /// register and updates the buttons.
        /// </summary>
        private void AbrirCaja()
        {
            uxFormCajaMovimiento ufc = new uxFormCajaMovimiento();

            FormContarAutos fa = new FormContarAutos(caja.Status);
            DialogResult result;
            // The cash dialog repeats until it returns OK with cash above zero, or until it is
            // cancelled. For example, OK with 0 shows it again, OK with 500 goes on, and Cancel
            // returns without opening.
            do
            {
                result = ufc.ShowDialog();
                if (result == DialogResult.OK && ufc.Efectivo > 0)
                    break;
            }
            while (result != DialogResult.Cancel);

            if (result == DialogResult.Cancel)
                return;

            // With car counting on, the counter dialog is shown again until it returns OK.
            if (Settings.Default.ContarCarros)
            {
                do
                {
                    result = fa.ShowDialog();
                }
                while (result != DialogResult.OK);
            }

            try
            {
                // fa.Contador is passed even when the counter dialog was never shown because
                // counting is off.
                caja.AbrirCaja(ufc.Efectivo, fa.Contador);
                ActualizarEstatusCaja();
            }
            catch (Exception ex)
            {
                // An error while opening is shown, and the register status and buttons stay as
                // they were.
                Misc.MessageError(ex.Message);
            }
        }

        /// <summary>
        /// Maps the register status to the controls. Only an open register enables the X-cut,
        /// closing, and the sale entry panel; SinAbrir and Cerrada enable only opening. Any other
        /// status changes nothing.
        /// </summary>
        private void ActualizarEstatusCaja()
        {
            switch (caja.Status)
            {
                case Caja.EnumStatus.SinAbrir:
                    this.uxButtonAbrirCaja.Enabled = true;
                    this.uxButtonCierreX.Enabled = false;
                    this.uxButtonCerrarCaja.Enabled = false;
                    this.uxPanelArriba.Enabled = false;
                    break;
                case Caja.EnumStatus.Abierta:
                    this.uxButtonAbrirCaja.Enabled = false;
                    this.uxButtonCierreX.Enabled = true;
                    this.uxButtonCerrarCaja.Enabled = true;
                    this.uxPanelArriba.Enabled = true;
                    break;
                case Caja.EnumStatus.Cerrada:
                    this.uxButtonAbrirCaja.Enabled = true;
                    this.uxButtonCierreX.Enabled = false;
                    this.uxButtonCerrarCaja.Enabled = false;
                    this.uxPanelArriba.Enabled = false;
                    break;
            }
        }

        #endregion
        private void uxButtonCierreX_Click(object sender, EventArgs e)
        {
            // The X-cut shows the closing form without the car counter, so carrosContados becomes
            // 0.
            carrosContados = this.CerrarCaja(false);
        }

        private void uxButtonCerrarCaja_Click(object sender, EventArgs e)
        {
            // Closing requires supervisor rights, reads the register again so the check uses its
            // current status, and then asks for confirmation.
            int usuarioID = validaPermisos();
            if (usuarioID != 0)
            {
                caja = Caja.Actual();
                if (caja.Status == Caja.EnumStatus.Abierta)
                {
                    if (MessageBox.Show(this,
                            Localization.Get("confirmacionCierreDeCaja"), Localization.Get("cierredeCaja"),
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1)
                          == DialogResult.Yes)
                    {
                        if (Settings.Default.ContarCarros)
                        {
                            // This counter form is built with SinAbrir and read without being
                            // shown. Its Contador is used as the opening count. A second form for
                            // the current status is then shown to take the closing count.
                            FormContarAutos fa = new FormContarAutos(Caja.EnumStatus.SinAbrir);
                            Decimal carrosApertura = fa.Contador;
                            fa = new FormContarAutos(caja.Status);
                            fa.ShowDialog(this);

                            carrosContados = fa.Contador;
                            // The message shows the opening count, the closing count, and their
                            // difference. For example, 120 at opening and 165 now shows 45.
                            DialogResult resultado = MessageBox.Show(string.Format(Localization.Get("CarrosContadosText"),
                                carrosApertura, carrosContados, carrosContados - carrosApertura),
                                 Localization.Get("UltimoResultadoContadorCarrosTitulo"), MessageBoxButtons.YesNo);
                            if (resultado == DialogResult.Yes)
                            {
                                // The closing form gets both counts, and CerrarCaja runs before
                                // that form is shown. Answering No leaves the register open.
                                uxFormCajaCierre fc = new uxFormCajaCierre(carrosApertura, carrosContados);
                                caja.CerrarCaja(carrosContados);
                                fc.ShowDialog(this);
                                ((FormMain)this.MdiParent).Autentificar();
                                caja = Caja.Actual();
                                ActualizarEstatusCaja();
                            }
                        }
                        else
                        {
                            // Without car counting, the closing form is shown before
                            // CerrarCaja(0), the reverse of the counting path.
                            uxFormCajaCierre fc = new uxFormCajaCierre(0, 0);
                            fc.ShowDialog(this);
                            caja.CerrarCaja(0);
                            ((FormMain)this.MdiParent).Autentificar();
                            caja = Caja.Actual();
                            ActualizarEstatusCaja();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shows the closing form. Only when mostrarContador is true does it create the counter; it
        /// shows the counter and its last result only if ContarCarros is on, but returns its
        /// Contador either way. Otherwise it returns 0.
        /// </summary>
        private decimal CerrarCaja(bool mostrarContador)
        {
            uxFormCajaCierre fc = new uxFormCajaCierre();
            fc.ShowDialog(this);
            if (mostrarContador)
            {
                FormContarAutos fa = new FormContarAutos(caja.Status);
                if (Settings.Default.ContarCarros)
                {
                    fa.ShowDialog(this);
                    MessageBox.Show(string.Format(Localization.Get("UltimoResultadoContadorCarros"), fa.UltimoResultado),
                      Localization.Get("UltimoResultadoContadorCarrosTitulo"));
                }
                return fa.Contador;
            }
            else
                return 0;
        }

        /// <summary>
        /// Valida quien esta loguado y si es un usuario que puede autorizar una acción restrictiva,
        /// déjalo proceder regresando el ID, de lo contrario le pregunta si el supervisor de turno
        /// o gerente quiere autorizar.
        /// </summary>
        /// <returns>ID de usuario</returns>
        private int validaPermisos()
        {
            // The logged-in user's key is looked up in the usuario table by identity name, with
            // quotes escaped, and a supervisor gets it back unchanged.
            int UsuarioID = DNet.Tools.Database.NotNullInt(db.GetOne("select pkUsuario from usuario where usuario = '" + TextoSql(Thread.CurrentPrincipal.Identity.Name) + "'"));
            // The role check uses the enum name. Everyone else must pass a supervisor login; a low
            // role, or a cancelled login, returns 0, which every caller treats as denied.
            if (!Thread.CurrentPrincipal.IsInRole(Seguridad.Roles.Supervisor.ToString()))
            {
                //si esta logueado como pesos o todero entonces necesitas a un supervisor
                uxFormRegistro registro = new uxFormRegistro(uxFormRegistro.RegistroEnum.Autorizacion);
                if (registro.ShowDialog() == DialogResult.OK)
                {
                    if ((int)registro.Rol < (int)Seguridad.Roles.Supervisor)
                    {
                        //No tienes las suficientes facultades para esta operación
                        Misc.MessageError(Localization.Get("noAutorizacion"));
                        return 0;
                    }
                }
                else
                {
                    return 0;
                }
                // Callers receive the authorizing supervisor's ID instead of the logged-in user's.
                UsuarioID = registro.UsuarioID;
            }
            return UsuarioID;
        }

        /// <summary>
        /// Toggles special discounts on the sale. Turning them on needs authorization plus OK in
        /// FormCajaDescuentoServicios, which stores the authorizer on venta. Turning them off needs
        /// only authorization.
        /// </summary>
        private void uxButtonDescuentosEspeciales_Click(object sender, EventArgs e)
        {
            int UsuarioID = validaPermisos();
            if (UsuarioID != 0)
            {
                if (!uxButtonDescuentosEspeciales.Checked)
                {
                    FormCajaDescuentoServicios fa = new FormCajaDescuentoServicios();
                    if (fa.ShowDialog() == DialogResult.OK)
                    {
                        venta.UsuarioIDAutorizo = UsuarioID;
                    }
                    else
                    {
                        return;
                    }
                }
                // One chained assignment flips the button's Checked and copies the new state to
                // venta.HayDescuentosEspeciales and to the label's visibility.
                uxLabelDescuentosEspeciales.Visible = venta.HayDescuentosEspeciales = uxButtonDescuentosEspeciales.Checked = !uxButtonDescuentosEspeciales.Checked;
                // While special discounts are on, the per-line special price menu item is
                // disabled.
                uxPrecioEspecialToolStripMenuItem.Enabled = !venta.HayDescuentosEspeciales;
            }
        }

        /// <summary>
        /// Sets a special price on the selected detail line. It asks for the same supervisor
        /// authorization as validaPermisos, written inline, then for a reason, then for the price.
        /// </summary>
        private void uxPrecioEspecialToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (uxDataGridViewServiciosCategoria.SelectedRows.Count <= 0)
            {
                return;
            }
            int UsuarioID = DNet.Tools.Database.NotNullInt(db.GetOne("select pkUsuario from usuario where usuario = '" + TextoSql(Thread.CurrentPrincipal.Identity.Name) + "'"));
            uxFormRegistro registro;
            if (!Thread.CurrentPrincipal.IsInRole(Seguridad.Roles.Supervisor.ToString()))
            {
                //si esta logueado como pesos o todero entonces necesitas a un supervisor
                registro = new uxFormRegistro(uxFormRegistro.RegistroEnum.Autorizacion);
                if (registro.ShowDialog() == DialogResult.OK)
                {
                    if ((int)registro.Rol < (int)Seguridad.Roles.Supervisor)
                    {
                        //No tienes las suficientes facultades para esta operación
                        Misc.MessageError(Localization.Get("noAutorizacion"));
                        return;
                    }
                }
                else
                {
                    return;
                }
                UsuarioID = registro.UsuarioID;
            }

            string resultText = "";
            InputBox i = new InputBox(Localization.Get("DescuentoTituloDetalle"), Localization.Get("DescuentoTextoDetalle"), "", false);
            if (i.ShowDialog() == DialogResult.OK)
            {
                resultText = i.ResultText;
            }
            else
            {
                return;
            }

            // The price box is pre-filled with the line's current special discount as currency,
            // because the designer column Especial binds DescuentoEspecial.
            InputBox i2 = new InputBox(Localization.Get("solicitaPrecioEspecial"), Localization.Get("IngresePrecioEspecial"),
                Format.Currency(uxDataGridViewServiciosCategoria.SelectedRows[0].Cells["Especial"].Value));
            // Asks again until the text passes the Cantidad validation. Cancel leaves without any
            // change to the sale.
            do
            {
                if (i2.ShowDialog() != DialogResult.OK)
                    return;
            }
            while (!Validation.IsValid(Validation.ValidTypeEnum.Cantidad, i2.ResultText));

            //escribio bien el precio especial
            venta.AplicarPrecioEspecial((int)uxDataGridViewServiciosCategoria.SelectedRows[0].Cells["pkVentaDetalle"].Value,
                Database.CleanMoney(i2.ResultText), UsuarioID, resultText);
            // After the special price, all totals and the detail grid are refreshed from venta.
            uxTxtTotal.Text = Format.Currency(venta.SubtotalEfectivo);
            uxTextSubtotal.Text = Format.Currency(venta.SubtotalEfectivo);
            uxTextBoxSubTotalSpaPesos.Text = Format.Currency(venta.SubtotalSpapesos);
            uxTextBoxDescuentoPromocion.Text = Format.Currency(venta.DescuentoPromocion);
            uxTextBoxDescuentoEspecial.Text = Format.Currency(venta.DescuentoEspecial);
            uxTextBoxDescuentoMembresia.Text = Format.Currency(venta.DescuentoMembresia);
            uxDataGridViewServiciosCategoria.DataSource = venta.Detalle;
        }

        /// <summary>
        /// Adds the special service at a price typed now. It needs a category on the sale, because
        /// the price is stored per category in ServicioCategoria.
        /// </summary>
        private void uxServicioEspecialToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (venta.Categoria == null)
            {
                Misc.MessageWarn(Localization.Get("errorCategoriaNoaplicaServicioEspecial"));
                return;
            }
            // Looks up the service flagged Especial = 1. A result of 0 stops here before asking
            // for authorization.
            int id_servicio = Database.NotNullInt(db.GetOne("select pkServicio from servicio where Especial = 1"));
            if (id_servicio == 0)
            {
                Misc.MessageStop(Localization.Get("errorNoHayDepartamentoEspecial"));
                return;
            }

            // Same authorization as validaPermisos. The resulting ID is passed to AgregarServicio
            // as the third argument.
            int UsuarioID = DNet.Tools.Database.NotNullInt(db.GetOne("select pkUsuario from usuario where usuario = '" + TextoSql(Thread.CurrentPrincipal.Identity.Name) + "'"));
            if (!Thread.CurrentPrincipal.IsInRole(Seguridad.Roles.Supervisor.ToString()))
            {
                //si esta logueado como pesos o todero entonces necesitas a un supervisor
                uxFormRegistro registro = new uxFormRegistro(uxFormRegistro.RegistroEnum.Autorizacion);
                if (registro.ShowDialog() == DialogResult.OK)
                {
                    if ((int)registro.Rol < (int)Seguridad.Roles.Supervisor)
                    {
                        //No tienes las suficientes facultades para esta operación
                        Misc.MessageError(Localization.Get("noAutorizacion"));
                        return;
                    }
                }
                else
                {
                    return;
                }
                UsuarioID = registro.UsuarioID;
            }
            DataTable dt;
            try
            {
                dt = db.GetTable("select * from ServicioCategoria where fkServicio = " + id_servicio + " AND fkCategoria = " + venta.Categoria);
            }
            catch (Exception exc)
            {
                //se supone q ya esta validado....
                Misc.MessageError(exc.Message);
                return;
            }
            DataRow dr;
            // An existing price row for this service and category is updated. Otherwise a new row
            // is built and added to the table only after a valid price is entered, since until
            // then it is detached.
            if (dt.Rows.Count > 0)
            { dr = dt.Rows[0]; }
            else
            {
                dr = dt.NewRow();
                dr["fkServicio"] = id_servicio;
                dr["fkCategoria"] = venta.Categoria;
            }
            InputBox i = new InputBox(Localization.Get("precioServicioEspecial"), Localization.Get("EscribaPrecioServicioEspecial"),
                string.Empty);
            do
            {
                if (i.ShowDialog() != DialogResult.OK)
                    return;
            }
            while (!Validation.IsValid(Validation.ValidTypeEnum.Cantidad, i.ResultText));

            // CleanMoney turns the typed amount into the value stored in Precio.
            dr["Precio"] = Database.CleanMoney(i.ResultText);
            if (dr.RowState == DataRowState.Detached)
                dt.Rows.Add(dr);
            try
            {
                // The price row is saved before the service is added, so it is in place when
                // AgregarServicio runs. A save error is shown, and nothing is added.
                db.UpdateTable(dt);
            }
            catch (Exception exc)
            {
                Misc.MessageError(exc.Message);
                //sin pena ni gloria
                return;
            }

            //c reviso muchas veces solo mandar a la funcion este id y tener
            //todo el resto como que ya esta en las propiedades de la venta..
            venta.AgregarServicio(id_servicio,
                this.uxLavadorComboBox.SelectedValue != DBNull.Value ? (int?)this.uxLavadorComboBox.SelectedValue : null,
                UsuarioID);
            // Refreshes all totals, the detail grid, and the promotions, as after an ordinary
            // added service.
            uxTxtTotal.Text = Format.Currency(venta.SubtotalEfectivo);
            uxTextSubtotal.Text = Format.Currency(venta.SubtotalEfectivo);
            uxTextBoxSubTotalSpaPesos.Text = Format.Currency(venta.SubtotalSpapesos);
            uxTextBoxDescuentoPromocion.Text = Format.Currency(venta.DescuentoPromocion);
            uxTextBoxDescuentoEspecial.Text = Format.Currency(venta.DescuentoEspecial);
            uxTextBoxDescuentoMembresia.Text = Format.Currency(venta.DescuentoMembresia);
            uxDataGridViewServiciosCategoria.DataSource = venta.Detalle;
            ActualizarComboPromociones();

        }

        private void uxButtonVentasDia_Click(object sender, EventArgs e)
        {
            uxFormCajaVentasDia fv = new uxFormCajaVentasDia();
            fv.ShowDialog();
        }

        /// <summary>
        /// Opens the link in the default browser; a failure is logged and shown with a stop
        /// message.
        /// </summary>
        private void uxLinkLabelDemo_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("http://www.elbedex.com");

            }
            catch (Exception exc)
            {
                DNet.Tools.TraceLog.Write(exc.Message);
                Misc.MessageStop(Localization.Get("NoPuedoAbrirBrowser"));
            }
        }

        private void uxFormVentas_Load(object sender, EventArgs e)
        {
            // The report is refreshed on load, before any sale has filled its binding source.
            this.reportViewer1.RefreshReport();

        }

        /// <summary>
        /// Loads the client's notes from the cliente table into an editable box, and swaps the
        /// notes button for the save button.
        /// </summary>
        private void uxButtonObservaciones_Click(object sender, EventArgs e)
        {

            int ClienteId = venta.ClienteID;
            string statusRevision = String.Empty;

            uxTextBoxObservaciones.Text = Database.NotNull(db.GetOne("select notas from cliente where pkCliente=" + ClienteId));
            uxTextBoxObservaciones.Visible =true;
            uxButtonGuardar.Visible = true;
            uxButtonObservaciones.Visible = false;
        }

        private void uxButtonGuardar_Click(object sender, EventArgs e)
        {

            GuardarNota();

        }
        /// <summary>
        /// Saves the trimmed notes through venta, swaps the buttons back, and reads the client info
        /// again.
        /// </summary>
        private void GuardarNota()
        {
            string nota = uxTextBoxObservaciones.Text.Trim();

            venta.ActualizaNotasCliente(nota);

            uxTextBoxObservaciones.Visible = false;
            uxButtonGuardar.Visible = false;
            uxButtonObservaciones.Visible=true;

            int cliente = venta.ClienteID;
            uxTxtInfoCliente.Text = venta.InformacionCliente();
        }
        private void uxTextBoxObservaciones_KeyUp(object sender, KeyEventArgs e)
        {
            // Pressing Return in the notes box saves them, just like the save button.
            if (e.KeyCode == Keys.Return)
            {
                GuardarNota();
            }
        }

        private void uxTextBoxObservaciones_TextChanged(object sender, EventArgs e)
        {

        }

        private void uxPanelDetalleVenta_Paint(object sender, PaintEventArgs e)
        {

        }

        private void label5_Click(object sender, EventArgs e)
        {

        }

        private void label3_Click(object sender, EventArgs e)
        {

        }

        private void uxMarcaComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void uxColorComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
    }
}

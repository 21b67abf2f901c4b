/*
 * Lists today's sales in a grid and lets the cashier cancel a sale, reprint its ticket, issue its
 * invoice, or open the daily sales report. ActualizarVentas loads the grid at construction and
 * again after each cancellation. Cancelling goes through an authorization check, marks the sale
 * Cancelado, and then calls DevolverInventario and DevolverMonedero to undo its stock, cash, spa
 * pesos and wallet effects. The context menu's Opening handler switches the invoice item on or off
 * from the selected row's status before the click handlers run. Every action reads pkVenta and
 * fkStatus from the first selected row, and the grid allows only one.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Threading;

using CarWash.Reportes.VentaDiariaTableAdapters;
using CarWash.Reportes;

using DNet.Tools;
using DNet.WinForms;
using CarWash.Entidades;


namespace CarWash{
    public partial class uxFormCajaVentasDia : Form{

        /// <summary>
        /// Shared by the cancel, reprint and DevolverMonedero paths; DevolverInventario opens its
        /// own Database instead.
        /// </summary>
        Database db = new Database();

        public uxFormCajaVentasDia(){

            InitializeComponent();
            // Only the designer's columns appear; each one binds through its DataPropertyName, so
            // the column names must match the VentaDiariaSinPagos fields.
            uxDataGridViewVentas.AutoGenerateColumns = false;
            ActualizarVentas();
        }

        private void ActualizarVentas()
        {
            CurrencyManager cm = null;


            try{

                // Si ya estaba asignado hay q guardarse el registro donde estaba
                if (uxDataGridViewVentas.DataSource != null)
                {
                    // The CurrencyManager is captured before the grid is unbound so that its
                    // Position can be used to reselect a row after the reload.
                    cm = (CurrencyManager)BindingContext[uxDataGridViewVentas.DataSource, uxDataGridViewVentas.DataMember];
                }



                // Volver a llenar el dataset
                uxDataGridViewVentas.DataSource = null;

                VentaDiariaSinPagosTableAdapter taVentasDiaria = new VentaDiariaSinPagosTableAdapter();
                CarWash.Reportes.VentaDiaria ds = new CarWash.Reportes.VentaDiaria();
                // Lets Fill load rows even when they break the typed dataset's constraints,
                // instead of throwing.
                ds.EnforceConstraints = false;
                
                // The adapter's design-time connection is replaced with the connection string
                // Database uses at runtime.
                taVentasDiaria.Connection = new System.Data.SqlClient.SqlConnection(Database.GetConnectionString);
                // Loads only the sales dated today, since DateTime.Today has no time part.
                taVentasDiaria.Fill(ds.VentaDiariaSinPagos, DateTime.Today.Date, -1);
                uxDataGridViewVentas.DataSource = ds.VentaDiariaSinPagos;


                // Restaurar el registro que tenia seleccionado
                if (cm != null)
                {
                    // Reselects the row at the saved index in the freshly bound rows.
                    uxDataGridViewVentas.Rows[cm.Position].Selected = true;
                }

            }
            catch (Exception ex){
                // Any load failure is shown to the user and the grid stays unbound.
                Misc.MessageError(ex.Message);
            }
        }

        private void DevolverInventario(int pkVenta){

            Database db = new Database();

            // Adds up, for each product, the quantity that this sale's services consume, joining
            // detail lines to servicioProducto by the sale's category and each line's service.
            DataView dv = db.GetView("select sp.fkProducto,sum(sp.CantidadConsumo) as CantidadConsumoTotal from ventadetalle vd " +
                "inner join venta v on v.pkVenta = vd.fkVenta "+
                "inner join servicioProducto sp on sp.fkCategoria = v.fkCategoria AND sp.fkServicio = vd.fkServicio " +
                "where fkventa = " + pkVenta.ToString() + "group by sp.fkProducto ");


            List<string> list = new List<string>();

            // Seeding the list with "0" keeps the IN clause non-empty when the sale consumes no
            // products.
            list.Add("0");
            foreach (DataRowView row in dv)
            {
                list.Add(Database.NotNull(row["fkProducto"]));
            }


            DataTable dtProductos = db.GetTable("select * from producto where pkProducto in (" + string.Join(",", list.ToArray()) + ")");

            // Agregar la cantidad que se le devuelve al inventario
            foreach (DataRowView row in dv){

                foreach (DataRow rowProducto in dtProductos.Rows)
                {
                 
                    // Each product row gets back the total its sale consumed; for example, 2 units
                    // summed for product 7 turn a CantidadConsumo of 10 into 12.
                    if ((int)rowProducto["pkProducto"] == (int)row["fkProducto"]){
                        rowProducto["CantidadConsumo"] = Convert.ToDouble(rowProducto["CantidadConsumo"]) + Convert.ToDouble(row["CantidadConsumoTotal"]);
                    }
              }

            }

            try
            {

                // Saves every changed product row in one call; any error goes back to the cancel
                // handler's catch.
                db.UpdateTable(dtProductos);

            }
            catch (Exception ex)
            {
                throw (ex);
            }


        }


        /// <summary>
        /// Cancels the selected sale and then reverses its stock, cash, spa pesos and wallet
        /// points, with each reversal saved as its own step.
        /// </summary>
        private void uxCancelarVentaToolStripMenuItem_Click(object sender, EventArgs e) {

            if (uxDataGridViewVentas.SelectedRows.Count > 0){


                int pkVenta = (int)uxDataGridViewVentas.SelectedRows[0].Cells["pkVenta"].Value;
                Venta.Status EstatusVenta = (Venta.Status)uxDataGridViewVentas.SelectedRows[0].Cells["fkStatus"].Value;

                // Only Cobrado or Facturado sales can be cancelled; any other status only shows a
                // message.
                switch (EstatusVenta){

                    case Venta.Status.Cobrado:
                    case Venta.Status.Facturado:


                        // Si es supervisor le toma el nombre como si hubiera estado validado por que ya esta en sesion, si es maestro, pide confirmacion
                        int usuarioAutoriza = Database.NotNullInt(db.GetOne("select pkUsuario from usuario where usuario = '" + Thread.CurrentPrincipal.Identity.Name.Replace("'", "''") + "'"));
                        // A supervisor counts as the authorizer; anyone else must log in through
                        // the authorization dialog, and closing it aborts the cancel.
                        if (!Thread.CurrentPrincipal.IsInRole(Seguridad.Roles.Supervisor.ToString())){

                            uxFormRegistro registro = new uxFormRegistro(uxFormRegistro.RegistroEnum.Autorizacion);
                            if (registro.ShowDialog() == DialogResult.OK){

                                // Roles are compared by their enum order, so any role ranked below
                                // Camarista is refused.
                                if (registro.Rol < Seguridad.Roles.Camarista){

                                    Misc.MessageError(Localization.Get("noTieneAutorizacion"));
                                    return;
                                }
                                else{

                                    usuarioAutoriza = registro.UsuarioID;
                                }


                            }
                            else{
                                return;
                            }


                        }


                        try{


                            // Los ajustes habia q hacerlos dentro de metodos hechos con datarows, porq la venta q vamos a insertar tiene restricciones y datos q debo llenar en la bdd que no pueden ser nulos en el dataset

                            DataTable dt = db.GetTable("select * from venta where pkVenta = " + pkVenta);

                            // If the sale row is missing, the index error is caught below and
                            // nothing is changed.
                            DataRow rowVenta = dt.Rows[0];
                            rowVenta["fkStatus"] = Venta.Status.Cancelado;
                            rowVenta["fkUsuarioCancelo"] = usuarioAutoriza;  // fk al acceso que se uso para cancelar

                            string JustificacionCancelacion = "";
                            InputBox inputBoxCancelacion = new InputBox(Localization.Get("CancelacionTituloVenta"), Localization.Get("CancelacionTextoVenta"), "");
                            // Dismissing the justification box does not stop the cancel; the sale
                            // is saved without a JustificacionCancelacion.
                            if (inputBoxCancelacion.ShowDialog() == DialogResult.OK){
                                JustificacionCancelacion = inputBoxCancelacion.ResultText;
                                rowVenta["JustificacionCancelacion"] = JustificacionCancelacion;
                            }


                            // Stock is saved before the sale row, so a failure here leaves the
                            // sale uncancelled; a failure in a later step keeps the earlier saves.
                            DevolverInventario(pkVenta);
                            db.UpdateTable(dt);



                            // Devolver al cliente spa, dinero o puntos
                            int fkCliente = (int)rowVenta["fkCliente"];
                            decimal totalVenta = Database.NotNullDec(rowVenta["Total"]);
                            decimal subtotalEfectivo = Database.NotNullDec(rowVenta["SubtotalEfectivo"]);
                            decimal subtotalSpaPesos = Database.NotNullDec(rowVenta["SubtotalSpapesos"]);





                            // Si tiene pago en efectivo, regresar ese dinero a caja
                            if (subtotalEfectivo > 0){

                                // Registrar el egreso de caja, ademas regresar el efectivo a la caja que estaba abierta, obtener la ultima caja abierta y hacer el movimiento
                                Caja ultimaCaja = Caja.Actual();
                                // The cash part goes back out of the currently open box as a
                                // negative Egreso; a SubtotalEfectivo of 150 is recorded as -150.
                                ultimaCaja.RegistrarMovimiento(subtotalEfectivo * -1, pkVenta, CarWash.Properties.Settings.Default.TipoPagoEfectivo, Caja.TipoMovimiento.Egreso);


                            }

                            // Sumar monedero, regresarle al cliente los puntos de spa si los uso en el lavado, Sumar el dinero gastado al monedero
                            if (subtotalSpaPesos > 0){//Sumar


                                DataTable dtCliente = db.GetTable("select * from cliente where pkCliente = " + fkCliente);
                                // Spa pesos used in the sale are added back to the client's
                                // balance; 40 used on a balance of 10 leaves 50.
                                dtCliente.Rows[0]["SpaPesos"] = subtotalSpaPesos + Database.NotNullDec(dtCliente.Rows[0]["SpaPesos"]);
                                db.UpdateTable(dtCliente);

                            }

                            // Runs after the sale row is saved and reads the sale again by its
                            // key.
                            DevolverMonedero(pkVenta);


                            // Reloads the grid so the row now shows its cancelled status.
                            ActualizarVentas();



                        }
                        catch (Exception ex){

                            Misc.MessageError(ex.Message);

                        }


                        break;

                    default:
                        Misc.MessageError(Localization.Get("noPuedeCancelarVenta"));


                        break;


                }

            }

        }

        /// <summary>
        /// Reads the sale's client and total with a parameterized query and passes the total to the
        /// client's RemoverPuntosMonedero.
        /// </summary>
        private void DevolverMonedero(int pkVenta){



            Hashtable vs = new Hashtable();
            vs.Add("pkventa", pkVenta);
            DataRowView rowVenta = db.GetRowView("select * from venta where pkventa = @pkVenta", vs);

            int fkCliente = Database.NotNullInt(rowVenta["fkCliente"]);
            decimal total = Database.NotNullDec(rowVenta["total"]);

            Cliente CarWashCliente = new Cliente(fkCliente);
            CarWashCliente.RemoverPuntosMonedero(total);


        }

        private void uxButtonImprimir_Click(object sender, EventArgs e){

            // Opens the daily sales report as a modal dialog owned by this form.
            FormVentaDiaria form = new FormVentaDiaria();
            form.ShowDialog(this);

        }

        private void uxReimpresionTicketToolStripMenuItem_Click(object sender, EventArgs e){


            if (uxDataGridViewVentas.SelectedRows.Count > 0)
            {


                int pkVenta = (int)uxDataGridViewVentas.SelectedRows[0].Cells["pkVenta"].Value;
                Venta.Status EstatusVenta = (Venta.Status)uxDataGridViewVentas.SelectedRows[0].Cells["fkStatus"].Value;

                // A reprint is allowed only for sales in Cobrado status.
                if (EstatusVenta != Venta.Status.Cobrado){
                    Misc.MessageError("No se puede reimprimir a menos que la venta este en estatus Cobrado");
                    return;
                }



                // Stays 0 when nobody had to authorize, that is, for supervisors or when the
                // ReimpresionRequiereAutorizacion setting is off.
                int usuarioAutoriza = 0;
                int usuarioActual = Database.NotNullInt(db.GetOne("select pkUsuario from usuario where usuario = '" + Thread.CurrentPrincipal.Identity.Name.Replace("'", "''") + "'"));
                if (!Thread.CurrentPrincipal.IsInRole(Seguridad.Roles.Supervisor.ToString()) && CarWash.Properties.Settings.Default.ReimpresionRequiereAutorizacion){

                    
                    uxFormRegistro registro = new uxFormRegistro(uxFormRegistro.RegistroEnum.Autorizacion);
                    if (registro.ShowDialog() == DialogResult.OK){

                        if (registro.Rol < Seguridad.Roles.Camarista){

                            Misc.MessageError(Localization.Get("noTieneAutorizacion"));
                            return;

                        }
                     }
                    else{

                            return;

                    }
                    

                    // Reached only after the dialog returned OK with a role at or above Camarista.
                    usuarioAutoriza = registro.UsuarioID;

                }


                Venta CarWashVenta = new Venta(pkVenta);
                // The true argument together with the authorizer id is handed to Venta.Imprimir
                // for the reprint.
                CarWashVenta.Imprimir(true, usuarioAutoriza);


            }







        }

        private void uxContextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e){

            if (uxDataGridViewVentas.SelectedRows.Count > 0){


                int pkVenta = (int)uxDataGridViewVentas.SelectedRows[0].Cells["pkVenta"].Value;
                Venta.Status EstatusVenta = (Venta.Status)uxDataGridViewVentas.SelectedRows[0].Cells["fkStatus"].Value;

                // Invoicing is switched off for sales already invoiced or cancelled; with no row
                // selected, the item keeps its previous state.
                if (EstatusVenta == Venta.Status.Facturado || EstatusVenta == Venta.Status.Cancelado){
                    mandarFacturaToolStripMenuItem.Enabled = false;
                    return;
                }
                else{
                    mandarFacturaToolStripMenuItem.Enabled = true;
                }
            }
            
        }

        private void mandarFacturaToolStripMenuItem_Click(object sender, EventArgs e){

            if (uxDataGridViewVentas.SelectedRows.Count > 0){


                int pkVenta = (int)uxDataGridViewVentas.SelectedRows[0].Cells["pkVenta"].Value;

                Venta ventaSeleccionada = new Venta(pkVenta);

                // A sale that has point payments is skipped without any message.
                if (ventaSeleccionada.TienePagosPuntos()){
                    return;
                }

                // ClientePuedeFacturar is called with false and decides whether the invoice is
                // created.
                if (ventaSeleccionada.ClientePuedeFacturar(false)){
                    // Crear la factura
                    try{
                        ventaSeleccionada.CrearFactura();
                        // Reloads the grid so the row now shows its invoiced status.
                        ActualizarVentas();
                    }
                    catch (ApplicationException ex){
                        // Only ApplicationException is caught here: its message and stack trace
                        // are logged and the message is shown, while any other exception type goes
                        // up to the caller.
                        TraceLog.Write(ex.Message + " " + ex.StackTrace);
                        Misc.MessageError(ex.Message);
                    }
                }
            }
        }
    }
}

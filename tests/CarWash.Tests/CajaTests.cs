/*
 * These xUnit tests drive the car wash's cash register and daily-sales screens end to end against
 * the database. Customers, cars and priced services are seeded with raw SQL under random names, so
 * repeated runs never collide. Sales go through Venta as the point of sale makes them. Modal
 * dialogs are answered by the handler functions given to Dialogos, and its Vistos list records
 * what was shown. The register state and Settings.Default are shared by every test, so each test
 * first logs in, brings the register to the state it needs, and restores any settings it saved in
 * a finally block.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CarWash.Properties;
using DNet.Tools;
using Microsoft.Reporting.WinForms;
using Xunit;

namespace CarWash.Tests
{
    public class CajaTests
    {
        /// <summary>
        /// Runs one SQL batch and returns its single result as text; the arguments after the query
        /// are alternating parameter names and values.
        /// </summary>
        static string Sql(string sql, params object[] pares)
        {
            Hashtable p = new Hashtable();
            // An odd number of arguments throws IndexOutOfRangeException on the missing value. A
            // repeated name makes Hashtable.Add throw ArgumentException.
            for (int i = 0; i < pares.Length; i += 2) p.Add(pares[i], pares[i + 1]);
            return new Database().GetOne(sql, p);
        }

        /// <summary>A customer with one car of category 1; returns the plate.</summary>
        static string NuevoCliente(string columnas = "")
        {
            // "CJ" plus six uppercase hex digits gives an eight-character plate that is unique per
            // call. It doubles as the customer's name, so each test finds its own rows by this
            // value.
            string placa = "CJ" + Guid.NewGuid().ToString("N").Substring(0, 6).ToUpper();
            // SCOPE_IDENTITY in the same batch returns the key just inserted. That key is the only
            // link from the customer to the new car.
            string pk = Sql("insert into Cliente (Nombre, Apellidos, EnviarCorreo, GenerarFactura) values (@n, 'Caja', 0, 0); select SCOPE_IDENTITY()", "n", placa);
            Sql("insert into Auto (fkCliente, Matricula, fkCategoria) values (@c, @m, 1)", "c", int.Parse(pk), "m", placa);
            // The text is spliced into the SET clause as it stands, so callers pass complete
            // assignments with quoted literals. An empty string skips the update.
            if (columnas != "") Sql("update Cliente set " + columnas + " where pkCliente = @c", "c", int.Parse(pk));
            return placa;
        }

        /// <summary>A service of department 1 priced for category 1.</summary>
        static int NuevoServicio(decimal precio)
        {
            // The service gets a random name under department 1, and its price exists only for
            // category 1, which is the category NuevoCliente gives the car.
            int s = int.Parse(Sql("insert into Servicio (fkDepartamento, Nombre, Especial) values (1, @n, 0); select SCOPE_IDENTITY()",
                "n", "Caja " + Guid.NewGuid().ToString("N").Substring(0, 6)));
            Sql("insert into ServicioCategoria (fkServicio, fkCategoria, Precio) values (@s, 1, @p)", "s", s, "p", precio);
            return s;
        }

        /// <summary>Sells the service for cash as uxFormVentas does; returns pkVenta.</summary>
        static int Vender(string placa, int servicio)
        {
            Venta venta = new Venta();
            venta.Matricula = placa;
            Assert.True(venta.ExisteCliente);
            venta.IniciarVenta();
            venta.Departamento = 1;
            venta.Categoria = 1;
            venta.AgregarServicio(servicio, null);
            // Paying exactly the cash subtotal leaves nothing due, so CerrarVenta can close the
            // sale.
            venta.RegistrarPago(new Pagos { pkTipoPago = Settings.Default.TipoPagoEfectivo, TipoPago = "Efectivo", Pago = venta.SubtotalEfectivo });
            venta.CerrarVenta();
            // Plates are unique per customer here, so the highest pkVenta for the plate is the
            // sale just closed.
            return int.Parse(Sql("select max(v.pkVenta) from Venta v inner join Auto a on a.pkAuto = v.fkAuto where a.Matricula = @m", "m", placa));
        }

        /// <summary>
        /// Brings the shared register to the requested state. Asking for Abierta opens it with 100.
        /// Asking for anything else only closes an open register. A register that is SinAbrir stays
        /// SinAbrir when Cerrada is requested.
        /// </summary>
        static void CajaEn(Caja.EnumStatus status)
        {
            Caja caja = Caja.Actual();
            if (caja.Status == status) return;
            if (status == Caja.EnumStatus.Abierta) caja.AbrirCaja(100, 0);
            else if (caja.Status == Caja.EnumStatus.Abierta) caja.CerrarCaja(0);
        }

        static int UltimoMovimiento(Caja.TipoMovimiento tipo)
        {
            // Sale-linked movements are excluded, so this returns the latest opening or closing
            // movement of the given type. It throws if none exists, because int.Parse fails on an
            // empty result.
            return int.Parse(Sql("select max(pkCajaMovimiento) from CajaMovimiento where TipoMovimiento = @t and fkVenta is null", "t", (int)tipo));
        }

        /// <summary>Everything the report stand-in shows: parameters and the cells of each data set.</summary>
        static string Reporte(Form f)
        {
            StringBuilder s = new StringBuilder();
            foreach (Control c in Programa.Campo<ReportViewer>(f, "reportViewer1").Controls)
            {
                // Each child control adds a "Name: Text" line, which is what assertions such as
                // "TotalApertura: 400" match.
                s.AppendLine(c.Name + ": " + c.Text);
                DataGridView g = c as DataGridView;
                if (g != null)
                    foreach (DataGridViewRow r in g.Rows)
                        s.AppendLine(string.Join("|", r.Cells.Cast<DataGridViewCell>().Select(x => Convert.ToString(x.Value))));
            }
            return s.ToString();
        }

        static int TrabajosImpresora()
        {
            // CUPS lpstat with -W all lists both finished and pending jobs on the PDF queue, one
            // per line. The count therefore grows with every print, even after the job completes.
            ProcessStartInfo info = new ProcessStartInfo("lpstat", "-W all -o PDF") { RedirectStandardOutput = true, UseShellExecute = false };
            using (Process p = Process.Start(info))
            {
                // Standard output is read to the end before WaitForExit, so a full pipe buffer
                // cannot block the child process.
                string salida = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                // Blank lines, including the trailing one after the last newline, are not counted.
                return salida.Split('\n').Count(l => l.Trim() != "");
            }
        }

        /// <summary>
        /// Returns a dialog handler that types the amount and confirms with OK.
        /// </summary>
        static Func<Form, DialogResult> Monto(string texto)
        {
            return f =>
            {
                Programa.Campo<TextBox>(f, "uxTextEfectivo").Text = texto;
                return DialogResult.OK;
            };
        }

        /// <summary>
        /// Types the text in the amount box and clicks Cancel with the mouse, as a user does; a
        /// dialog that the click did not close is closed with Abort.
        /// </summary>
        static Func<Form, DialogResult> CancelarCon(string texto)
        {
            return f =>
            {
                TextBox t = Programa.Campo<TextBox>(f, "uxTextEfectivo");
                t.Text = texto;
                t.Focus();
                Button b = Programa.Campo<Button>(f, "uxButtonCancel");
                // Control.WndProc is protected, so it is reached by reflection. Feeding it the raw
                // button messages makes the button handle a real mouse click, validation and focus
                // change included, unlike PerformClick.
                var wndProc = typeof(Control).GetMethod("WndProc", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                foreach (int msg in new[] { 0x201, 0x202 }) // WM_LBUTTONDOWN, WM_LBUTTONUP
                    wndProc.Invoke(b, new object[] { Message.Create(b.Handle, msg, (IntPtr)(msg == 0x201 ? 1 : 0), (IntPtr)0x50005) });
                // If the click itself set the form's result to Cancel, None leaves that result in
                // place. Otherwise Abort closes the dialog.
                return f.DialogResult == DialogResult.Cancel ? DialogResult.None : DialogResult.Abort;
            };
        }

        static Func<Form, DialogResult> Contador(decimal lectura)
        {
            return f =>
            {
                // NumericUpDown throws ArgumentOutOfRangeException for a value outside its Minimum
                // and Maximum, so the reading must fit the counter form's range.
                Programa.Campo<NumericUpDown>(f, "uxContador").Value = lectura;
                return DialogResult.OK;
            };
        }

        /// <summary>
        /// Saves settings as the settings forms do (the program reloads them before tickets and
        /// logins); gives back the old values for Guardar to restore.
        /// </summary>
        static object[] Guardar(params object[] pares)
        {
            // The clone keeps the setting names at the even indexes. Only the odd slots are
            // overwritten with old values. For example, Guardar("TipoCambio", 20m) returns
            // {"TipoCambio", oldRate}, and passing that array back restores the old rate.
            object[] antes = (object[])pares.Clone();
            for (int i = 0; i < pares.Length; i += 2)
            {
                // The Settings indexer throws for a name that is not a defined setting, so a
                // misspelt name fails before anything is saved.
                antes[i + 1] = Settings.Default[(string)pares[i]];
                Settings.Default[(string)pares[i]] = pares[i + 1];
            }
            // Saving matters because the program reloads settings from disk before tickets and
            // logins. Values set only in memory would be lost there.
            Settings.Default.Save();
            return antes;
        }

        static void Elegir(uxFormCajaVentasDia fv, int pkVenta)
        {
            DataGridView grid = Programa.Campo<DataGridView>(fv, "uxDataGridViewVentas");
            grid.ClearSelection();
            // The selection is cleared first, so exactly this sale is selected. Single throws if
            // the sale is missing from the list or listed twice.
            grid.Rows.Cast<DataGridViewRow>().Single(r => (int)r.Cells["pkVenta"].Value == pkVenta).Selected = true;
        }

        static decimal Dec(string sql, params object[] pares)
        {
            // Parsing with the invariant culture reads "." as the decimal point whatever the
            // machine's locale. "25.00" becomes 25.00m, which equals 25m in the assertions.
            return decimal.Parse(Sql(sql, pares), System.Globalization.CultureInfo.InvariantCulture);
        }

        static Func<Form, DialogResult> Texto(string texto)
        {
            return f =>
            {
                // Single requires exactly one TextBox directly in the form's Controls. A box
                // nested in a panel would not be found.
                f.Controls.OfType<TextBox>().Single().Text = texto;
                return DialogResult.OK;
            };
        }

        static uxFormVentas PuntoDeVenta(FormMain main)
        {
            Programa.Llamar(main, "MostrarPuntoVenta");
            // Single fails if showing the point of sale leaves none or several uxFormVentas MDI
            // children.
            return main.MdiChildren.OfType<uxFormVentas>().Single();
        }

        // Today's sales listed; reprint, invoice and the daily report from the list.
        [Fact]
        public void VentasDelDiaListaReimprimeFacturaYReporte()
        {
            Programa.Entrar();
            CajaEn(Caja.EnumStatus.Abierta);
            // The customer gets every fiscal field, so invoicing the sale has a complete
            // recipient.
            string placa = NuevoCliente("GenerarFactura = 1, RazonSocial = 'Caja SA', EmailEmpresa = 'caja@example.com', RFC = 'CAJA800101AB1', " +
                "CalleFiscal = 'Sur', NoExteriorFiscal = '1', ColoniaFiscal = 'Centro', MunicipioFiscal = 'Puebla', EstadoFiscal = 'Puebla', " +
                "PaisFiscal = 'Mexico', CodigoPostalFiscal = '72000', Telefono = '2220000000'");
            int pkVenta = Vender(placa, NuevoServicio(120));
            // Printing is sent to the CUPS "PDF" queue so TrabajosImpresora can count tickets. The
            // FE_ settings supply the invoicing credentials. The old values are restored in
            // finally.
            object[] antes = Guardar("Impresora", "PDF", "FE_UserSetting", "cuenta", "FE_RFCSetting", "EMI800101AB1", "FE_PassSetting", "clave");
            string reporte = null;
            try
            {
                using (var fv = new uxFormCajaVentasDia())
                using (var d = new Dialogos(Dialogos.Responder(DialogResult.Yes), Dialogos.Responder(DialogResult.OK),
                    f => { reporte = Reporte(f); return DialogResult.OK; }))
                {
                    fv.Show();
                    Elegir(fv, pkVenta);
                    // The job count is taken before the reprint, so a higher count afterwards
                    // proves a ticket reached the queue.
                    int trabajos = TrabajosImpresora();
                    Programa.Click(fv, "uxReimpresionTicketToolStripMenuItem_Click");
                    Assert.True(TrabajosImpresora() > trabajos);

                    // The Opening handler is called directly so the menu items' Enabled state is
                    // recomputed for the selected row.
                    Programa.Llamar(fv, "uxContextMenuStrip_Opening", null, new System.ComponentModel.CancelEventArgs());
                    Assert.True(Programa.Campo<ToolStripMenuItem>(fv, "mandarFacturaToolStripMenuItem").Enabled);
                    Programa.Click(fv, "mandarFacturaToolStripMenuItem_Click");
                    Assert.Equal("3", Sql("select fkStatus from Venta where pkVenta = @v", "v", pkVenta));
                    // The list shows the sale invoiced, and it cannot be invoiced again.
                    Elegir(fv, pkVenta);
                    Assert.Equal((int)Venta.Status.Facturado, (int)Programa.Campo<DataGridView>(fv, "uxDataGridViewVentas").SelectedRows[0].Cells["fkStatus"].Value);
                    Programa.Llamar(fv, "uxContextMenuStrip_Opening", null, new System.ComponentModel.CancelEventArgs());
                    Assert.False(Programa.Campo<ToolStripMenuItem>(fv, "mandarFacturaToolStripMenuItem").Enabled);
                    Assert.NotEqual("", Sql("select FacturaUUID from Venta where pkVenta = @v", "v", pkVenta));
                    // The invoice is sent asynchronously; wait for its confirmation to be answered.
                    for (int i = 0; i < 100 && d.Vistos.Count < 2; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(100); }

                    // Printing the daily report opens the third dialog, whose handler captures the
                    // report text.
                    Programa.Click(fv, "uxButtonImprimir_Click");
                    Assert.Equal(3, d.Vistos.Count);
                }
                // The report text is checked after the form and dialogs are disposed; the handler
                // has already copied it.
                Assert.Contains(placa, reporte);
            }
            finally { Guardar(antes); }
        }

        // Cancelling a charged sale from the day's list takes back the wallet points it
        // earned and books its cash out of the register; a cancelled sale is neither cancelled
        // nor reprinted again.
        [Fact]
        public void VentasDelDiaCancelaVentaCobradaYQuitaPuntos()
        {
            Programa.Entrar();
            CajaEn(Caja.EnumStatus.Abierta);
            // The sale of 200 raises the wallet balance from 5 to 25, which is the figure checked
            // next.
            string placa = NuevoCliente("SpaPesos = 5, LimiteAcumulacionVenta = 1000, AcumulacionMenor = 10, AcumulacionMayor = 20");
            int pkVenta = Vender(placa, NuevoServicio(200));
            string spaPesos = "select c.SpaPesos from Cliente c inner join Auto a on a.fkCliente = c.pkCliente where a.Matricula = @m";
            Assert.Equal(25m, Dec(spaPesos, "m", placa));

            using (var fv = new uxFormCajaVentasDia())
            using (var d = new Dialogos(Texto("Cliente se fue")))
            {
                fv.Show();
                Elegir(fv, pkVenta);
                Programa.Click(fv, "uxCancelarVentaToolStripMenuItem_Click");
                Assert.Equal("2", Sql("select fkStatus from Venta where pkVenta = @v", "v", pkVenta));
                Assert.Equal("Cliente se fue", Sql("select JustificacionCancelacion from Venta where pkVenta = @v", "v", pkVenta));
                // Cancelling takes back the 20 earned points, so the balance returns to 5.
                Assert.Equal(5m, Dec(spaPesos, "m", placa));
                // The cancellation is booked as a cash movement of −200 tied to the sale, matching
                // the cash it was paid with.
                Assert.Equal(-200m, Dec("select Efectivo from CajaMovimiento where fkVenta = @v and TipoMovimiento = 3", "v", pkVenta));

                Elegir(fv, pkVenta);
                // The second cancel and the reprint of a cancelled sale are both refused. With the
                // justification dialog, that makes three dialogs, the third mentioning
                // "reimprimir".
                Programa.Click(fv, "uxCancelarVentaToolStripMenuItem_Click");
                Programa.Click(fv, "uxReimpresionTicketToolStripMenuItem_Click");
                Assert.Equal(3, d.Vistos.Count);
                Assert.Contains("reimprimir", d.Vistos[2]);
                // The refused second cancel takes no more points.
                Assert.Equal(5m, Dec(spaPesos, "m", placa));
            }
        }

        // The opening amount is asked until it is above zero (Cancel opens nothing, even after
        // text that is not a number); the service discounts edited in FormCajaDescuentoServicios
        // are saved and taken off the sale.
        [Fact]
        public void MovimientoDeCajaYDescuentosDeServicios()
        {
            Programa.Entrar();
            CajaEn(Caja.EnumStatus.Cerrada);
            using (var main = new FormMain())
            {
                uxFormVentas pv = PuntoDeVenta(main);
                // Cancel on the first prompt must leave the register unopened.
                using (new Dialogos(Dialogos.Responder(DialogResult.Cancel)))
                    Programa.Click(pv, "uxButtonAbrirCaja_Click");
                Assert.NotEqual(Caja.EnumStatus.Abierta, Caja.Actual().Status);
                using (var d = new Dialogos(CancelarCon("abc"), Dialogos.Responder(DialogResult.Cancel)))
                {
                    Programa.Click(pv, "uxButtonAbrirCaja_Click");
                    // Cancelling by mouse after non-numeric text must close the prompt at once.
                    // The second handler is never used.
                    Assert.Single(d.Vistos);
                }
                using (var d = new Dialogos(Monto("0"), Monto("250")))
                {
                    Programa.Click(pv, "uxButtonAbrirCaja_Click");
                    // Zero is refused and the amount is asked again, so two prompts appear before
                    // 250 is accepted.
                    Assert.Equal(2, d.Vistos.Count);
                }
                Assert.Equal(Caja.EnumStatus.Abierta, Caja.Actual().Status);
                Assert.Equal(250m, Dec("select Efectivo from CajaMovimiento where pkCajaMovimiento = @p", "p", UltimoMovimiento(Caja.TipoMovimiento.Apertura)));
                // Opening enables the close button and the upper panel of the point of sale.
                Assert.True(Programa.Campo<ToolStripButton>(pv, "uxButtonCerrarCaja").Enabled);
                Assert.True(Programa.Campo<Panel>(pv, "uxPanelArriba").Enabled);

                int servicio = NuevoServicio(150);
                Venta venta = Programa.Campo<Venta>(pv, "venta");
                venta.Matricula = NuevoCliente();
                Assert.True(venta.ExisteCliente);
                venta.IniciarVenta();
                venta.Departamento = 1;
                using (new Dialogos(f =>
                {
                    DataGridView grid = Programa.Campo<DataGridView>(f, "uxDataGridViewServicios");
                    // The discount of 30 is typed into the service's row of the discount form.
                    // Aceptar saves it and closes the form itself, so the handler returns None.
                    grid.Rows.Cast<DataGridViewRow>().Single(r => (int)r.Cells["pkServicio"].Value == servicio).Cells["Descuento"].Value = 30m;
                    Programa.Campo<Button>(f, "uxButtonAceptar").PerformClick();
                    return DialogResult.None;
                }))
                    Programa.Click(pv, "uxButtonDescuentosEspeciales_Click");
                Assert.Equal(30m, Dec("select Descuento from Servicio where pkServicio = @s", "s", servicio));
                Assert.True(venta.HayDescuentosEspeciales);
                venta.AgregarServicio(servicio, null);
                // The price of 150 less the saved discount of 30 gives the subtotal of 120.
                Assert.Equal(120m, venta.SubtotalEfectivo);
                // The open sale is cancelled so it is not left in progress.
                venta.CancelarVenta("");
            }
        }

        // With ContarCarros on, the car counter is asked at opening and at closing and
        // stored in CajaMovimiento.ConteoCarro; the closing shows the difference.
        [Fact]
        public void ContarAutosAlAbrirYCerrarCaja()
        {
            Programa.Entrar();
            CajaEn(Caja.EnumStatus.Cerrada);
            // ContarCarros is turned on so both opening and closing ask for the car counter.
            object[] antes = Guardar("ContarCarros", true);
            try
            {
                using (var main = new FormMain())
                {
                    uxFormVentas pv = PuntoDeVenta(main);
                    using (var d = new Dialogos(Monto("300"), Contador(1200)))
                    {
                        Programa.Click(pv, "uxButtonAbrirCaja_Click");
                        // The second dialog of the opening must be the car-counter form.
                        Assert.EndsWith("|FormContarAutos", d.Vistos[1]);
                    }
                    Assert.Equal(1200m, Dec("select ConteoCarro from CajaMovimiento where pkCajaMovimiento = @p", "p", UltimoMovimiento(Caja.TipoMovimiento.Apertura)));

                    string reporte = null;
                    // The closing dialogs are answered in turn: confirm, counter reading 1250,
                    // confirm, capture the report, then log in again.
                    using (var d = new Dialogos(Dialogos.Responder(DialogResult.Yes), Contador(1250), Dialogos.Responder(DialogResult.Yes),
                        f => { reporte = Reporte(f); return DialogResult.OK; }, Programa.Login()))
                    {
                        Programa.Click(pv, "uxButtonCerrarCaja_Click");
                        // The dialog after the closing count shows the opening reading of 1200.
                        Assert.Contains("1200", d.Vistos[2]);
                    }
                    // The difference of 50 is the closing reading of 1250 minus the opening
                    // reading of 1200.
                    Assert.Contains("El contador final muestra 1250 carros. La diferencia fue de 50", reporte);
                    Assert.Equal(Caja.EnumStatus.Cerrada, Caja.Actual().Status);
                    Assert.Equal(1250m, Dec("select ConteoCarro from CajaMovimiento where pkCajaMovimiento = @p", "p", UltimoMovimiento(Caja.TipoMovimiento.Cierre)));
                }
            }
            finally { Guardar(antes); }
        }

        // Closing from the point of sale shows the closing report of the session (opening
        // amount, sales by department and payment type, cancelled sales), then closes the register
        // with the cash of the day taken out.
        [Fact]
        public void CerrarCajaConReporteDeCierre()
        {
            string usuario = "cc" + Guid.NewGuid().ToString("N").Substring(0, 6);
            Programa.Iniciar();
            // A fresh supervisor account lets the closing movement be found by user, apart from
            // other runs.
            Sql("insert into Usuario (Usuario, Contrasenia, fkRol, EstaActivo) values (@u, 'clave', @r, 1)", "u", usuario, "r", (int)Seguridad.Roles.Supervisor);
            Programa.Entrar(usuario, "clave");
            // The register opens with 400, and two cash sales of 90 follow, 180 in all.
            Caja.Actual().AbrirCaja(400, 0);
            int servicio = NuevoServicio(90);
            Vender(NuevoCliente(), servicio);
            Vender(NuevoCliente(), servicio);
            // The login after closing reloads the saved settings.
            Settings.Default.Save();
            using (var main = new FormMain())
            {
                uxFormVentas pv = PuntoDeVenta(main);
                string reporte = null;
                using (new Dialogos(Dialogos.Responder(DialogResult.Yes), f => { reporte = Reporte(f); return DialogResult.OK; }, Programa.Login(usuario, "clave")))
                    Programa.Click(pv, "uxButtonCerrarCaja_Click");
                // The closing movement takes out the opening amount plus the day's cash: −(400 +
                // 180) = −580.
                Assert.Equal(-580m, Dec("select m.Efectivo from CajaMovimiento m inner join Usuario u on u.pkUsuario = m.fkUsuario where u.Usuario = @u and m.TipoMovimiento = 1",
                    "u", usuario));
                Assert.Contains("TotalApertura: 400", reporte);
                Assert.Contains("1|Efectivo|180", reporte);
                Assert.Contains("Lavado|2|180", reporte);
                Assert.Equal(Caja.EnumStatus.Cerrada, Caja.Actual().Status);
                Assert.True(Programa.Campo<ToolStripButton>(pv, "uxButtonAbrirCaja").Enabled);
                Assert.False(Programa.Campo<Panel>(pv, "uxPanelArriba").Enabled);
            }
        }

        // Opening the register needs a supervisor: a cashier is asked for an authorising login,
        // and a cashier's own login is refused.
        [Fact]
        public void AbrirCajaComoCajeroPideSupervisor()
        {
            string usuario = "cj" + Guid.NewGuid().ToString("N").Substring(0, 6);
            Programa.Iniciar();
            // A fresh cashier account is created so that its own login can be offered as
            // authorisation and refused.
            Sql("insert into Usuario (Usuario, Contrasenia, fkRol, EstaActivo) values (@u, 'clave', @r, 1)", "u", usuario, "r", (int)Seguridad.Roles.Cajero);
            Programa.Entrar(usuario, "clave");
            try
            {
                using (var main = new FormMain())
                {
                    uxFormVentas pv = PuntoDeVenta(main);
                    using (var d = new Dialogos(Programa.Login(usuario, "clave")))
                    {
                        Programa.Click(pv, "uxButtonAbrirCaja_Click");
                        // The refused authorisation adds a second dialog, and the register stays
                        // SinAbrir.
                        Assert.Equal(2, d.Vistos.Count);
                    }
                    Assert.Equal(Caja.EnumStatus.SinAbrir, Caja.Actual().Status);
                    // A default login authorises the opening, and the amount prompt follows.
                    using (new Dialogos(Programa.Login(), Monto("150")))
                        Programa.Click(pv, "uxButtonAbrirCaja_Click");
                    Assert.Equal(Caja.EnumStatus.Abierta, Caja.Actual().Status);
                    // The opening movement is recorded under the logged-in cashier, not under the
                    // authorising user.
                    Assert.Equal(usuario, Sql("select u.Usuario from CajaMovimiento m inner join Usuario u on u.pkUsuario = m.fkUsuario where m.pkCajaMovimiento = @p",
                        "p", UltimoMovimiento(Caja.TipoMovimiento.Apertura)));
                }
            }
            finally { Programa.Entrar(); }
        }

        // A wallet that cannot cover a payment typed in dollars pays its balance in pesos, and
        // the rest stays due for the next payment.
        [Fact]
        public void MonederoInsuficienteEnDolares()
        {
            Programa.Entrar();
            CajaEn(Caja.EnumStatus.Abierta);
            // At an exchange rate of 20, a payment of 5 dollars is worth 100 pesos.
            object[] antes = Guardar("TipoCambio", 20m);
            try
            {
                using (var main = new FormMain())
                {
                    uxFormVentas pv = PuntoDeVenta(main);
                    Venta venta = Programa.Campo<Venta>(pv, "venta");
                    string placa = NuevoCliente("SpaPesos = 50");
                    venta.Matricula = placa;
                    Assert.True(venta.ExisteCliente);
                    venta.IniciarVenta();
                    venta.Departamento = 1;
                    venta.Categoria = 1;
                    venta.AgregarServicio(NuevoServicio(200), null);
                    string restante = null;
                    Func<Form, DialogResult> pagos = f =>
                    {
                        Programa.Campo<RadioButton>(f, "uxButtonUSD").Checked = true;
                        Programa.Campo<ComboBox>(f, "uxComboBoxTipoPago").SelectedValue = Settings.Default.TipoPagoMonedero;
                        // The wallet holds only 50 pesos against the 100 asked for, so it pays its
                        // balance of 50 and leaves 150 due.
                        Programa.Campo<TextBox>(f, "uxTextBoxPago").Text = "5";
                        Programa.Campo<Button>(f, "uxButtonTerminar").PerformClick();
                        // The amount still due is read between the two payments; the assertion
                        // expects 150.
                        restante = Programa.Campo<TextBox>(f, "uxTextBoxTotal").Text;
                        Programa.Campo<RadioButton>(f, "uxButtonNacional").Checked = true;
                        Programa.Campo<ComboBox>(f, "uxComboBoxTipoPago").SelectedValue = Settings.Default.TipoPagoEfectivo;
                        // The remaining 150 is paid in pesos, which settles the 200 sale.
                        Programa.Campo<TextBox>(f, "uxTextBoxPago").Text = "150";
                        Programa.Campo<Button>(f, "uxButtonTerminar").PerformClick();
                        return DialogResult.None;
                    };
                    using (new Dialogos(pagos, Dialogos.Responder(DialogResult.OK), Dialogos.Responder(DialogResult.Yes)))
                        Programa.Click(pv, "uxButtonTerminar_Click");
                    Assert.Equal(150m, Database.CleanMoney(restante));
                    string pkVenta = Sql("select max(v.pkVenta) from Venta v inner join Auto a on a.pkAuto = v.fkAuto where a.Matricula = @m", "m", placa);
                    // The wallet's share of the payments is exactly its former balance of 50.
                    Assert.Equal(50m, Dec("select sum(Pago) from VentaPago where fkVenta = @v and fkTipoPago = @t", "v", int.Parse(pkVenta), "t", Settings.Default.TipoPagoMonedero));
                    // All payments together add up to the service price of 200.
                    Assert.Equal(200m, Dec("select sum(Pago) from VentaPago where fkVenta = @v", "v", int.Parse(pkVenta)));
                }
            }
            finally { Guardar(antes); }
        }
    }
}

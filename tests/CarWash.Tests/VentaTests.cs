/*
 * Tests a sale from end to end: the uxFormVentas screen driven through its button handlers and
 * dialogs, and the Venta object used directly, each checked against the rows it writes to Venta,
 * VentaPago, CajaMovimiento, Cliente and the wallet tables. Every test starts with Usuario, which
 * saves test settings (printer, SMTP server, sender address) and logs in a new user, most often
 * with an open register. Insertar seeds rows by column name, and Cliente, PromocionAlCincuenta and
 * Vender build on it. Dialog answers are Func handlers passed to Dialogos in the order the screens
 * open their dialogs. Effects outside the database are read back from the PDF spool, lpstat and
 * the mail folder, polled through Esperar.
 */
using System;
using System.Collections;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using CarWash.Properties;
using DNet.Tools;
using Xunit;

namespace CarWash.Tests
{
    public class VentaTests : IDisposable
    {
        // Usuario sets the e-mail the tickets are sent from: the earlier one is put back after each test.
        readonly string _email = Settings.Default.Email;

        /// <summary>
        /// xUnit disposes the instance it builds for each test, so this runs after every test;
        /// Guardar also saves whatever else the test left in Settings.
        /// </summary>
        public void Dispose()
        {
            Settings.Default.Email = _email;
            Guardar();
        }

        static string Nuevo()
        {
            // Eight upper-case hex digits from a GUID, the suffix that keeps plates, names and bar
            // codes apart between tests and runs.
            return Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper();
        }

        static int Insertar(string tabla, params object[] valores)
        {
            var db = new Database();
            // A top 0 select yields an empty table with the real columns, so each value is stored
            // under the table's own column types.
            DataTable t = db.GetTable("SELECT top 0 * FROM " + tabla);
            DataRow r = t.NewRow();
            // valores alternates column name and value. A name later in the list overwrites an
            // earlier one, which Cliente's defaults rely on; an odd-length list fails on its last
            // name.
            for (int i = 0; i < valores.Length; i += 2) r[(string)valores[i]] = valores[i + 1];
            t.Rows.Add(r);
            db.UpdateTable(t);
            // The key of the inserted row, as the Database tool reports it after UpdateTable.
            return db.LastIdentity;
        }

        /// <summary>Saves the settings as FormConfiguracion does (the sale reloads them before printing).</summary>
        static void Guardar()
        {
            // Mono saves a setting never set as empty: every one is set first.
            foreach (SettingsProperty p in Settings.Default.Properties)
                if (!p.Attributes.ContainsKey(typeof(ApplicationScopedSettingAttribute))) Settings.Default[p.Name] = Settings.Default[p.Name];
            // Save writes the user-scoped values to the user's configuration.
            Settings.Default.Save();
        }

        /// <summary>Logs in a new user of that role; with abrir, his register is opened for the day.</summary>
        static string Usuario(Seguridad.Roles rol, bool abrir = true)
        {
            Programa.Iniciar();
            // Printing goes to the queue named PDF and mail goes to a local SMTP server on port
            // 2525. These are saved before the login, so the sale reads them from the saved
            // settings.
            Settings.Default.Impresora = "PDF";
            Settings.Default.SmtpServer = "127.0.0.1";
            Settings.Default.SmtpPort = "2525";
            Settings.Default.Email = "caja@carwash.mx";
            Guardar();
            // A new user name on each call, with password x, so a test can log in as this user
            // again through Programa.Login.
            string u = "u" + Nuevo();
            Insertar("Usuario", "Usuario", u, "Contrasenia", "x", "fkRol", (int)rol, "EstaActivo", true);
            Programa.Entrar(u, "x");
            // With abrir false no register is opened, as for the supervisor who only authorizes a
            // discount.
            if (abrir) Caja.Actual().AbrirCaja(100, 0);
            return u;
        }

        /// <summary>A service named nombre at 120 for category 1, and an active promotion (not auto-applied) of 50% on it.</summary>
        static int PromocionAlCincuenta(string nombre)
        {
            // Not special; its 120 price is set for category 1 only.
            int servicio = Insertar("Servicio", "fkDepartamento", 1, "Nombre", nombre, "Especial", false);
            Insertar("ServicioCategoria", "fkServicio", servicio, "fkCategoria", 1, "Precio", 120m);
            // Valid from yesterday to tomorrow and not auto-applied, so a test has to choose it in
            // uxComboPromocion and apply it. Every caller sets Activo to 0 in finally so it does
            // not stay on for later tests.
            int promocion = Insertar("Promocion", "Nombre", "Promo " + Nuevo(), "FechaInicio", DateTime.Today.AddDays(-1), "FechaVigencia", DateTime.Today.AddDays(1), "AutoAplicar", false, "Activo", true);
            Insertar("PromocionDescuento", "fkPromocion", promocion, "fkServicio", servicio, "Porcentaje", 50m);
            return promocion;
        }

        static int Cliente(params object[] valores)
        {
            // Every customer gets a unique name, with EnviarCorreo and GenerarFactura false. Pairs
            // from the caller come after and win, as EnviarCorreo true does for the mail test.
            return Insertar("Cliente", new object[] { "Nombre", "Cliente " + Nuevo(), "EnviarCorreo", false, "GenerarFactura", false }.Concat(valores).ToArray());
        }

        static Func<Form, DialogResult> Llenar(string campo, string texto, string boton = null)
        {
            return f =>
            {
                Programa.Campo<TextBox>(f, campo).Text = texto;
                // With no button the handler answers OK, closing the dialog as accepted; with one
                // it clicks it and answers None.
                if (boton == null) return DialogResult.OK;
                Programa.Campo<Button>(f, boton).PerformClick();
                return DialogResult.None;
            };
        }

        static Func<Form, DialogResult> Pagar(string monto, bool usd = false, int tipoPago = 1)
        {
            return f =>
            {
                // The currency and payment type are set before the amount is typed and Terminar is
                // clicked.
                if (usd) Programa.Campo<RadioButton>(f, "uxButtonUSD").Checked = true;
                Programa.Campo<ComboBox>(f, "uxComboBoxTipoPago").SelectedValue = tipoPago;
                return Llenar("uxTextBoxPago", monto, "uxButtonTerminar")(f);
            };
        }

        static void Seleccionar(ListControl lista, string texto)
        {
            // The index of the row whose Nombre matches exactly. With no match FindIndex gives -1,
            // which clears the selection instead of failing.
            lista.SelectedIndex = ((DataView)lista.DataSource).Cast<DataRowView>().ToList().FindIndex(r => r["Nombre"].ToString() == texto);
        }

        /// <summary>Starts a sale on the sale screen for what is typed in the plate box.</summary>
        static uxFormVentas Iniciar(string matricula, params Func<Form, DialogResult>[] respuestas)
        {
            // The screen is shown before its fields are set. The answers are only in place during
            // the Ir click, so dialogs opened later need a Dialogos of their own.
            var v = new uxFormVentas();
            v.Show();
            Programa.Campo<TextBox>(v, "uxTextBoxMatricula").Text = matricula;
            using (new Dialogos(respuestas))
                Programa.Click(v, "uxButtonIr_Click");
            return v;
        }

        static void Agregar(uxFormVentas v, string servicio)
        {
            // The service name has to match the list's Nombre exactly.
            Seleccionar(Programa.Campo<ListBox>(v, "uxListBoxServicios"), servicio);
            Programa.Click(v, "uxButtonAgregarServicio_Click");
        }

        /// <summary>A charged sale of "Lavado completo" (150, Automovil) made as uxButtonTerminar_Click makes it.</summary>
        static Venta Vender(int cliente = 0)
        {
            // A fresh plate. With a client given, a category 1 Nissan with that plate is inserted
            // first so IniciarVenta finds the car; with 0 the plate belongs to no car.
            string placa = "P" + Nuevo();
            if (cliente > 0) Insertar("Auto", "fkCliente", cliente, "Matricula", placa, "fkCategoria", 1, "Marca", "Nissan");
            var venta = new Venta();
            venta.Matricula = placa;
            venta.IniciarVenta();
            venta.Departamento = 1;
            venta.Categoria = 1;
            venta.AgregarServicio(2, null);
            // One cash payment equal to the cash subtotal, so the sale is fully paid before
            // CerrarVenta.
            venta.RegistrarPago(new Pagos { pkTipoPago = 1, Pago = venta.SubtotalEfectivo });
            venta.CatNombre = "Automovil";
            venta.CerrarVenta();
            return venta;
        }

        static T Esperar<T>(Func<T> valor) where T : class
        {
            // At most 300 rounds of 100 ms, about thirty seconds, pumping the message loop between
            // reads. A test that waits on a condition returns "" for true and null for false.
            for (int i = 0; i < 300; i++)
            {
                Application.DoEvents();
                T v = valor();
                if (v != null) return v;
                System.Threading.Thread.Sleep(100);
            }
            throw new TimeoutException();
        }

        static string Correo(string contiene)
        {
            // Reads every message file in the folder and keeps the first whose text contains the
            // value; the result stays null until such a message arrives, so Esperar keeps polling.
            return Esperar(() => Directory.GetFiles("/tmp/carwash-mail/new").Select(File.ReadAllText).FirstOrDefault(t => t.Contains(contiene)));
        }

        static string Ejecutar(string programa, string argumentos)
        {
            var p = Process.Start(new ProcessStartInfo(programa, argumentos) { UseShellExecute = false, RedirectStandardOutput = true });
            // Standard output is read to the end before WaitForExit, so a full output pipe cannot
            // leave the child process blocked.
            string salida = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return salida;
        }

        /// <summary>
        /// Folder whose new files are the PDFs printed to the PDF queue.
        /// </summary>
        const string Spool = "/var/spool/cups-pdf/root";

        static int TrabajosTerminados()
        {
            // Counts the PDF queue's completed jobs by the lpstat lines that start with PDF-, to
            // see that a print added jobs.
            return Ejecutar("lpstat", "-W completed -o PDF").Split('\n').Count(l => l.StartsWith("PDF-"));
        }

        static string Texto(Form f, string campo)
        {
            return Programa.Campo<TextBox>(f, campo).Text;
        }

        [Fact]
        public void VentaCompletaDesdeLaPantalla()
        {
            Usuario(Seguridad.Roles.Supervisor);
            string barra = "CB" + Nuevo();
            // The customer is found by his bar code, typed in the plate box.
            int cliente = Cliente("CodigoBarra", barra);
            Insertar("Auto", "fkCliente", cliente, "Matricula", "A" + Nuevo(), "fkCategoria", 1);
            string placa = "B" + Nuevo();
            Insertar("Auto", "fkCliente", cliente, "Matricula", placa, "fkCategoria", 2, "Marca", "Ford");
            // The customer has two cars, and this answer picks the second row of the car list, the
            // Ford in category 2.
            Func<Form, DialogResult> segundoAuto = f =>
            {
                var g = Programa.Campo<DataGridView>(f, "uxAutos");
                g.CurrentCell = g.Rows[1].Cells[0];
                return DialogResult.OK;
            };
            using (var v = Iniciar(barra, segundoAuto))
            {
                Assert.Contains(placa, Texto(v, "uxTxtInfoCliente"));
                Assert.Equal(2, Programa.Campo<ComboBox>(v, "uxComboBoxCategoria").SelectedValue);
                Agregar(v, "Lavado exterior");
                Agregar(v, "Lavado completo");
                // Two services at category 2 prices total 280.
                Assert.Equal(280m, Database.CleanMoney(Texto(v, "uxTxtTotal")));
                var grid = Programa.Campo<DataGridView>(v, "uxDataGridViewServiciosCategoria");
                // Removing the line whose list price is 100 leaves 280 − 100 = 180.
                grid.Rows.Cast<DataGridViewRow>().First(r => (decimal)r.Cells["PrecioLista"].Value == 100m).Selected = true;
                Programa.Click(v, "uxBorrarServicioToolStripMenuItem_Click");
                Assert.Equal(180m, Database.CleanMoney(Texto(v, "uxTxtTotal")));

                // A payment backed out of with "Regresar" is not stored with the next ones.
                using (new Dialogos(f => { Pagar("50")(f); return DialogResult.Cancel; }))
                    Programa.Click(v, "uxButtonTerminar_Click");
                // 200 is handed over and the Yes answers the question that follows; the sale
                // stores 180 as its total, payment sum and cash movement, not the 200.
                using (new Dialogos(Pagar("200"), Dialogos.Responder(DialogResult.Yes)))
                    Programa.Click(v, "uxButtonTerminar_Click");
                Assert.True(Programa.Campo<Button>(v, "uxButtonIniciar").Enabled);
            }
            int venta = int.Parse(Programa.Uno("select pkVenta from Venta where fkCliente = @p0", cliente));
            Assert.Equal("1", Programa.Uno("select fkStatus from Venta where pkVenta = @p0", venta));
            Assert.Equal("180", Programa.Uno("select cast(Total as int) from Venta where pkVenta = @p0", venta));
            Assert.Equal("180", Programa.Uno("select cast(sum(Pago) as int) from VentaPago where fkVenta = @p0", venta));
            Assert.Equal("180", Programa.Uno("select cast(Efectivo as int) from CajaMovimiento where TipoMovimiento = 2 and fkVenta = @p0", venta));
            // The sale's car is the one picked in the dialog.
            Assert.Equal("2", Programa.Uno("select a.fkCategoria from Venta v inner join Auto a on a.pkAuto = v.fkAuto where pkVenta = @p0", venta));
        }
            [Fact]
        public void MonederoUsdYDescuentoPermanente()
        {
            Usuario(Seguridad.Roles.Supervisor);
            string placa = "W" + Nuevo();
            // Wallet balance 500 and a permanent discount of 10.
            int cliente = Cliente("SpaPesos", 500m, "DescuentoPermanente", 10m);
            Insertar("Auto", "fkCliente", cliente, "Matricula", placa, "fkCategoria", 1);
            using (var v = Iniciar(placa))
            {
                Agregar(v, "Lavado completo");
                // The wallet client's permanent 10 % on a department that takes the wallet.
                Assert.Equal(135m, Database.CleanMoney(Texto(v, "uxTxtTotal")));
                // 150 less 10 % is 135, a discount of 15.
                Assert.Equal(15m, Database.CleanMoney(Texto(v, "uxTextBoxDescuentoMembresia")));
                using (new Dialogos(Pagar("135", tipoPago: 2), Dialogos.Responder(DialogResult.Yes)))
                    Programa.Click(v, "uxButtonTerminar_Click");
            }
            // Paying 135 with payment type 2 takes it from the wallet: 500 − 135 = 365.
            Assert.Equal("365", Programa.Uno("select cast(SpaPesos as int) from Cliente where pkCliente = @p0", cliente));
            Assert.Equal("E", Programa.Uno("select TipoMovimiento from SpaPesosMovimiento where Efectivo = 135 and fkCliente = @p0", cliente));

            // USD at the TipoCambio rate: 5 USD pay 100 of 150, then 3 USD close the rest.
            placa = "D" + Nuevo();
            // Saved, since the sale reads the rate from the saved settings; it is put back to 13
            // in finally.
            Settings.Default.TipoCambio = 20;
            Guardar();
            try
            {
                // A plate no car has yet; the Yes answers the screen's question during the Ir
                // click.
                using (var v = Iniciar(placa, Dialogos.Responder(DialogResult.Yes)))
                {
                    Seleccionar(Programa.Campo<ComboBox>(v, "uxComboBoxCategoria"), "Automovil");
                    Agregar(v, "Lavado completo");
                    string restante = null;
                    Func<Form, DialogResult> dolares = f =>
                    {
                        Pagar("5", true)(f);
                        // Read after the first payment: 5 × 20 = 100 is paid and 150 − 100 = 50 is
                        // left.
                        restante = Texto(f, "uxTextBoxTotal");
                        return Pagar("3", true)(f);
                    };
                    using (new Dialogos(dolares, Dialogos.Responder(DialogResult.Yes)))
                        Programa.Click(v, "uxButtonTerminar_Click");
                    Assert.Equal(50m, Database.CleanMoney(restante));
                }
            }
            finally
            {
                Settings.Default.TipoCambio = 13;
                Guardar();
            }
            int venta = int.Parse(Programa.Uno("select v.pkVenta from Venta v inner join Auto a on a.pkAuto = v.fkAuto where a.Matricula = @p0", placa));
            // The second payment of 3 USD is 60 at the rate, but only the 50 still due is stored,
            // so the payments are 100 and 50.
            Assert.Equal("100,50", string.Join(",", new Database().GetView("select cast(Pago as int) p from VentaPago where fkVenta = @p0 order by Pago desc", new Hashtable { { "p0", venta } }).Cast<DataRowView>().Select(r => r["p"])));
            Assert.Equal("1", Programa.Uno("select fkStatus from Venta where pkVenta = @p0", venta));
        }

        [Fact]
        public void DescuentoEspecialRequiereSupervisor()
        {
            // The supervisor is created first without a register; the cashier logged in after is
            // the one selling.
            string supervisor = Usuario(Seguridad.Roles.Supervisor, false);
            string cajero = Usuario(Seguridad.Roles.Cajero);
            string nombre = "Pulido " + Nuevo();
            // A discount of 30 on a service priced 120 in category 1.
            int servicio = Insertar("Servicio", "fkDepartamento", 1, "Nombre", nombre, "Especial", false, "Descuento", 30m);
            Insertar("ServicioCategoria", "fkServicio", servicio, "fkCategoria", 1, "Precio", 120m);
            string placa = "E" + Nuevo();
            Insertar("Auto", "fkCliente", Cliente(), "Matricula", placa, "fkCategoria", 1);
            using (var v = Iniciar(placa))
            {
                Agregar(v, nombre);
                using (var d = new Dialogos(Programa.Login(cajero, "x"), Dialogos.Responder(DialogResult.OK)))
                {
                    Programa.Click(v, "uxButtonDescuentosEspeciales_Click");
                    Assert.Equal(2, d.Vistos.Count);
                }
                Assert.False(Programa.Campo<ToolStripButton>(v, "uxButtonDescuentosEspeciales").Checked);
                // No discount is applied and the total stays 120.
                Assert.Equal(120m, Database.CleanMoney(Texto(v, "uxTxtTotal")));

                using (new Dialogos(Programa.Login(supervisor, "x"), Dialogos.Responder(DialogResult.OK)))
                    Programa.Click(v, "uxButtonDescuentosEspeciales_Click");
                Agregar(v, "Lavado exterior");
                // The exterior wash added after the authorization costs 80: 120 + 80 − 30 = 170,
                // so the discount stays on the authorized line only.
                Assert.Equal(30m, Database.CleanMoney(Texto(v, "uxTextBoxDescuentoEspecial")));
                Assert.Equal(170m, Database.CleanMoney(Texto(v, "uxTxtTotal")));
            }
            // The line with the special discount records the supervisor who authorized it.
            Assert.Equal(Programa.Uno("select pkUsuario from Usuario where Usuario = @p0", supervisor),
                Programa.Uno("select fkUsuarioAutorizo from VentaDetalle where DescuentoEspecial = 30 and fkServicio = @p0", servicio));
        }

        [Fact]
        public void MembresiaYPromocion()
        {
            Usuario(Seguridad.Roles.Supervisor);
            int tipo = Insertar("TipoMembresia", "Nombre", "Oro " + Nuevo());
            // The membership type gives service 1 of department 1 once (Repeticiones 1).
            Insertar("MembresiaDescuento", "fkTipoMembresia", tipo, "fkDepartamento", 1, "fkServicio", 1, "Repeticiones", 1);
            string nombre = "Encerado " + Nuevo();
            int promocion = PromocionAlCincuenta(nombre);
            string placa = "M" + Nuevo();
            // Contract date a month back, so the membership year is current on both visits.
            Insertar("Auto", "fkCliente", Cliente("FechaContrato", DateTime.Today.AddMonths(-1)), "Matricula", placa, "fkCategoria", 1, "fkTipoMembresia", tipo);
            try
            {
                for (int visita = 1; visita <= 2; visita++)
                    using (var v = Iniciar(placa))
                    {
                        Agregar(v, "Lavado exterior");
                        Agregar(v, nombre);
                        Programa.Campo<ComboBox>(v, "uxComboPromocion").SelectedValue = promocion;
                        Programa.Click(v, "uxAplicarPromocion_Click");
                        // The 50 % promotion takes 60 off the 120 service on both visits.
                        Assert.Equal(60m, Database.CleanMoney(Texto(v, "uxTextBoxDescuentoPromocion")));
                        // One free exterior wash a membership year: the second visit pays it.
                        Assert.Equal(visita == 1 ? 60m : 140m, Database.CleanMoney(Texto(v, "uxTxtTotal")));
                        using (new Dialogos(Pagar("200"), Dialogos.Responder(DialogResult.Yes)))
                            Programa.Click(v, "uxButtonTerminar_Click");
                    }
                // The visits' sales keep the promotion they were sold with.
                Assert.Equal(promocion.ToString(), Programa.Uno("select max(fkPromocion) from Venta v inner join Auto a on a.pkAuto = v.fkAuto where a.Matricula = @p0", placa));

                // A membership car whose customer has no contract date is sold as a normal customer's, after a notice.
                var venta = new Venta { Matricula = "N" + Nuevo() };
                Insertar("Auto", "fkCliente", Cliente(), "Matricula", venta.Matricula, "fkCategoria", 1, "fkTipoMembresia", tipo);
                using (var d = new Dialogos())
                {
                    // The customer is still found, and exactly one notice is shown.
                    Assert.True(venta.BuscarCliente());
                    Assert.Contains("no tiene Fecha de Contrato", d.Vistos.Single());
                }
                // No membership is kept on the sale after the notice.
                Assert.Null(Programa.Campo<DataRowView>(venta, "_MembresiaActual"));
            }
            finally
            {
                // Turned off so the promotion does not stay active for later tests.
                Programa.Uno("update Promocion set Activo = 0 where pkPromocion = @p0", promocion);
            }
        }

        [Fact]
        public void ImprimirTicketYAbrirCajon()
        {
            Usuario(Seguridad.Roles.Supervisor);
            // A client saved with agreement key 0 has no agreement, and his ticket prints all the same.
            Venta venta = Vender(Cliente("fkConvenio", 0));
            // Spool files and finished jobs are counted before printing, so the new ticket can be
            // told apart from earlier ones.
            string[] antes = Directory.GetFiles(Spool);
            int trabajos = TrabajosTerminados();
            // The drawer setting is saved because the sale reloads the settings, and it is turned
            // off again in finally.
            Settings.Default.CajonDeDinero = true;
            Guardar();
            try { venta.Imprimir(false, 0); }
            finally
            {
                Settings.Default.CajonDeDinero = false;
                Guardar();
            }
            // Each new spool file is turned into text with pdftotext, and the ticket is the one
            // naming the plate.
            string ticket = Esperar(() => Directory.GetFiles(Spool).Except(antes).Select(f => Ejecutar("pdftotext", f + " -")).FirstOrDefault(t => t.Contains(venta.Matricula)));
            Assert.Contains("Lavado - Lavado completo", ticket);
            Assert.Contains("Marca: Nissan", ticket);
            // The drawer code is a job of its own.
            Esperar(() => TrabajosTerminados() >= trabajos + 2 ? "" : null);
        }

        [Fact]
        public void EnviarTicketPorCorreo()
        {
            Usuario(Seguridad.Roles.Supervisor);
            // A unique lower-case address, so the message can be found among earlier ones in the
            // folder.
            string email = "c" + Nuevo().ToLower() + "@correo.mx";
            Venta venta = Vender(Cliente("EnviarCorreo", true, "Email", email));
            venta.EnviarCorreo();
            string pk = Programa.Uno("select max(v.pkVenta) from Venta v inner join Auto a on a.pkAuto = v.fkAuto where a.Matricula = @p0", venta.Matricula);
            string correo = Correo(email);
            // Both the subject text and the jpg attachment's name carry the sale key.
            Assert.Contains("Ticket # " + pk, correo);
            Assert.Contains("filename=\"Ticket Venta # " + pk + ".jpg\"", correo);
        }

        [Fact]
        public void FacturarVentaAlCerrarla()
        {
            Usuario(Seguridad.Roles.Supervisor);
            // The account settings are kept so finally can put them back.
            string[] cuenta = { Settings.Default.FE_UserSetting, Settings.Default.FE_RFCSetting, Settings.Default.FE_PassSetting };
            Settings.Default.FE_UserSetting = "cuenta";
            Settings.Default.FE_RFCSetting = "AAA010101AAA";
            Settings.Default.FE_PassSetting = "clave";
            Guardar();
            string email = "f" + Nuevo().ToLower() + "@empresa.mx";
            // A customer with complete fiscal data and GenerarFactura true, so closing the sale
            // invoices it.
            int cliente = Cliente("Apellidos", "Perez", "RazonSocial", "Empresa SA", "EmailEmpresa", email, "RFC", "PEPJ800101AB1",
                "CalleFiscal", "Juarez", "NoExteriorFiscal", "10", "ColoniaFiscal", "Centro", "MunicipioFiscal", "Puebla", "EstadoFiscal", "Puebla",
                "PaisFiscal", "Mexico", "CodigoPostalFiscal", "72000", "Telefono", "2220000000", "GenerarFactura", true);
            string placa = "F" + Nuevo();
            Insertar("Auto", "fkCliente", cliente, "Matricula", placa, "fkCategoria", 1);
            try
            {
                // The sale screen as FormMain shows it; es-MX asks whether to invoice at the close.
                using (var main = new FormMain())
                using (var d = new Dialogos(Pagar("200"), Dialogos.Responder(DialogResult.Yes), Dialogos.Responder(DialogResult.Yes)))
                {
                    // The sale screen is opened as an MDI child of FormMain, not on its own.
                    Programa.Llamar(main, "MostrarPuntoVenta");
                    uxFormVentas v = main.MdiChildren.OfType<uxFormVentas>().Single();
                    Programa.Campo<TextBox>(v, "uxTextBoxMatricula").Text = placa;
                    Programa.Click(v, "uxButtonIr_Click");
                    Agregar(v, "Lavado completo");
                    Programa.Click(v, "uxButtonTerminar_Click");
                    Assert.Contains(d.Vistos, x => x.EndsWith(Localization.Get("MensajeFacturarion")));
                    Assert.True(Programa.Campo<Button>(v, "uxButtonIniciar").Enabled);
                    // Status 3 and a UUID once the sale is closed.
                    string uuid = Programa.Uno("select FacturaUUID from Venta where fkCliente = @p0 and fkStatus = 3", cliente);
                    Assert.Equal("PEPJ800101AB1", Programa.Uno("select RFC from Factura where UUID = @p0", uuid));
                    string archivo = Directory.GetFiles(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Facturas"), uuid + ".xml", SearchOption.AllDirectories).Single();
                    // The stamped invoice carries the sale's total and its 16 % VAT as the transferred tax.
                    XElement comprobante = XDocument.Load(archivo).Root;
                    XElement traslado = comprobante.Descendants(comprobante.Name.Namespace + "Traslado").Single();
                    Func<XElement, string, decimal> importe = (x, atributo) => decimal.Parse(x.Attribute(atributo).Value, CultureInfo.InvariantCulture);
                    // Lavado completo at 150 is the invoice total.
                    Assert.Equal(150m, importe(comprobante, "total"));
                    // The tax amount is checked against total − subTotal, read with the invariant
                    // culture.
                    Assert.Equal(new object[] { "IVA", 16m, importe(comprobante, "total") - importe(comprobante, "subTotal") },
                        new object[] { traslado.Attribute("impuesto").Value, importe(traslado, "tasa"), importe(traslado, "importe") });
                    Assert.Contains(uuid, Correo(email));
                    // The invoicing service's answer to the mailing is shown.
                    Esperar(() => d.Vistos.FirstOrDefault(x => x.EndsWith(Localization.Get("MensajeFacturarion3"))));
                }
            }
            finally
            {
                Settings.Default.FE_UserSetting = cuenta[0];
                Settings.Default.FE_RFCSetting = cuenta[1];
                Settings.Default.FE_PassSetting = cuenta[2];
                Guardar();
            }
        }

        [Fact]
        public void CancelarVenta()
        {
            Usuario(Seguridad.Roles.Supervisor);
            string placa = "N" + Nuevo();
            // The reason answer for the cancel dialog, reused by both cancels made from the
            // screen.
            var motivo = Llenar("uxTexto", "Se arrepintio");
            using (var v = Iniciar(placa, Dialogos.Responder(DialogResult.Yes)))
            {
                Seleccionar(Programa.Campo<ComboBox>(v, "uxComboBoxCategoria"), "Automovil");
                Agregar(v, "Lavado exterior");
                // Yes confirms the cancel, then the reason is typed.
                using (new Dialogos(Dialogos.Responder(DialogResult.Yes), motivo))
                    Programa.Click(v, "uxButtonCancelar_Click");
                Assert.True(Programa.Campo<Button>(v, "uxButtonIniciar").Enabled);
            }
            // A new plate's sale leaves nothing behind, its placeholder client neither.
            Assert.Equal("0", Programa.Uno("select count(*) from Cliente where Nombre = @p0", placa));
            Assert.Equal("0", Programa.Uno("select count(*) from Auto where Matricula = @p0", placa));

            // A car with charged sales keeps the cancelled one, with its reason.
            int cliente = Cliente();
            // Vender gives this customer a charged sale first.
            placa = Vender(cliente).Matricula;
            var venta = new Venta();
            venta.Matricula = placa;
            venta.IniciarVenta();
            venta.Departamento = 1;
            venta.AgregarServicio(1, null);
            // The cancel goes through Venta directly, without the screen.
            venta.CancelarVenta("Se arrepintio");
            Assert.Equal("Se arrepintio", Programa.Uno("select JustificacionCancelacion from Venta where fkStatus = 2 and fkCliente = @p0", cliente));

            // A wallet payment taken before the cancel goes back to the wallet, and no payment is left behind.
            cliente = Cliente("SpaPesos", 500m);
            venta = new Venta();
            venta.Matricula = "G" + Nuevo();
            Insertar("Auto", "fkCliente", cliente, "Matricula", venta.Matricula, "fkCategoria", 1);
            venta.IniciarVenta();
            venta.Departamento = 1;
            venta.AgregarServicio(1, null);
            // 80 is taken from the wallet before the cancel.
            venta.RegistrarPago(new Pagos { pkTipoPago = Settings.Default.TipoPagoMonedero, Pago = 80 });
            string pk = Programa.Uno("select pkVenta from Venta where fkCliente = @p0", cliente);
            venta.CancelarVenta("Se arrepintio");
            // Back to 500: the 80 is returned.
            Assert.Equal("500", Programa.Uno("select cast(SpaPesos as int) from Cliente where pkCliente = @p0", cliente));
            Assert.Equal("0", Programa.Uno("select count(*) from VentaPago where fkVenta = @p0", int.Parse(pk)));

            // A wallet payment backed out of with "Regresar" was never taken, so the cancel gives nothing back.
            cliente = Cliente("SpaPesos", 200m);
            placa = "R" + Nuevo();
            Insertar("Auto", "fkCliente", cliente, "Matricula", placa, "fkCategoria", 1);
            using (var v = Iniciar(placa))
            {
                Agregar(v, "Lavado completo");
                // A wallet payment of 100 is typed and then backed out of with Cancel.
                using (new Dialogos(f => { Pagar("100", tipoPago: Settings.Default.TipoPagoMonedero)(f); return DialogResult.Cancel; }))
                    Programa.Click(v, "uxButtonTerminar_Click");
                using (new Dialogos(Dialogos.Responder(DialogResult.Yes), motivo))
                    Programa.Click(v, "uxButtonCancelar_Click");
            }
            // The balance is still 200.
            Assert.Equal("200", Programa.Uno("select cast(SpaPesos as int) from Cliente where pkCliente = @p0", cliente));
        }

        [Fact]
        public void PrecioEspecialSobrePromocion()
        {
            Usuario(Seguridad.Roles.Supervisor);
            string nombre = "Tapiceria " + Nuevo();
            int promocion = PromocionAlCincuenta(nombre);
            string placa = "S" + Nuevo();
            Insertar("Auto", "fkCliente", Cliente(), "Matricula", placa, "fkCategoria", 1);
            try
            {
                using (var v = Iniciar(placa))
                {
                    // A 120 service, from which the promotion takes 60.
                    Agregar(v, nombre);
                    Programa.Campo<ComboBox>(v, "uxComboPromocion").SelectedValue = promocion;
                    Programa.Click(v, "uxAplicarPromocion_Click");
                    // The line costs the special price: 120 less its promotion of 60 less a special discount of 10.
                    using (new Dialogos(Llenar("uxTexto", "Cliente frecuente"), Llenar("uxTexto", "50")))
                        Programa.Click(v, "uxPrecioEspecialToolStripMenuItem_Click");
                    Assert.Equal(10m, Database.CleanMoney(Texto(v, "uxTextBoxDescuentoEspecial")));
                    Assert.Equal(50m, Database.CleanMoney(Texto(v, "uxTxtTotal")));
                }
            }
            finally
            {
                // Turned off so the promotion does not stay active for later tests.
                Programa.Uno("update Promocion set Activo = 0 where pkPromocion = @p0", promocion);
            }
        }
    }
}

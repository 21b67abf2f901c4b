/*
 * Drives the report and invoicing screens of FormMain end to end against the database. Each test
 * seeds its own customer and sales on a random day, opens the screen through its menu handler,
 * sets the date pickers and reads back the grids, labels and dialogs. Cliente and Vender write
 * rows straight into the tables with SQL. Abrir and Reporte reach the opened MDI child and the
 * report viewer's grid, and Folios turns a grid column into sale keys to compare. The invoicing
 * tests set the invoicing account through Facturacion inside an Ajustes block, and poll the
 * message loop with Enviada for the mailed invoice's answer.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Windows.Forms;
using CarWash.Properties;
using CarWash.Reportes;
using DNet.Tools;
using Xunit;

namespace CarWash.Tests
{
    public class ReportesTests
    {
        /// <summary>
        /// Shared source of the random day offsets in Dia and the plate numbers in Vender.
        /// </summary>
        static readonly Random Azar = new Random();

        /// <summary>A day of its own for each test, so that its date filters see only its sales.</summary>
        static DateTime Dia()
        {
            // Any of 9000 days after the base day, at 10 o'clock, so sales placed a few minutes
            // later (as in ReporteDeVentasEntreFechas) stay on the same calendar date.
            return new DateTime(2001, 1, 1).AddDays(Azar.Next(9000)).AddHours(10);
        }

        static int Cliente(string nombre, string rfc = null)
        {
            // The name fills Nombre, CodigoBarra and RazonSocial alike. rfc stays null unless
            // given, which is how the invoicing tests tell a customer with tax data from one
            // without.
            Hashtable p = new Hashtable { { "nombre", nombre }, { "rfc", rfc } };
            // The insert and scope_identity run as one batch, so the key read back is the new
            // customer's, parsed from the text GetOne returns.
            return int.Parse(new Database().GetOne(
                "insert into Cliente (Nombre, Apellidos, CodigoBarra, Telefono, RazonSocial, RFC, EmailEmpresa, CalleFiscal, NoExteriorFiscal, " +
                "ColoniaFiscal, MunicipioFiscal, EstadoFiscal, PaisFiscal, CodigoPostalFiscal) values (@nombre, 'Prueba', @nombre, '5550000', " +
                "@nombre, @rfc, 'factura@example.com', 'Sur', '1', 'Centro', 'Puebla', 'Puebla', 'Mexico', '72000'); select scope_identity()", p));
        }

        /// <summary>A sale of one service line and one payment, as Venta.CerrarVenta leaves it.</summary>
        static int Vender(int cliente, DateTime fecha, int status, decimal total, int tipoPago = 1, int? empleado = null)
        {
            // A new car with a random plate on category 1 carries the sale. status and tipoPago
            // are raw keys written to fkStatus and fkTipoPago, and a null empleado leaves the line
            // with no employee.
            Hashtable p = new Hashtable { { "cliente", cliente }, { "placa", "R" + Azar.Next(1000000) }, { "fecha", fecha },
                { "status", status }, { "total", total }, { "tipoPago", tipoPago }, { "empleado", empleado } };
            // Each scope_identity is kept in a variable before the next insert, so the detail and
            // the payment attach to this sale, and the batch ends by selecting the sale key.
            // Vender(c, dia, (int)Venta.Status.Cobrado, 80) writes 80 as the total, cash subtotal,
            // line price and payment.
            return int.Parse(new Database().GetOne(
                "insert into Auto (fkCliente, Matricula, fkCategoria) values (@cliente, @placa, 1); declare @auto int = scope_identity(); " +
                "insert into Venta (fkStatus, fkCliente, fkAuto, fkCategoria, fkUsuario, Fecha, SubtotalEfectivo, SubtotalSpapesos, Total) " +
                "values (@status, @cliente, @auto, 1, 1, @fecha, @total, 0, @total); declare @venta int = scope_identity(); " +
                "insert into VentaDetalle (fkVenta, fkServicio, fkDepartamento, PrecioLista, PrecioVenta, PagoEfectivo, fkEmpleado) " +
                "values (@venta, 1, 1, @total, @total, @total, @empleado); " +
                "insert into VentaPago (fkVenta, fkTipoPago, Pago) values (@venta, @tipoPago, @total); select @venta", p));
        }

        static T Abrir<T>(FormMain main, string manejador) where T : Form
        {
            // FormMain is shown on the first call only, so later calls open their screens in the
            // same window.
            if (!main.Visible) Programa.Mostrar(main);
            // A null handler means the caller has already opened the screen, as with the
            // invoiced-sales menu item clicked through PerformClick.
            if (manejador != null) Programa.Click(main, manejador);
            // Single throws unless exactly one MDI child of that type is open, so a handler that
            // opens none, or a second copy, fails here.
            return main.MdiChildren.OfType<T>().Single();
        }

        static DataGridView Reporte(Form form, string datos)
        {
            // The child named datos is looked up only among the viewer's direct children, and
            // Single fails when it is absent.
            return (DataGridView)Programa.Campo<Control>(form, "reportViewer1").Controls.Find(datos, false).Single();
        }

        static string Nombre()
        {
            // Rep plus the first 8 hex digits of a new GUID, used as customer and employee names
            // so a test can pick out its own rows by name.
            return "Rep" + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        /// <summary>Keeps the settings as they are and puts them back when disposed.</summary>
        sealed class Ajustes : IDisposable
        {
            /// <summary>
            /// Captured as the object is built, one entry per settings property. Dispose writes the
            /// values back in memory only; it does not call Save.
            /// </summary>
            readonly Dictionary<string, object> _valores = Settings.Default.Properties.Cast<SettingsProperty>()
                .ToDictionary(x => x.Name, x => Settings.Default[x.Name]);

            public void Dispose()
            {
                foreach (var x in _valores) Settings.Default[x.Key] = x.Value;
            }
        }

        static int[] Folios(DataGridView grid, string columna)
        {
            // Values come in the grid's row order, so comparing the arrays also checks the order
            // of the rows.
            return grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToInt32(r.Cells[columna].Value)).ToArray();
        }

        [Fact]
        public void VentaDiariaFiltraPorFechaStatusYTipoDePago()
        {
            Programa.Entrar();
            DateTime dia = Dia();
            int c = Cliente(Nombre());
            // Three sales on the day (charged in cash, cancelled, charged with payment type 2) and
            // one on the next day, which every filter below must leave out.
            int cobrada = Vender(c, dia, (int)Venta.Status.Cobrado, 80), cancelada = Vender(c, dia, (int)Venta.Status.Cancelado, 150), monedero = Vender(c, dia, (int)Venta.Status.Cobrado, 100, 2);
            Vender(c, dia.AddDays(1), (int)Venta.Status.Cobrado, 90);
            using (var main = new FormMain())
            {
                var form = Abrir<FormVentaDiaria>(main, "uxMenuItemVentaDiaria_Click");
                Programa.Campo<DateTimePicker>(form, "uxFecha").Value = dia;
                // Read again on each call, so it reflects the report after every filter change.
                Func<int[]> folios = () => Reporte(form, "VentaDiaria_VentaDiaria").Rows.Cast<DataGridViewRow>()
                    .Select(r => (int)r.Cells["pkVenta"].Value).ToArray();
                // With only the date set, the report lists the day's three sales in key order,
                // cancelled one included; the next day's sale is absent.
                Assert.Equal(new[] { cobrada, cancelada, monedero }, folios());

                ComboBox status = Programa.Campo<ComboBox>(form, "uxComboBoxStatus");
                status.SelectedItem = "Cancelada";
                // Setting SelectedItem does not raise SelectionChangeCommitted, which WinForms
                // raises only on a user's choice, so the handler is called by hand to apply the
                // filter.
                Programa.Llamar(form, "uxComboBoxStatus_SelectionChangeCommitted", null, EventArgs.Empty);
                Assert.Equal(new[] { cancelada }, folios());
                Assert.Equal("Cancelada", Reporte(form, "VentaDiaria_VentaDiaria").Rows[0].Cells["Status"].Value);

                status.SelectedItem = "Todos";
                Programa.Llamar(form, "uxComboBoxStatus_SelectionChangeCommitted", null, EventArgs.Empty);
                // Payment type 2 is the one the third sale was paid with. No handler is called
                // after this change, yet the next read shows only that sale.
                Programa.Campo<ComboBox>(form, "uxTipoPagoComboBox").SelectedValue = 2;
                Assert.Equal(new[] { monedero }, folios());
                // The report parameters reach the viewer as text; the title has two spaces before
                // the short date.
                Assert.Contains("titulo: Venta Diaria del dia  " + dia.ToShortDateString(),
                    Programa.Campo<Control>(form, "reportViewer1").Controls["Parametros"].Text);
            }
        }

        [Fact]
        public void NominaYDetalleDeNominaDelEmpleado()
        {
            Programa.Entrar();
            DateTime dia = Dia();
            string nombre = Nombre();
            // The employee has Comision 10 and SalarioDiario 100. Both sales below carry him on
            // their line, but only the charged one of 200 is expected to count.
            int empleado = int.Parse(new Database().GetOne("insert into Empleado (Nombre, Apellidos, Comision, SalarioDiario, Activo) " +
                "values (@nombre, 'Prueba', 10, 100, 1); select scope_identity()", new Hashtable { { "nombre", nombre } }));
            int c = Cliente(nombre);
            int venta = Vender(c, dia, (int)Venta.Status.Cobrado, 200, 1, empleado);
            Vender(c, dia, (int)Venta.Status.Cancelado, 150, 1, empleado);
            // Any setting changed while the payroll screens are open is put back when this block
            // ends.
            using (new Ajustes())
            using (var main = new FormMain())
            {
                var nomina = Abrir<uxFormNominaEmpleados>(main, "uxMenuItemNominaEmpleados_Click");
                Programa.Campo<DateTimePicker>(nomina, "uxFechaInicio").Value = dia;
                Programa.Campo<DateTimePicker>(nomina, "uxFechaFinal").Value = dia.AddDays(1);
                DataGridViewRow fila = Reporte(nomina, "NominaEmpleadosDataSet_NominaEmpleados").Rows.Cast<DataGridViewRow>()
                    .Single(r => (string)r.Cells["Empleado"].Value == nombre + " Prueba");
                // Two days in range give Dias 2 and Salario 2 × 100 = 200. The charged sale gives
                // Servicios 1 and VentaServicios 200, a commission of 10 on 200 is 20, and Total
                // is 200 + 20 = 220; the cancelled 150 adds nothing.
                Assert.Equal(new object[] { 2, 200m, 1, 200m, 20m, 220m }, new[] { "Dias", "Salario", "Servicios", "VentaServicios", "ImporteComision", "Total" }
                    .Select(x => fila.Cells[x].Value).ToArray());

                var detalle = Abrir<FormDetalleNominaEmpleado>(main, "uxPayrollDetailEmploymentToolStripMenuItem_Click");
                // A single day this time: salary 100, commission 20 on the 200 sale, total 120, as
                // the label check expects.
                Programa.Campo<DateTimePicker>(detalle, "uxFechaInicio").Value = dia.Date;
                Programa.Campo<DateTimePicker>(detalle, "uxFechaFinal").Value = dia.Date;
                Programa.Campo<ComboBox>(detalle, "uxEmpleado").SelectedValue = empleado;
                // Setting SelectedValue alone does not raise the committed event, so the handler
                // is invoked to load the employee's detail.
                Programa.Llamar(detalle, "uxEmpleado_SelectionChangeCommitted", null, EventArgs.Empty);
                Assert.Equal(new[] { venta }, Folios(Programa.Campo<DataGridView>(detalle, "uxDetalle"), "Folio"));
                Assert.Equal(string.Format("Servicios: 1    Salario: {0:C2}    Comisión: {1:C2}    Total: {2:C2}", 100m, 20m, 120m),
                    Programa.Campo<Label>(detalle, "uxLabelTotal").Text);
            }
        }

        [Fact]
        public void ReporteDeVentasEntreFechas()
        {
            Programa.Entrar();
            DateTime dia = Dia();
            int c = Cliente(Nombre());
            // Three sales a minute apart on one day, one each of charged, cancelled and invoiced,
            // plus one on the next day outside the range.
            int[] ventas = { Vender(c, dia, (int)Venta.Status.Cobrado, 80), Vender(c, dia.AddMinutes(1), (int)Venta.Status.Cancelado, 150), Vender(c, dia.AddMinutes(2), (int)Venta.Status.Facturado, 100) };
            Vender(c, dia.AddDays(1), (int)Venta.Status.Cobrado, 90);
            using (var main = new FormMain())
            {
                var form = Abrir<FormVenta>(main, "uxMenuItemVenta_Click");
                Programa.Campo<DateTimePicker>(form, "uxFechaInicio").Value = dia.Date;
                // Both pickers take the same date, yet the 10 o'clock sales are listed, so the end
                // date covers the whole day.
                Programa.Campo<DateTimePicker>(form, "uxFechaFinal").Value = dia.Date;
                DataGridView grid = Programa.Campo<DataGridView>(form, "uxVentas");
                Assert.Equal(ventas, Folios(grid, "Folio"));
                Assert.Equal(new[] { "Cobrada", "Cancelada", "Facturada" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Estado"].Value));
                Assert.True(Programa.Enteras(grid));
                // Ventas counts all three rows, while Total vendido is 80 + 100 = 180: the
                // cancelled 150 is listed but not added.
                Assert.Equal(string.Format("Ventas: 3    Total vendido: {0:C2}", 180m), Programa.Campo<Label>(form, "uxLabelTotal").Text);
            }
        }

        static Func<Form, DialogResult> Exportar(DateTime dia, Action<Form> exportador)
        {
            // The exportador sees the form first, so a test can keep it. Then both pickers get dia
            // and Aceptar is clicked, and the handler answers DialogResult.None after the click.
            return f =>
            {
                exportador(f);
                Programa.Campo<DateTimePicker>(f, "uxFechaInicio").Value = dia;
                Programa.Campo<DateTimePicker>(f, "uxFechaFin").Value = dia;
                Programa.Campo<Button>(f, "uxButtonAceptar").PerformClick();
                return DialogResult.None;
            };
        }

        [Fact]
        public void ExportarVentasDelRangoHastaExcel()
        {
            Programa.Entrar();
            DateTime dia = Dia();
            int c = Cliente(Nombre());
            int venta = Vender(c, dia, (int)Venta.Status.Cobrado, 80);
            Vender(c, dia.AddDays(1), (int)Venta.Status.Cobrado, 90);
            // Set by the first answer to the export form, so its grid can still be read after the
            // menu click returns.
            Form exportar = null;
            using (var main = new FormMain())
            using (var d = new Dialogos(Exportar(dia, f => exportar = f)))
            {
                Programa.Click(main, "uxMenuItemReportes_Click");
                // The grid handed to Venta.ExportarExcel holds the range's sale lines; Excel itself
                // (COM) cannot start here, which the export reports.
                Assert.Equal(new[] { venta }, Folios(Programa.Campo<DataGridView>(exportar, "uxDataGridViewVentas"), "VentaID"));
                Assert.Equal("Cobrada", Programa.Campo<DataGridView>(exportar, "uxDataGridViewVentas").Rows[0].Cells["StatusVenta"].Value);
                // Vistos[1] is the second dialog seen, the one that follows the export form.
                Assert.StartsWith("Error|Error: ", d.Vistos[1]);
            }
            // A day in 1900 lies before every day Dia can pick, so the export finds no rows for
            // it.
            using (var main = new FormMain())
            using (var d = new Dialogos(Exportar(new DateTime(1900, 1, 1), f => { })))
            {
                Programa.Click(main, "uxMenuItemReportes_Click");
                Assert.EndsWith("|No hay registros, cambie las fechas o realice unas ventas.", d.Vistos[1]);
            }
            // A grid with its columns and no rows goes as far as Excel too.
            using (var vacio = new uxFormExportarExcel())
            using (var d = new Dialogos())
            {
                Venta.ExportarExcel(Programa.Campo<DataGridView>(vacio, "uxDataGridViewVentas"), true);
                Assert.StartsWith("Error|Error: ", d.Vistos.Single());
            }
        }

        [Fact]
        public void VentasFacturadasDesdeElMenuDeFacturacion()
        {
            Programa.Entrar();
            DateTime dia = Dia();
            // Only this customer has an RFC. The second sale, charged but not invoiced, has to
            // stay out of the report.
            int c = Cliente(Nombre(), "ABC010101AB1");
            int facturada = Vender(c, dia, (int)Venta.Status.Facturado, 100);
            Vender(c, dia, (int)Venta.Status.Cobrado, 80);
            string uuid = Guid.NewGuid().ToString().ToUpper();
            // Marks the sale as invoiced by linking it to a Factura row with the same UUID, RFC
            // and date; the value GetOne returns is not used.
            new Database().GetOne("update Venta set FacturaUUID = @uuid where pkVenta = @venta; insert into Factura (UUID, RFC, Fecha) values (@uuid, 'ABC010101AB1', @fecha)",
                new Hashtable { { "uuid", uuid }, { "venta", facturada }, { "fecha", dia } });
            using (var main = new FormMain())
            {
                // The menu item is clicked through PerformClick rather than a named handler, so
                // Abrir is then called with null only to fetch the form it opened.
                Programa.Campo<ToolStripMenuItem>(main, "ventasFacturadasToolStripMenuItem").PerformClick();
                var form = Abrir<ReporteVentasFacturadas>(main, null);
                Programa.Campo<DateTimePicker>(form, "uxFechaInicio").Value = dia.Date;
                Programa.Campo<DateTimePicker>(form, "uxFechaFinal").Value = dia.Date;
                DataGridViewRow fila = Programa.Campo<DataGridView>(form, "uxVentas").Rows.Cast<DataGridViewRow>().Single();
                Assert.Equal(new object[] { facturada, "ABC010101AB1", uuid }, new[] { fila.Cells["Folio"].Value, fila.Cells["RFC"].Value, fila.Cells["UUID"].Value });
                // One invoiced sale of 100; the charged 80 is not counted.
                Assert.Equal(string.Format("Ventas facturadas: 1    Total: {0:C2}", 100m), Programa.Campo<Label>(form, "uxLabelTotal").Text);
            }
        }

        static void Facturacion()
        {
            // Sets the issuing account and the general-public receiver used for sales to an
            // unnamed customer (the public RFC is what the general invoice is expected to carry).
            // Values change in memory only, and every caller wraps them in Ajustes.
            Settings.Default.FE_UserSetting = "cuenta";
            Settings.Default.FE_RFCSetting = "EMI010101AB1";
            Settings.Default.FE_PassSetting = "clave";
            Settings.Default.FE_ClienteNombre = "Publico en general";
            Settings.Default.FE_ClienteRazon = "Publico en general";
            Settings.Default.FE_ClienteRFC = "XAXX010101000";
            Settings.Default.FE_ClienteEmail = "publico@example.com";
            Settings.Default.FE_ClienteCalle = Settings.Default.FE_ClienteColonia = Settings.Default.FE_ClienteNoExterior = "1";
            Settings.Default.FE_ClienteMunicipio = Settings.Default.FE_ClienteEstado = Settings.Default.FE_ClientePais = "Mexico";
            Settings.Default.FE_ClienteCP = "72000";
            Settings.Default.FE_ClienteTelefono = "5550000";
        }

        /// <summary>Clicks a sale's tick box.</summary>
        /// <summary>The not-invoiced sales of that day, opened from the menu with the invoicing account set.</summary>
        static FormVentasNoFacturadas NoFacturadas(FormMain main, DateTime dia)
        {
            // Facturacion runs before the form opens, so the screen finds the account already set.
            Facturacion();
            var form = Abrir<FormVentasNoFacturadas>(main, "uxFacturacionMenuStrip_Click");
            Programa.Campo<DateTimePicker>(form, "uxDiaDateTimePicker").Value = dia.Date;
            return form;
        }

        static void Marcar(Form form, int venta)
        {
            DataGridView grid = Programa.Campo<DataGridView>(form, "uxVentasDataGridView");
            // The sale's row is found by its ID column, and Single fails if the sale is not
            // listed.
            DataGridViewRow fila = grid.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToInt32(r.Cells["ID"].Value) == venta);
            grid.CurrentCell = fila.Cells["Column1"];
            // Raises the grid's content click on the Column1 tick box, as a mouse click would. A
            // second Marcar on a row still listed unticks it: the checks test relies on this to
            // leave only b ticked.
            Programa.Llamar(grid, "OnCellContentClick", new DataGridViewCellEventArgs(grid.CurrentCell.ColumnIndex, fila.Index));
        }

        /// <summary>The invoice is mailed in the background; its answer comes through the message loop.</summary>
        static void Enviada(Dialogos d)
        {
            // Up to 100 rounds of 100 ms, about ten seconds, pumping the message loop so the
            // background answer can show its dialog; it stops as soon as two dialogs are seen.
            for (int i = 0; i < 100 && d.Vistos.Count < 2; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(100);
            }
            // Exactly two: the confirmation answered Yes, then the service's answer.
            Assert.Equal(2, d.Vistos.Count);
        }

        [Fact]
        public void FacturarVentasNoFacturadasAUnClienteYAlPublicoEnGeneral()
        {
            Programa.Entrar();
            DateTime dia = Dia();
            string nombre = Nombre();
            // c has an RFC and is the customer filtered by name. otro has none, so its sale goes
            // to the general public.
            int c = Cliente(nombre, "ABC010101AB1"), otro = Cliente(Nombre());
            int[] ventas = { Vender(c, dia, (int)Venta.Status.Cobrado, 80), Vender(c, dia, (int)Venta.Status.Cobrado, 150) };
            int general = Vender(otro, dia, (int)Venta.Status.Cobrado, 100);
            using (new Ajustes())
            using (var main = new FormMain())
            {
                var form = NoFacturadas(main, dia);
                Programa.Campo<TextBox>(form, "uxMembresiaTextBox").Text = nombre;
                // Typing the name filters the grid to c's two sales; the IDs are sorted, so the
                // grid's order does not matter here.
                Assert.Equal(ventas, Folios(Programa.Campo<DataGridView>(form, "uxVentasDataGridView"), "ID").OrderBy(x => x));
                Marcar(form, ventas[0]);
                Marcar(form, ventas[1]);
                Programa.Campo<TextBox>(form, "uxReferenciaTextBox").Text = "12345678904321";
                // The two ticks add up in the label: 80 + 150 = 230.
                Assert.Equal(string.Format("Total de las ventas: {0:c} pesos", 230m), Programa.Campo<Label>(form, "uxTotalLabel").Text);
                // A click on the tick column's header (row -1, as the grid reports it) leaves the total as it is.
                Programa.Llamar(form, "uxVentasDataGridView_CellContentClick", null, new DataGridViewCellEventArgs(0, -1));
                Assert.Equal(string.Format("Total de las ventas: {0:c} pesos", 230m), Programa.Campo<Label>(form, "uxTotalLabel").Text);
                using (var d = new Dialogos(Dialogos.Responder(DialogResult.Yes)))
                {
                    Programa.Click(form, "uxGenerarEnviarButton_Click");
                    Enviada(d);
                }
                // One invoice covers both sales, so both carry the same UUID and status 3.
                string uuid = Programa.Uno("select FacturaUUID from Venta where pkVenta = @p0", ventas[0]);
                Assert.Equal("3 " + uuid, Programa.Uno("select cast(fkStatus as varchar) + ' ' + FacturaUUID from Venta where pkVenta = @p0", ventas[1]));
                Assert.Equal("ABC010101AB1", Programa.Uno("select RFC from Factura where UUID = @p0", uuid));
                // The payment method names the reference by its last four characters.
                string archivo = System.IO.Directory.GetFiles(System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Facturas"), uuid + ".xml", System.IO.SearchOption.AllDirectories).Single();
                Assert.EndsWith(". REF:4321", (string)System.Xml.Linq.XDocument.Load(archivo).Root.Attribute("metodoDePago"));
                // Invoiced sales drop out of the list.
                Assert.Empty(Programa.Campo<DataGridView>(form, "uxVentasDataGridView").Rows);

                // Clearing the name filter lists otro's sale again, so it can be ticked.
                Programa.Campo<TextBox>(form, "uxMembresiaTextBox").Text = "";
                Marcar(form, general);
                using (var d = new Dialogos(Dialogos.Responder(DialogResult.Yes)))
                {
                    Programa.Click(form, "GenerarDiaButton_Click");
                    Enviada(d);
                }
                // Status 3 and a Factura row whose RFC is the general-public one set in
                // Facturacion.
                Assert.Equal("XAXX010101000", Programa.Uno("select F.RFC from Venta V inner join Factura F on F.UUID = V.FacturaUUID where V.fkStatus = 3 and V.pkVenta = @p0", general));
            }
        }

        [Fact]
        public void FacturarVentasPideUnSoloClienteDatosCompletosYConfirmacion()
        {
            Programa.Entrar();
            DateTime dia = Dia();
            // a's customer has an RFC and b's has none. Every try below answers No to the final
            // question, so nothing is invoiced.
            int a = Vender(Cliente(Nombre(), "ABC010101AB1"), dia, (int)Venta.Status.Cobrado, 80), b = Vender(Cliente(Nombre()), dia, (int)Venta.Status.Cobrado, 90);
            using (new Ajustes())
            using (var main = new FormMain())
            {
                var form = NoFacturadas(main, dia);
                // Each try collects the single dialog the button shows and answers it No.
                Func<string> facturar = () =>
                {
                    using (var d = new Dialogos(Dialogos.Responder(DialogResult.No)))
                    {
                        Programa.Click(form, "uxGenerarEnviarButton_Click");
                        return d.Vistos.Single();
                    }
                };
                Assert.EndsWith("|No ha seleccionado ninguna venta.", facturar());
                Marcar(form, a);
                Marcar(form, b);
                // Two customers ticked at once are refused before any of the data checks.
                Assert.EndsWith("|Las ventas no tienen el mismo cliente", facturar());
                Marcar(form, a);
                // Each try that passes the customer check lists the sales again, unticked.
                string receptor = facturar();
                Assert.StartsWith("Datos del receptor|", receptor);
                Assert.Contains("El RFC del receptor esta vacía", receptor);
                Marcar(form, a);
                // An empty account password is reported among the invoicing data.
                Settings.Default.FE_PassSetting = "";
                Assert.Contains("La contraseña del usuario", facturar());
                Settings.Default.FE_PassSetting = "clave";
                Marcar(form, a);
                // With all data set, the confirmation quotes a's 80 before asking.
                Assert.StartsWith("Datos de facturación|Esta a punto de hacer una factura con la cantidad de $80.00", facturar());
                // The No answers leave both sales without a UUID.
                Assert.Equal("0", Programa.Uno("select count(*) from Venta where FacturaUUID is not null and pkVenta in (@p0, @p1)", a, b));
            }
        }

        [Fact]
        public void FacturaQueElServicioNoEnviaMuestraSuMensaje()
        {
            Programa.Entrar();
            DateTime dia = Dia();
            int c = Cliente(Nombre(), "ABC010101AB1");
            // The customer's invoice address has two dots in a row.
            Programa.Uno("update Cliente set EmailEmpresa = 'factura@example..com' where pkCliente = @p0", c);
            int venta = Vender(c, dia, (int)Venta.Status.Cobrado, 80);
            using (new Ajustes())
            using (var main = new FormMain())
            {
                var form = NoFacturadas(main, dia);
                Marcar(form, venta);
                using (var d = new Dialogos(Dialogos.Responder(DialogResult.Yes)))
                {
                    Programa.Click(form, "uxGenerarEnviarButton_Click");
                    // The service stamps the invoice but cannot mail it to that address.
                    Enviada(d);
                    // The second dialog, the service's answer, reports the error.
                    Assert.StartsWith("Error|", d.Vistos[1]);
                }
            }
        }
    }
}

/*
 * Tests the customer, membership and agreement windows: fixture rows are inserted straight into
 * the database with Programa.Insertar, the forms are driven through their handlers and fields, and
 * results are read back with Programa.Uno. Dialogs shown inside a Dialogos scope are answered by
 * its responders in order and recorded in Vistos, which the tests match against title|message
 * strings. Each test tags its data with a random suffix from Unico. Tests that log in as a cashier
 * or supervisor log back in with Programa.Entrar in a finally block, so later tests run as the
 * default user.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DNet.Tools;
using Xunit;

namespace CarWash.Tests
{
    public class ClientesTests
    {
        static decimal Dec(string sql, params object[] valores)
        {
            // NotNullDec turns the queried string into a decimal, so amounts compare as numbers
            // however many decimals the column prints.
            return Database.NotNullDec(Programa.Uno(sql, valores));
        }

        static string Unico()
        {
            // Six uppercase hex digits; the uppercase matters in the merge test, where a
            // lowercased plate must still be found.
            return Guid.NewGuid().ToString("N").Substring(0, 6).ToUpper();
        }

        // A customer with one car and one charged sale of that car.
        static int ClienteConVenta(string nombre, string placa, decimal spaPesos)
        {
            // Customer, car in category 1, and a sale with status 1 and total 80; the customer's
            // key is returned.
            int pk = Programa.Insertar("insert into Cliente (Nombre, Apellidos, SpaPesos, FueBorrado) values (@p0, 'Prueba', @p1, 0)", nombre, spaPesos);
            int pkAuto = Programa.Insertar("insert into Auto (fkCliente, Matricula, fkCategoria) values (@p0, @p1, 1)", pk, placa);
            Programa.Insertar("insert into Venta (fkStatus, fkCliente, fkAuto, Fecha, Total) values (1, @p0, @p1, getdate(), 80)", pk, pkAuto);
            return pk;
        }

        static int Usuario(string nombre, Seguridad.Roles rol)
        {
            // Every user made here has the password 'clave' and an active flag, so Programa.Entrar
            // can log in as it.
            return Programa.Insertar("insert into Usuario (Usuario, Contrasenia, fkRol, EstaActivo) values (@p0, 'clave', @p1, 1)", nombre, (int)rol);
        }

        static DataGridView Buscar(uxFormClientes f, string texto)
        {
            Programa.Campo<ToolStripTextBox>(f, "uxTextBox").Text = texto;
            Programa.Click(f, "uxButtonBuscar_Click");
            DataGridView grid = Programa.Campo<DataGridView>(f, "uxDataGridViewClientes");
            // The first result is selected, so the open and delete handlers act on it; an empty
            // result leaves nothing selected.
            if (grid.Rows.Count > 0) grid.Rows[0].Selected = true;
            return grid;
        }

        [Fact]
        public void ClientesSearchOpenAndDeleteWithSales()
        {
            Programa.Entrar();
            string n = Unico(), nombre = "Ana" + n;
            int pk = ClienteConVenta(nombre, "C" + n, 0);
            using (var main = new FormMain())
            {
                Programa.Click(main, "uxMenuItemClientes_Click");
                uxFormClientes f = (uxFormClientes)main.MdiChildren.Single(x => x is uxFormClientes);
                // Searching by the car's plate finds the customer.
                DataGridView grid = Buscar(f, "C" + n);
                Assert.Equal(1, grid.Rows.Count);
                // The Cliente column shows the name and the surname 'Prueba' joined by a space.
                Assert.Equal(nombre + " Prueba", grid.Rows[0].Cells["Cliente"].Value);

                string abierto = null;
                // The responder reads the name shown in the opened dialog and cancels, so nothing
                // is changed.
                using (new Dialogos(d => { abierto = Programa.Campo<TextBox>(d, "uxTxtNombre").Text; return DialogResult.Cancel; }))
                    Programa.Click(f, "uxDataGridViewClientes_DoubleClick");
                Assert.Equal(nombre, abierto);

                // Two Yes answers: the first recorded dialog warns of the one sale, and the third
                // recorded is the success message.
                using (var d = new Dialogos(Dialogos.Responder(DialogResult.Yes), Dialogos.Responder(DialogResult.Yes)))
                {
                    Programa.Click(f, "uxButtonBorrar_Click");
                    Assert.StartsWith("¡ADVERTENCIA!|Este cliente tiene 1 venta(s)", d.Vistos[0]);
                    Assert.Contains("Se borro exitosamente!", d.Vistos[2]);
                }
                // The customer row is only flagged as deleted, while its sales and cars are
                // removed outright.
                Assert.Equal("True", Programa.Uno("select FueBorrado from Cliente where pkCliente = @p0", pk));
                Assert.Equal("0", Programa.Uno("select count(*) from Venta where fkCliente = @p0", pk));
                Assert.Equal("0", Programa.Uno("select count(*) from Auto where fkCliente = @p0", pk));
                Assert.Equal(0, grid.Rows.Count);
                // The audit report records the deleted customer's name.
                Assert.Contains("Nombre:" + nombre, new Auditoria().Reporte());
            }
        }

        static Func<Form, DialogResult> Escribir(string texto)
        {
            return f =>
            {
                // Types into the first TextBox directly on the form and clicks its AcceptButton; a
                // form without either makes this throw.
                f.Controls.OfType<TextBox>().First().Text = texto;
                f.AcceptButton.PerformClick();
                return DialogResult.None;
            };
        }

        static T Control<T>(Form f, string nombre)
        {
            // A short name for Programa.Campo inside the lambdas.
            return Programa.Campo<T>(f, nombre);
        }

        [Fact]
        public void MembresiaDataCarsMergeMembershipTopUpAndStatement()
        {
            Programa.Entrar();
            string n = Unico(), placa = "M" + n;
            // Another customer holding the plate and 300 in the wallet, whose car is merged in
            // later.
            int otro = ClienteConVenta("Beto" + n, placa, 300);
            int tipo = Programa.Insertar("insert into TipoMembresia (Nombre) values (@p0)", "Oro" + n);
            // Price 450 for this membership type in category 1, the category of both cars.
            Programa.Insertar("insert into MembresiaPrecio (fkTipoMembresia, fkCategoria, Precio) values (@p0, 1, 450)", tipo);

            FormMembresia f = new FormMembresia();
            f.Show();
            Control<TextBox>(f, "uxTxtNombre").Text = "Carla" + n;
            Control<TextBox>(f, "uxTxtEmpresa").Text = "Empresa" + n;
            Control<TextBox>(f, "uxTxtRFC").Text = "XAXX010101000";
            using (new Dialogos())
                Programa.Click(f, "uxToolStripButtonGuardar_Click");
            // The saved customer's key is read from the ID label.
            int pk = int.Parse(Control<Label>(f, "uxLabelID").Text);
            Assert.Equal("Empresa" + n, Programa.Uno("select NombreEmpresa from Cliente where Nombre = @p0", "Carla" + n));

            // The customer's car gets the plate of the other customer's car: its sales and wallet move here.
            Programa.Insertar("insert into Auto (fkCliente, Matricula, fkCategoria) values (@p0, @p1, 1)", pk, "N" + n);
            // The car was inserted behind the form, so the cars page is shown again to load it.
            f.MostrarPaginaAutos();
            DataGridView grid = Control<DataGridView>(f, "uxDataGridAutos");
            grid.Rows[0].Cells["uxCmbTipoMembresia"].Value = tipo;
            grid.CurrentCell = grid.Rows[0].Cells["Matricula"];
            using (var d = new Dialogos())
            {
                grid.BeginEdit(true);
                // Typing the other car's plate in lowercase still raises the duplicate warning.
                grid.EditingControl.Text = placa.ToLower();
                grid.EndEdit();
                Assert.Equal(new[] { "Advertencia|¡Esta placa ya existe en el sistema!" }, d.Vistos);
            }
            using (var d = new Dialogos(Dialogos.Responder(DialogResult.Yes)))
            {
                Programa.Click(f, "uxToolStripButtonGuardar_Click");
                // Yes confirms the irreversible merge.
                Assert.StartsWith("Advertencia: Procedimiento irreversible!. |Ya existe un auto de otro cliente con la(s) placa(s) " + placa, d.Vistos[0]);
            }
            Assert.Equal(pk.ToString(), Programa.Uno("select fkCliente from Venta where fkAuto = (select pkAuto from Auto where Matricula = @p0)", placa));
            Assert.Equal("0", Programa.Uno("select count(*) from Cliente where pkCliente = @p0", otro));
            // The other customer's 300 moves here and the other customer is removed.
            Assert.Equal(300m, Dec("select SpaPesos from Cliente where pkCliente = @p0", pk));

            TabControl tabs = Control<TabControl>(f, "uxTabControl");
            tabs.SelectedTab = tabs.TabPages["uxTabMembresias"];
            // Both the total and the difference show the 450 price for category 1.
            Assert.Equal(Format.Currency(450m), Control<TextBox>(f, "uxTextBoxTotal").Text);
            Assert.Equal(Format.Currency(450m), Control<TextBox>(f, "uxTextBoxDiferencia").Text);
            using (new Dialogos())
                Programa.Click(f, "uxToolStripButtonGuardar_Click");
            Assert.Equal(450m, Dec("select PrecioContratado from Cliente where pkCliente = @p0", pk));

            string estado = null; int movimientos = 0, ventas = 0; bool enteras = false;
            // Responders in order: 1800 for the top-up amount, Yes to confirm, then the statement
            // dialog, which records its label, row counts and digit check before closing with OK.
            using (new Dialogos(Escribir("1800"), Dialogos.Responder(DialogResult.Yes), e =>
            {
                estado = Control<Label>(e, "uxLabelCliente").Text;
                movimientos = Control<DataGridView>(e, "uxMovimientos").Rows.Count;
                // Switching to the second tab before counting the sales grid.
                Control<TabControl>(e, "uxTabControl").SelectedIndex = 1;
                ventas = Control<DataGridView>(e, "uxVentas").Rows.Count;
                enteras = Programa.Enteras(Control<DataGridView>(e, "uxMovimientos")) && Programa.Enteras(Control<DataGridView>(e, "uxVentas"));
                return DialogResult.OK;
            }))
            {
                Programa.Click(f, "uxBtnAbonar_Click");
                Programa.Click(f, "uxEstadoDeCuenta_Click");
            }
            // Traced: 300 carried over from the merge plus 1800 gives 2100.
            Assert.Equal(2100m, Dec("select SpaPesos from Cliente where pkCliente = @p0", pk));
            Assert.Equal(1800m, Dec("select AbonoSpaPesos from ClienteAbono where SaldoSpaPesos = 2100 and fkCliente = @p0", pk));
            Assert.Equal("15", Control<ComboBox>(f, "uxComboBoxDescuentoPermanente").Text);
            Assert.Contains(Format.Currency(2100m), estado);
            // One wallet movement from this top-up, and one sale moved over by the merge.
            Assert.Equal(1, movimientos);
            Assert.Equal(1, ventas);
            Assert.True(enteras);
            f.Close();
            Assert.True(f.IsDisposed);
        }

        /// <summary>
        /// A Yes answer for confirmations in the tests below.
        /// </summary>
        static Func<Form, DialogResult> Si = Dialogos.Responder(DialogResult.Yes);

        [Fact]
        public void ConveniosCreateTopUpStatementEditSearchAndDelete()
        {
            Programa.Entrar();
            string n = Unico();
            using (var main = new FormMain())
            {
                Programa.Click(main, "administracionDeConveniosToolStripMenuItem_Click");
                uxFormConvenios f = (uxFormConvenios)main.MdiChildren.Single(x => x is uxFormConvenios);
                string descuento = null, estado = null; int movimientos = 0;
                // The first responder drives the new-agreement dialog; the responders after it
                // answer, in order, the dialogs raised by its top-up and statement clicks, and the
                // last reads the statement.
                using (new Dialogos(e =>
                {
                    Control<TextBox>(e, "uxTxtNombre").Text = "Conv" + n;
                    Control<TextBox>(e, "uxTxtCodigoBarra").Text = "K" + n;
                    Control<TextBox>(e, "uxPuntosEntradaTextBox").Text = "$100";
                    Programa.Click(e, "uxBtnAbonar_Click");
                    descuento = Control<TextBox>(e, "uxTxtDescuentoPermanente").Text;
                    Programa.Click(e, "uxEstadoDeCuenta_Click");
                    return DialogResult.Cancel;
                }, Si, Dialogos.Responder(DialogResult.OK), Escribir("2500"), Si, e =>
                {
                    estado = Control<Label>(e, "uxLabelConvenio").Text;
                    movimientos = Control<DataGridView>(e, "uxMovimientos").Rows.Count;
                    return DialogResult.OK;
                }))
                    Programa.Click(f, "uxButtonNuevo_Click");
                int pk = int.Parse(Programa.Uno("select pkConvenio from Convenio where Nombre = @p0", "Conv" + n));
                // The starting balance typed as "$100" is stored as 100.
                Assert.Equal(100m, Dec("select SpaPesosConmienzo from Convenio where pkConvenio = @p0", pk));
                Assert.Equal(2500m, Dec("select SpaPesos from Convenio where pkConvenio = @p0", pk));
                Assert.Equal(2500m, Dec("select SaldoSpaPesos from ConvenioAbono where AbonoSpaPesos = 2500 and fkConvenio = @p0", pk));
                Assert.Equal("15", descuento);
                // The label puts four spaces before the balance, formatted as currency in the
                // current culture.
                Assert.Equal("Convenio: Conv" + n + "    Saldo: " + 2500m.ToString("C2"), estado);
                Assert.Equal(1, movimientos);

                // A lowercased prefix plus "*" still finds the agreement.
                Programa.Campo<ToolStripTextBox>(f, "uxTextBox").Text = "conv" + n.ToLower().Substring(0, 3) + "*";
                Programa.Click(f, "uxButtonBuscar_Click");
                DataGridView grid = Programa.Campo<DataGridView>(f, "uxDataGridViewConvenios");
                // The grid's pkCliente column holds the agreement's key.
                Assert.Equal(pk.ToString(), grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["Empresa"].Value.Equals("Conv" + n)).Cells["pkCliente"].Value.ToString());
                Programa.Campo<ToolStripTextBox>(f, "uxTextBox").Text = "Conv" + n;
                Programa.Click(f, "uxButtonBuscar_Click");
                grid.Rows[0].Selected = true;
                using (new Dialogos(e =>
                {
                    Assert.Equal("K" + n, Control<TextBox>(e, "uxTxtCodigoBarra").Text);
                    Control<TextBox>(e, "uxTxtEmpresa").Text = "Empresa" + n;
                    Programa.Click(e, "uxToolStripButtonGuardar_Click");
                    return DialogResult.Cancel;
                }))
                    Programa.Click(f, "uxDataGridViewConvenios_DoubleClick");
                // The edit saved in the dialog shows in the grid's Cliente column after it closes.
                Assert.Equal("Empresa" + n, grid.Rows[0].Cells["Cliente"].Value);
                // Editing the agreement leaves its balance unchanged.
                Assert.Equal(2500m, Dec("select SpaPesos from Convenio where pkConvenio = @p0", pk));

                using (var d = new Dialogos())
                {
                    Programa.Click(f, "uxButtonBorrar_Click");
                    // The delete records only the success message, and the agreement is only
                    // flagged as deleted.
                    Assert.Equal(new[] { "Información|Se borro exitosamente!" }, d.Vistos);
                }
                Assert.Equal("True", Programa.Uno("select FueBorrado from Convenio where pkConvenio = @p0", pk));
                Assert.Equal(0, grid.Rows.Count);
            }
        }

        [Fact]
        public void DeleteRefusedForCashierWithSalesAndForAgreementWithCustomers()
        {
            Programa.Iniciar();
            string n = Unico();
            int pk = ClienteConVenta("Dora" + n, "D" + n, 0);
            int convenio = Programa.Insertar("insert into Convenio (Nombre, FueBorrado) values (@p0, 0)", "Conv" + n);
            // A customer assigned to the agreement, which blocks the agreement's deletion.
            Programa.Insertar("insert into Cliente (Nombre, fkConvenio, FueBorrado) values (@p0, @p1, 0)", "Eli" + n, convenio);
            Usuario("caj" + n, Seguridad.Roles.Cajero);
            Programa.Entrar("caj" + n, "clave");
            try
            {
                using (var f = new uxFormClientes())
                using (var d = new Dialogos())
                {
                    f.Show();
                    Buscar(f, "D" + n);
                    Programa.Click(f, "uxButtonBorrar_Click");
                    Assert.Equal(new[] { "Error|No tiene permisos para borrar un cliente con ventas." }, d.Vistos);
                }
                // The refused delete leaves the customer and its sale in place.
                Assert.Equal("False", Programa.Uno("select FueBorrado from Cliente where pkCliente = @p0", pk));
                Assert.Equal("1", Programa.Uno("select count(*) from Venta where fkCliente = @p0", pk));

                using (var f = new uxFormConvenios())
                using (var d = new Dialogos())
                {
                    f.Show();
                    Programa.Campo<ToolStripTextBox>(f, "uxTextBox").Text = "Conv" + n;
                    Programa.Click(f, "uxButtonBuscar_Click");
                    Programa.Campo<DataGridView>(f, "uxDataGridViewConvenios").Rows[0].Selected = true;
                    Programa.Click(f, "uxButtonBorrar_Click");
                    // The warning comes before any deletion, and FueBorrado stays False.
                    Assert.Equal(new[] { "Advertencia|Este convenio tiene clientes asignados" }, d.Vistos);
                }
                Assert.Equal("False", Programa.Uno("select FueBorrado from Convenio where pkConvenio = @p0", convenio));
            }
            finally { Programa.Entrar(); }
        }

        [Fact]
        public void RecordValidationAndTopUpRights()
        {
            Programa.Iniciar();
            string n = Unico();
            // Starts with 100 in the wallet, which the refused top-up must leave unchanged.
            int pk = Programa.Insertar("insert into Cliente (Nombre, SpaPesos, FueBorrado) values (@p0, 100, 0)", "Fer" + n);
            // Its barcode "K" + n is reused below to test the unique key.
            Programa.Insertar("insert into Convenio (Nombre, CodigoBarra, FueBorrado) values (@p0, @p1, 0)", "Conv" + n, "K" + n);
            Usuario("sup" + n, Seguridad.Roles.Supervisor);
            Programa.Entrar("sup" + n, "clave");
            // The culture is saved here and restored in finally, after the es-MX step changes it.
            var cultura = System.Threading.Thread.CurrentThread.CurrentCulture;
            try
            {
                // A supervisor tops up at most 50.
                using (var f = new FormMembresia(pk))
                using (var d = new Dialogos(Escribir("60"), Si))
                {
                    Programa.Click(f, "uxBtnAbonar_Click");
                    // The third recorded dialog is the refusal, and neither the balance nor
                    // ClienteAbono changes.
                    Assert.Equal("Alto|No puede abonar mas de lo facturado.", d.Vistos[2]);
                }
                Assert.Equal(100m, Dec("select SpaPesos from Cliente where pkCliente = @p0", pk));
                Assert.Equal("0", Programa.Uno("select count(*) from ClienteAbono where fkCliente = @p0", pk));

                // Only Socio edits the membership panel, also for a customer with a membership car.
                int socio = Programa.Insertar("insert into Cliente (Nombre, FechaContrato, FueBorrado) values (@p0, getdate(), 0)", "Hugo" + n);
                int tipo = Programa.Insertar("insert into TipoMembresia (Nombre) values (@p0)", "Plata" + n);
                Programa.Insertar("insert into Auto (fkCliente, Matricula, fkCategoria, fkTipoMembresia) values (@p0, @p1, 1, @p2)", socio, "R" + n, tipo);
                using (var f = new FormMembresia(socio))
                {
                    f.Show();
                    TabControl tabs = Control<TabControl>(f, "uxTabControl");
                    tabs.SelectedTab = tabs.TabPages["uxTabMembresias"];
                    Assert.False(Control<Panel>(f, "uxPanelMembresia").Enabled);
                }

                // A new customer needs a name, and in Mexico invoicing needs the fiscal address.
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("es-MX");
                using (var f = new FormMembresia())
                using (var d = new Dialogos())
                {
                    // The first save has no name and gives the warning; with a name and invoicing
                    // ticked, the second stops on the empty street, so two messages are recorded
                    // and no row is stored.
                    Programa.Click(f, "uxToolStripButtonGuardar_Click");
                    Control<TextBox>(f, "uxTxtNombre").Text = "Gil" + n;
                    Control<CheckBox>(f, "uxGenerarFacturaCheckBox").Checked = true;
                    Programa.Click(f, "uxToolStripButtonGuardar_Click");
                    Assert.Equal(new[] { "Advertencia|Olvido poner el nombre!", "Error|La calle esta vacia" }, d.Vistos);
                }
                Assert.Equal("0", Programa.Uno("select count(*) from Cliente where Nombre = @p0", "Gil" + n));

                // An agreement's key is unique; its top-up needs the agreement applied.
                using (var f = new FormConvenioEdit())
                using (var d = new Dialogos())
                {
                    f.Show();
                    // The top-up button stays disabled until the agreement is applied.
                    Assert.False(Control<Button>(f, "uxBtnAbonar").Enabled);
                    Control<CheckBox>(f, "uxRBAplicarConvenio").Checked = true;
                    Assert.True(Control<Button>(f, "uxBtnAbonar").Enabled);
                    Control<TextBox>(f, "uxTxtNombre").Text = "Otro" + n;
                    Control<TextBox>(f, "uxTxtCodigoBarra").Text = "K" + n;
                    Control<TextBox>(f, "uxPuntosEntradaTextBox").Text = "0";
                    Programa.Click(f, "uxToolStripButtonGuardar_Click");
                    // The barcode matches the agreement inserted above, so the save is refused and
                    // "Otro" + n is not stored.
                    Assert.Equal(new[] { "Error|Esa clave ya ha sido utilizada por otro convenio, intente otra" }, d.Vistos);
                }
                Assert.Equal("0", Programa.Uno("select count(*) from Convenio where Nombre = @p0", "Otro" + n));

                // A permanent discount that is not a number is refused.
                using (var f = new FormConvenioEdit())
                using (var d = new Dialogos())
                {
                    Control<TextBox>(f, "uxTxtNombre").Text = "Desc" + n;
                    Control<CheckBox>(f, "uxCBDescuento").Checked = true;
                    // "diez" is not a number, so the save gives the missing-discount warning.
                    Control<TextBox>(f, "uxTxtDescuentoPermanente").Text = "diez";
                    Programa.Click(f, "uxToolStripButtonGuardar_Click");
                    Assert.Equal(new[] { "Advertencia|Olvido poner el descuento permanente!" }, d.Vistos);
                }
                Assert.Equal("0", Programa.Uno("select count(*) from Convenio where Nombre = @p0", "Desc" + n));
            }
            finally
            {
                // Restores the culture and the default user even when an assertion fails.
                System.Threading.Thread.CurrentThread.CurrentCulture = cultura;
                Programa.Entrar();
            }
        }
    }
}

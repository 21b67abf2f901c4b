using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DNet.Tools;
using Xunit;

namespace CarWash.Tests
{
    public class ClientesTests
    {
        // Inserts a row for the test's own data and gives its identity.
        static int Insertar(string sql, params object[] valores)
        {
            Hashtable p = new Hashtable();
            for (int i = 0; i < valores.Length; i++) p.Add("p" + i, valores[i]);
            return Database.NotNullInt(new Database().GetOne(sql + "; select SCOPE_IDENTITY()", p));
        }

        static decimal Dec(string sql)
        {
            return Database.NotNullDec(Programa.Uno(sql));
        }

        static string Unico()
        {
            return Guid.NewGuid().ToString("N").Substring(0, 6).ToUpper();
        }

        // A customer with one car and one charged sale of that car.
        static int ClienteConVenta(string nombre, string placa, decimal spaPesos, out int pkAuto)
        {
            int pk = Insertar("insert into Cliente (Nombre, Apellidos, SpaPesos, FueBorrado) values (@p0, 'Prueba', @p1, 0)", nombre, spaPesos);
            pkAuto = Insertar("insert into Auto (fkCliente, Matricula, fkCategoria) values (@p0, @p1, 1)", pk, placa);
            Insertar("insert into Venta (fkStatus, fkCliente, fkAuto, Fecha, Total) values (1, @p0, @p1, getdate(), 80)", pk, pkAuto);
            return pk;
        }

        static int Usuario(string nombre, Seguridad.Roles rol)
        {
            return Insertar("insert into Usuario (Usuario, Contrasenia, fkRol, EstaActivo) values (@p0, 'clave', @p1, 1)", nombre, (int)rol);
        }

        static DataGridView Buscar(uxFormClientes f, string texto)
        {
            Programa.Campo<ToolStripTextBox>(f, "uxTextBox").Text = texto;
            Programa.Click(f, "uxButtonBuscar_Click");
            DataGridView grid = Programa.Campo<DataGridView>(f, "uxDataGridViewClientes");
            if (grid.Rows.Count > 0) grid.Rows[0].Selected = true;
            return grid;
        }

        [Fact]
        public void ClientesSearchOpenAndDeleteWithSales()
        {
            Programa.Entrar();
            string n = Unico(), nombre = "Ana" + n;
            int pkAuto;
            int pk = ClienteConVenta(nombre, "C" + n, 0, out pkAuto);
            using (var main = new FormMain())
            {
                Programa.Click(main, "uxMenuItemClientes_Click");
                uxFormClientes f = (uxFormClientes)main.MdiChildren.Single(x => x is uxFormClientes);
                DataGridView grid = Buscar(f, "C" + n);
                Assert.Equal(1, grid.Rows.Count);
                Assert.Equal(nombre + " Prueba", grid.Rows[0].Cells["Cliente"].Value);

                string abierto = null;
                using (new Dialogos(d => { abierto = Programa.Campo<TextBox>(d, "uxTxtNombre").Text; return DialogResult.Cancel; }))
                    Programa.Click(f, "uxDataGridViewClientes_DoubleClick");
                Assert.Equal(nombre, abierto);

                using (var d = new Dialogos(Dialogos.Responder(DialogResult.Yes), Dialogos.Responder(DialogResult.Yes)))
                {
                    Programa.Click(f, "uxButtonBorrar_Click");
                    Assert.StartsWith("¡ADVERTENCIA!|Este cliente tiene 1 venta(s)", d.Vistos[0]);
                    Assert.Contains("Se borro exitosamente!", d.Vistos[2]);
                }
                Assert.Equal("True", Programa.Uno("select FueBorrado from Cliente where pkCliente = " + pk));
                Assert.Equal("0", Programa.Uno("select count(*) from Venta where fkCliente = " + pk));
                Assert.Equal("0", Programa.Uno("select count(*) from Auto where fkCliente = " + pk));
                Assert.Equal(0, grid.Rows.Count);
                Assert.Contains("Nombre:" + nombre, new Auditoria().Reporte());
            }
        }

        static Func<Form, DialogResult> Escribir(string texto)
        {
            return f =>
            {
                f.Controls.OfType<TextBox>().First().Text = texto;
                f.AcceptButton.PerformClick();
                return DialogResult.None;
            };
        }

        static T Control<T>(Form f, string nombre)
        {
            return Programa.Campo<T>(f, nombre);
        }

        [Fact]
        public void MembresiaDataCarsMergeMembershipTopUpAndStatement()
        {
            Programa.Entrar();
            string n = Unico(), placa = "M" + n;
            int autoOtro;
            int otro = ClienteConVenta("Beto" + n, placa, 300, out autoOtro);
            int tipo = Insertar("insert into TipoMembresia (Nombre) values (@p0)", "Oro" + n);
            Insertar("insert into MembresiaPrecio (fkTipoMembresia, fkCategoria, Precio) values (@p0, 1, 450)", tipo);

            FormMembresia f = new FormMembresia();
            f.Show();
            Control<TextBox>(f, "uxTxtNombre").Text = "Carla" + n;
            Control<TextBox>(f, "uxTxtEmpresa").Text = "Empresa" + n;
            Control<TextBox>(f, "uxTxtRFC").Text = "XAXX010101000";
            using (var d = new Dialogos())
                Programa.Click(f, "uxToolStripButtonGuardar_Click");
            int pk = int.Parse(Control<Label>(f, "uxLabelID").Text);
            Assert.Equal("Empresa" + n, Programa.Uno("select NombreEmpresa from Cliente where Nombre = 'Carla" + n + "'"));

            // The customer's car gets the plate of the other customer's car: its sales and wallet move here.
            Insertar("insert into Auto (fkCliente, Matricula, fkCategoria) values (@p0, @p1, 1)", pk, "N" + n);
            f.MostrarPaginaAutos();
            DataGridView grid = Control<DataGridView>(f, "uxDataGridAutos");
            grid.Rows[0].Cells["uxCmbTipoMembresia"].Value = tipo;
            grid.CurrentCell = grid.Rows[0].Cells["Matricula"];
            using (var d = new Dialogos())
            {
                grid.BeginEdit(true);
                grid.EditingControl.Text = placa.ToLower();
                grid.EndEdit();
                Assert.Equal(new[] { "Advertencia|¡Esta placa ya existe en el sistema!" }, d.Vistos);
            }
            using (var d = new Dialogos(Dialogos.Responder(DialogResult.Yes)))
            {
                Programa.Click(f, "uxToolStripButtonGuardar_Click");
                Assert.StartsWith("Advertencia: Procedimiento irreversible!. |Ya existe un auto de otro cliente con la(s) placa(s) " + placa, d.Vistos[0]);
            }
            Assert.Equal(pk.ToString(), Programa.Uno("select fkCliente from Venta where fkAuto = (select pkAuto from Auto where Matricula = '" + placa + "')"));
            Assert.Equal("0", Programa.Uno("select count(*) from Cliente where pkCliente = " + otro));
            Assert.Equal(300m, Dec("select SpaPesos from Cliente where pkCliente = " + pk));

            TabControl tabs = Control<TabControl>(f, "uxTabControl");
            tabs.SelectedTab = tabs.TabPages["uxTabMembresias"];
            Assert.Equal(Format.Currency(450m), Control<TextBox>(f, "uxTextBoxTotal").Text);
            Assert.Equal(Format.Currency(450m), Control<TextBox>(f, "uxTextBoxDiferencia").Text);
            using (new Dialogos())
                Programa.Click(f, "uxToolStripButtonGuardar_Click");
            Assert.Equal(450m, Dec("select PrecioContratado from Cliente where pkCliente = " + pk));

            string estado = null; int movimientos = 0, ventas = 0;
            using (new Dialogos(Escribir("1800"), Dialogos.Responder(DialogResult.Yes), e =>
            {
                estado = Control<Label>(e, "uxLabelCliente").Text;
                movimientos = Control<DataGridView>(e, "uxMovimientos").Rows.Count;
                ventas = Control<DataGridView>(e, "uxVentas").Rows.Count;
                return DialogResult.OK;
            }))
            {
                Programa.Click(f, "uxBtnAbonar_Click");
                Programa.Click(f, "uxEstadoDeCuenta_Click");
            }
            Assert.Equal(2100m, Dec("select SpaPesos from Cliente where pkCliente = " + pk));
            Assert.Equal(1800m, Dec("select AbonoSpaPesos from ClienteAbono where SaldoSpaPesos = 2100 and fkCliente = " + pk));
            Assert.Equal("15", Control<ComboBox>(f, "uxComboBoxDescuentoPermanente").Text);
            Assert.Contains(Format.Currency(2100m), estado);
            Assert.Equal(1, movimientos);
            Assert.Equal(1, ventas);
            f.Close();
            Assert.True(f.IsDisposed);
        }
    }
}

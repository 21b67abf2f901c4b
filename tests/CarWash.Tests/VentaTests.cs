using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CarWash.Properties;
using DNet.Tools;
using Xunit;

namespace CarWash.Tests
{
    public class VentaTests
    {
        static string Nuevo()
        {
            return Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper();
        }

        static int Insertar(string tabla, params object[] valores)
        {
            var db = new Database();
            DataTable t = db.GetTable("SELECT top 0 * FROM " + tabla);
            DataRow r = t.NewRow();
            for (int i = 0; i < valores.Length; i += 2) r[(string)valores[i]] = valores[i + 1];
            t.Rows.Add(r);
            db.UpdateTable(t);
            return db.LastIdentity;
        }

        /// <summary>Logs in a new user of that role; with abrir, his register is opened for the day.</summary>
        static string Usuario(Seguridad.Roles rol, bool abrir = true)
        {
            Programa.Iniciar();
            // Saved as FormConfiguracion does: the sale reloads the settings before it prints.
            Settings.Default.Impresora = "PDF";
            Settings.Default.SmtpServer = "127.0.0.1";
            Settings.Default.SmtpPort = "2525";
            Settings.Default.Save();
            string u = "u" + Nuevo();
            Insertar("Usuario", "Usuario", u, "Contrasenia", "x", "fkRol", (int)rol, "EstaActivo", true);
            Programa.Entrar(u, "x");
            if (abrir) Caja.Actual().AbrirCaja(100, 0);
            return u;
        }

        static int Cliente(params object[] valores)
        {
            return Insertar("Cliente", new object[] { "Nombre", "Cliente " + Nuevo(), "EnviarCorreo", false, "GenerarFactura", false }.Concat(valores).ToArray());
        }

        static Func<Form, DialogResult> Llenar(string campo, string texto, string boton = null)
        {
            return f =>
            {
                Programa.Campo<TextBox>(f, campo).Text = texto;
                if (boton == null) return DialogResult.OK;
                Programa.Campo<Button>(f, boton).PerformClick();
                return DialogResult.None;
            };
        }

        static Func<Form, DialogResult> Pagar(string monto, bool usd = false, int tipoPago = 1)
        {
            return f =>
            {
                if (usd) Programa.Campo<RadioButton>(f, "uxButtonUSD").Checked = true;
                Programa.Campo<ComboBox>(f, "uxComboBoxTipoPago").SelectedValue = tipoPago;
                return Llenar("uxTextBoxPago", monto, "uxButtonTerminar")(f);
            };
        }

        static void Seleccionar(ListControl lista, string texto)
        {
            lista.SelectedIndex = ((DataView)lista.DataSource).Cast<DataRowView>().ToList().FindIndex(r => r["Nombre"].ToString() == texto);
        }

        /// <summary>Starts a sale on the sale screen for what is typed in the plate box.</summary>
        static uxFormVentas Iniciar(string matricula, params Func<Form, DialogResult>[] respuestas)
        {
            var v = new uxFormVentas();
            v.Show();
            Programa.Campo<TextBox>(v, "uxTextBoxMatricula").Text = matricula;
            using (new Dialogos(respuestas))
                Programa.Click(v, "uxButtonIr_Click");
            return v;
        }

        static void Agregar(uxFormVentas v, string servicio)
        {
            Seleccionar(Programa.Campo<ListBox>(v, "uxListBoxServicios"), servicio);
            Programa.Click(v, "uxButtonAgregarServicio_Click");
        }

        static string Texto(Form f, string campo)
        {
            return Programa.Campo<TextBox>(f, campo).Text;
        }

        [Fact]
        public void AbrirCajaPideElMontoDeApertura()
        {
            string u = Usuario(Seguridad.Roles.Supervisor, false);
            using (var v = new uxFormVentas())
            using (var d = new Dialogos(Llenar("uxTextEfectivo", "0"), Llenar("uxTextEfectivo", "500")))
            {
                Assert.False(Programa.Campo<Panel>(v, "uxPanelArriba").Enabled);
                Programa.Click(v, "uxButtonAbrirCaja_Click");
                Assert.Equal(2, d.Vistos.Count(x => x.EndsWith("uxFormCajaMovimiento")));
                Assert.True(Programa.Campo<Panel>(v, "uxPanelArriba").Enabled);
                Assert.Equal("500", Programa.Uno("select cast(Efectivo as int) from CajaMovimiento m inner join Usuario u on u.pkUsuario = m.fkUsuario where TipoMovimiento = 0 and u.Usuario = '" + u + "'"));
                Assert.Equal(Caja.EnumStatus.Abierta, Caja.Actual().Status);
            }
        }

        [Fact]
        public void VentaCompletaDesdeLaPantalla()
        {
            Usuario(Seguridad.Roles.Supervisor);
            string barra = "CB" + Nuevo();
            int cliente = Cliente("CodigoBarra", barra);
            Insertar("Auto", "fkCliente", cliente, "Matricula", "A" + Nuevo(), "fkCategoria", 1);
            string placa = "B" + Nuevo();
            Insertar("Auto", "fkCliente", cliente, "Matricula", placa, "fkCategoria", 2, "Marca", "Ford");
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
                Assert.Equal(280m, Database.CleanMoney(Texto(v, "uxTxtTotal")));
                var grid = Programa.Campo<DataGridView>(v, "uxDataGridViewServiciosCategoria");
                grid.Rows.Cast<DataGridViewRow>().First(r => (decimal)r.Cells["PrecioLista"].Value == 100m).Selected = true;
                Programa.Click(v, "uxBorrarServicioToolStripMenuItem_Click");
                Assert.Equal(180m, Database.CleanMoney(Texto(v, "uxTxtTotal")));

                using (var d = new Dialogos(Pagar("200"), Dialogos.Responder(DialogResult.Yes)))
                    Programa.Click(v, "uxButtonTerminar_Click");
                Assert.True(Programa.Campo<Button>(v, "uxButtonIniciar").Enabled);
            }
            string venta = Programa.Uno("select pkVenta from Venta where fkCliente = " + cliente);
            Assert.Equal("1", Programa.Uno("select fkStatus from Venta where pkVenta = " + venta));
            Assert.Equal("180", Programa.Uno("select cast(Total as int) from Venta where pkVenta = " + venta));
            Assert.Equal("180", Programa.Uno("select cast(sum(Pago) as int) from VentaPago where fkVenta = " + venta));
            Assert.Equal("180", Programa.Uno("select cast(Efectivo as int) from CajaMovimiento where TipoMovimiento = 2 and fkVenta = " + venta));
            Assert.Equal("2", Programa.Uno("select a.fkCategoria from Venta v inner join Auto a on a.pkAuto = v.fkAuto where pkVenta = " + venta));
        }
    }
}

/*
 * Tests of the main window's start-up and menu actions: licence activation, login, role-based
 * menus, start screen, about box, database upgrade, backup, data reset and deletion, and the
 * exchange rate. Each test first calls Programa.Iniciar, which connects and checks the database
 * once, or Programa.Entrar, which also logs in. It then calls FormMain or FormInicio handlers by
 * reflection while a Dialogos answers, in queue order, the modal dialogs they open and records
 * each in Vistos. Settings.Default is static state shared by every test, so Recargar puts the
 * in-memory values back after calls that reload it.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Principal;
using System.Threading;
using System.Windows.Forms;
using CarWash.Properties;
using DNet.Tools;
using Xunit;

namespace CarWash.Tests
{
    public class InicioTests
    {
        /// <summary>
        /// Accepts a dialog with OK; between failed logins it dismisses the error message box.
        /// </summary>
        static readonly Func<Form, DialogResult> Ok = Dialogos.Responder(DialogResult.OK);

        // Fills the activation dialog and presses Activar; after the refusal the user cancels.
        static readonly Func<Form, DialogResult> ActivarRechazado = f =>
        {
            Programa.Campo<TextBox>(f, "uxTextNombre").Text = "Prueba";
            Programa.Campo<TextBox>(f, "uxTextEmail").Text = "prueba@example.com";
            Programa.Campo<TextBox>(f, "uxTextClave").Text = "CLAVE-INVENTADA";
            // The click runs inside this answer, so the refusal message box it opens is answered
            // by the same Dialogos (next queued answer, or OK) before Cancel closes the activation
            // form.
            Programa.Campo<Button>(f, "uxButtonActivar").PerformClick();
            return DialogResult.Cancel;
        };

        static string Nuevo(string prefijo)
        {
            // Prefix plus the first 8 hex digits of a dash-less GUID, e.g. "Borrar" becomes
            // "Borrar3f2a9c1b", so rows from earlier runs never match a test's name.
            return prefijo + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        static string Cliente(string nombre)
        {
            // Needs a name of at least 10 characters for the plate below; names from Nuevo have
            // that whenever the prefix has 2 or more characters.
            Programa.Uno("INSERT INTO Cliente (Nombre, Apellidos) VALUES (@p0, 'Prueba')", nombre);
            // MAX finds the row just inserted because test parallelization is turned off for the
            // assembly.
            string pk = Programa.Uno("SELECT MAX(pkCliente) FROM Cliente");
            // The plate is the first 10 characters of the name, e.g. "Borrar3f2a"; the key comes
            // back as a string, so it is parsed here.
            Programa.Uno("INSERT INTO Auto (fkCliente, Matricula) VALUES (@p0, @p1)", int.Parse(pk), nombre.Substring(0, 10));
            return pk;
        }

        static string Contar(string tabla, string condicion, object valor)
        {
            // Table and condition go into the SQL text as given; only the value is a parameter
            // (@p0). The count comes back as a string, which is why tests compare it with "0" or
            // "1".
            return Programa.Uno("SELECT COUNT(*) FROM " + tabla + " WHERE " + condicion, valor);
        }

        // Licencia.Validar, Autentificar and the exchange rate reload the settings: the ones the
        // tests set in memory come back.
        static void Recargar()
        {
            // The same four values Programa.Iniciar sets; the connection string is taken back from
            // Database.
            Settings.Default["CarWashMainConnection"] = Database.GetConnectionString;
            Settings.Default.Impresora = "PDF";
            Settings.Default.SmtpServer = "127.0.0.1";
            Settings.Default.SmtpPort = "2525";
        }

        // The start screen as shown inside the main window (its parent is not shown in the tests).
        static FormInicio Inicio(FormMain main)
        {
            // Single throws unless exactly one start screen is among the MDI children.
            FormInicio inicio = main.MdiChildren.OfType<FormInicio>().Single();
            // The child is never shown here, so its Load handler is called by hand.
            Programa.Click(inicio, "FormInicio_Load");
            return inicio;
        }

        static void Anonimo()
        {
            // An empty name with no roles, so a test can check that the name is still empty when
            // no login succeeds.
            Thread.CurrentPrincipal = new GenericPrincipal(new GenericIdentity(""), new string[0]);
        }

        static void Esperar(Func<bool> condicion)
        {
            // Pumps messages at most 100 times with 20 ms pauses and returns quietly on timeout;
            // the assertions that follow report the failure.
            for (int i = 0; i < 100 && !condicion(); i++) { Application.DoEvents(); Thread.Sleep(20); }
        }

        [Fact]
        public void UnactivatedCopyEndsAtRefusedActivation()
        {
            Programa.Iniciar();
            Anonimo();
            string clave = Settings.Default.ClaveActivacion;
            var main = new FormMain();
            using (var d = new Dialogos(ActivarRechazado))
            {
                // Showing the form runs its Load, which here ends at the activation dialog, so the
                // window closes itself.
                main.Show();
                Esperar(() => main.IsDisposed);
                Recargar();
                Assert.True(main.IsDisposed);
                // Each entry is "caption|message", or "caption|type name" for a form, so element 1
                // is the first dialog's form type.
                Assert.Equal("FormActivar", d.Vistos[0].Split('|')[1]);
                Assert.Contains(d.Vistos, v => v.Contains("no activó esta copia"));
                // Start-up ends before any login form is shown.
                Assert.DoesNotContain(d.Vistos, v => v.EndsWith("uxFormRegistro"));
                Assert.False(Licencia.Cliente.CopiaActiva);
                Assert.Equal(clave, Settings.Default.ClaveActivacion);
                Assert.Equal("", Thread.CurrentPrincipal.Identity.Name);
            }
        }

        [Fact]
        public void MenuActivationRefusedKeepsCopyAsItWas()
        {
            Programa.Entrar();
            var cliente = Licencia.Cliente;
            string clave = Settings.Default.ClaveActivacion;
            using (var main = new FormMain())
            using (var d = new Dialogos(f =>
                {
                    // Without a valid e-mail nothing is sent; then the server refuses.
                    Programa.Campo<TextBox>(f, "uxTextEmail").Text = "sin-arroba";
                    Programa.Campo<Button>(f, "uxButtonActivar").PerformClick();
                    // The invalid e-mail gives a message box and keeps the form open; the shared
                    // answer then fills valid fields and gets the refusal.
                    return ActivarRechazado(f);
                }))
            {
                Programa.Click(main, "uxMenuActivar_Click");
                // Vistos[0] is the activation form, [1] the e-mail warning and [2] the refusal.
                Assert.Contains("correo electrónico válido", d.Vistos[1]);
                Assert.Contains("no activó esta copia", d.Vistos[2]);
                // A refused activation leaves the licence's Cliente object itself in place, not a
                // new one.
                Assert.Same(cliente, Licencia.Cliente);
                Assert.Equal(clave, Settings.Default.ClaveActivacion);
                Assert.Equal("DEMO &Activa", Programa.Campo<ToolStripMenuItem>(main, "uxMenuActivar").Text);
            }
        }

        [Fact]
        public void LoginSetsRoleMenusAndStartScreen()
        {
            Programa.Iniciar();
            Anonimo();
            using (var main = new FormMain())
            using (var d = new Dialogos(Programa.Login("admin", "equivocada"), Dialogos.Responder(DialogResult.OK), Programa.Login("admin", "dotnet")))
            {
                // Queue order: wrong password, OK on the error message, then the right password;
                // three dialogs in all.
                Programa.Llamar(main, "Autentificar");
                Recargar();
                Assert.Equal("admin", Thread.CurrentPrincipal.Identity.Name);
                Assert.True(Thread.CurrentPrincipal.IsInRole("Cajero"));
                Assert.True(Programa.Campo<ToolStripMenuItem>(main, "uxMenuItemCatalogos").Enabled);
                Assert.Contains(main.MdiChildren, f => f is FormInicio);
                Assert.Equal(3, d.Vistos.Count);
            }
        }

        [Fact]
        public void CashierLoginGetsOnlyCashierMenus()
        {
            Programa.Iniciar();
            string usuario = Nuevo("caj");
            // The cashier role is stored as the enum's integer value.
            Programa.Uno("INSERT INTO Usuario (Usuario, Contrasenia, fkRol, EstaActivo) VALUES (@p0, 'clave', @p1, 1)", usuario, (int)Seguridad.Roles.Cajero);
            using (var main = new FormMain())
            using (new Dialogos(Programa.Login(usuario, "clave")))
            {
                Programa.Llamar(main, "Autentificar");
                Recargar();
                Assert.Contains(usuario, Programa.Campo<ToolStripStatusLabel>(main, "uxStatusLabel").Text);
                Assert.True(Programa.Campo<ToolStripMenuItem>(main, "uxMenuItemPuntoVenta").Enabled);
                Assert.True(Programa.Campo<ToolStripMenuItem>(main, "uxMenuItemClientes").Enabled);
                // The menu name passed to Assert.False names the menu that fails.
                foreach (string menu in new[] { "uxMenuItemCatalogos", "uxMenuItemRespaldarDatos", "uxMenuItemInventarios", "uxMenuReportes", "uxMenuItemReiniciarDatos" })
                    Assert.False(Programa.Campo<ToolStripMenuItem>(main, menu).Enabled, menu);
                FormInicio inicio = Inicio(main);
                Assert.False(Programa.Campo<ToolStripButton>(inicio, "uxButtonAdmonClientes").Enabled);
            }
        }

        [Fact]
        public void ThreeFailedTriesOrCancelEndTheProgram()
        {
            Programa.Iniciar();
            Anonimo();
            var mal = Programa.Login("admin", "equivocada");
            // Two ways out: three wrong passwords, each followed by OK on its error message, or a
            // single Cancel on the login form.
            var salidas = new[] { new[] { mal, Ok, mal, Ok, mal, Ok }, new[] { Dialogos.Responder(DialogResult.Cancel) } };
            foreach (var respuestas in salidas)
            {
                var main = new FormMain();
                // Reading Handle creates the window without showing it.
                IntPtr ventana = main.Handle;
                using (var d = new Dialogos(respuestas))
                {
                    Programa.Llamar(main, "Autentificar");
                    Esperar(() => main.IsDisposed);
                    Recargar();
                    Assert.True(main.IsDisposed);
                    // Every queued answer is used and no extra dialog appears.
                    Assert.Equal(respuestas.Length, d.Vistos.Count);
                    Assert.Equal("", Thread.CurrentPrincipal.Identity.Name);
                }
            }
        }

        [Fact]
        public void StartScreenShowsLogoOpensScreensAndKeepsCheckBox()
        {
            Programa.Entrar();
            bool noMostrar = Settings.Default.NoMostrarInicioWeb;
            using (var main = new FormMain())
            {
                Programa.Llamar(main, "InicializarInicio");
                FormInicio inicio = Inicio(main);
                Assert.NotNull(Programa.Campo<PictureBox>(inicio, "pictureBox1").Image);
                Assert.True(Programa.Campo<ToolStripButton>(inicio, "uxButtonAdmonClientes").Enabled);
                Programa.Click(inicio, "uxButtonAdmonClientes_Click");
                Programa.Click(inicio, "uxButtonPuntoVenta_Click");
                Assert.Contains(main.MdiChildren, f => f is uxFormClientes);
                Assert.Contains(main.MdiChildren, f => f is uxFormVentas);

                // Reloading before and after the change shows that checking the box saves the
                // setting to disk, not just in memory.
                Settings.Default.Reload();
                Programa.Campo<CheckBox>(inicio, "uxCheckBoxNoMostrar").Checked = !noMostrar;
                Settings.Default.Reload();
                // The Reload calls dropped the in-memory values the tests set.
                Recargar();
                Assert.Equal(!noMostrar, Settings.Default.NoMostrarInicioWeb);
                // A new start screen reads the stored value into its check box.
                using (var otra = new FormInicio())
                    Assert.Equal(!noMostrar, Programa.Campo<CheckBox>(otra, "uxCheckBoxNoMostrar").Checked);
                // Puts the stored value back as it was before the test.
                Programa.Campo<CheckBox>(inicio, "uxCheckBoxNoMostrar").Checked = noMostrar;
                Recargar();
            }
        }

        [Fact]
        public void AboutBoxShowsAssemblyAttributes()
        {
            Programa.Entrar();
            string titulo = null, producto = null, version = null, empresa = null;
            using (var main = new FormMain())
            using (new Dialogos(f =>
                {
                    titulo = f.Text;
                    producto = Programa.Campo<Label>(f, "labelProductName").Text;
                    version = Programa.Campo<Label>(f, "labelVersion").Text;
                    empresa = Programa.Campo<Label>(f, "labelCompanyName").Text;
                    Programa.Campo<Button>(f, "okButton").PerformClick();
                    return DialogResult.None;
                }))
                Programa.Click(main, "uxMenuAcercade_Click");
            Assert.Equal("About CarWash", titulo);
            Assert.Equal("CarWash", producto);
            // Depends on the assembly version the program is built with.
            Assert.Equal("Version 1.0.114.0", version);
            Assert.NotEqual("", empresa);
        }

        [Fact]
        public void StartUpgradesOlderDatabaseTo114()
        {
            Programa.Entrar();
            // Dropping two tables and setting the stored version to 110 makes VerificarBaseDeDatos
            // upgrade the schema, leaving both tables recreated and empty.
            Programa.Uno("DROP TABLE ConvenioAbono");
            Programa.Uno("DROP TABLE Factura");
            Programa.Uno("UPDATE Configuracion SET VersionBaseDeDatos = @p0", 110);
            using (var main = new FormMain())
                Programa.Llamar(main, "VerificarBaseDeDatos");
            Assert.Equal("114", Programa.Uno("SELECT VersionBaseDeDatos FROM Configuracion"));
            Assert.Equal("0", Programa.Uno("SELECT COUNT(*) FROM ConvenioAbono"));
            Assert.Equal("0", Programa.Uno("SELECT COUNT(*) FROM Factura"));
        }

        [Fact]
        public void BackupWritesTheChosenFile()
        {
            Programa.Entrar();
            string nombre = Nuevo("Respaldo");
            Cliente(nombre);
            string archivo = Path.Combine(Path.GetTempPath(), nombre + ".bak");
            using (var main = new FormMain())
            using (var d = new Dialogos(f =>
                {
                    // The save dialog's file-name box is found by its default text "carwash",
                    // searching the whole control tree.
                    ComboBox nombreArchivo = Todos(f).OfType<ComboBox>().First(c => c.Text == "carwash");
                    nombreArchivo.Text = archivo;
                    ((Button)f.AcceptButton).PerformClick();
                    return DialogResult.None;
                }))
            {
                Programa.Click(main, "uxMenuItemRespaldarDatos_Click");
                // Only the file dialog appears; a message box would add a second entry.
                Assert.Single(d.Vistos);
            }
            // The backup file holds the customer name as readable text.
            Assert.Contains(nombre, File.ReadAllText(archivo));
            File.Delete(archivo);
        }

        static System.Collections.Generic.IEnumerable<Control> Todos(Control padre)
        {
            foreach (Control c in padre.Controls)
            {
                yield return c;
                foreach (Control h in Todos(c)) yield return h;
            }
        }

        [Fact]
        public void ResetAllDataBringsBackSeedData()
        {
            Programa.Entrar();
            string nombre = Nuevo("Reinicio");
            Cliente(nombre);
            using (var main = new FormMain())
            using (var d = new Dialogos(Dialogos.Responder(DialogResult.Yes)))
            {
                // Yes answers the confirmation; later dialogs get OK, and the last one is the
                // success message.
                Programa.Click(main, "borrarTodoYComenzarDeCeroToolStripMenuItem_Click");
                Assert.Contains("limpiado exitosamente", d.Vistos.Last());
            }
            Assert.Equal("0", Contar("Cliente", "Nombre = @p0", nombre));
            // The reset rebuilds the database at version 114 with seed data such as departments.
            Assert.Equal("114", Programa.Uno("SELECT VersionBaseDeDatos FROM Configuracion"));
            Assert.NotEqual("0", Programa.Uno("SELECT COUNT(*) FROM Departamento"));
        }

        [Fact]
        public void DeleteSalesAndCustomersOnlyOnYes()
        {
            Programa.Entrar();
            string nombre = Nuevo("Borrar");
            string pk = Cliente(nombre);
            // The sale is linked to the customer; car key 0 is enough for this test.
            Programa.Uno("INSERT INTO Venta (fkCliente, fkAuto, Fecha) VALUES (@p0, 0, @p1)", int.Parse(pk), DateTime.Now);
            string usuarios = Programa.Uno("SELECT COUNT(*) FROM Usuario");
            using (var main = new FormMain())
            {
                // Answering No leaves the customer in place.
                using (new Dialogos(Dialogos.Responder(DialogResult.No)))
                    Programa.Click(main, "uxBorrarDatosDeVentaYClientes_Click");
                Assert.Equal("1", Contar("Cliente", "Nombre = @p0", nombre));

                using (new Dialogos(Dialogos.Responder(DialogResult.Yes)))
                    Programa.Click(main, "uxBorrarDatosDeVentaYClientes_Click");
            }
            Assert.Equal("0", Contar("Cliente", "Nombre = @p0", nombre));
            Assert.Equal("0", Contar("Auto", "fkCliente = @p0", int.Parse(pk)));
            Assert.Equal("0", Contar("Venta", "fkCliente = @p0", int.Parse(pk)));
            // Users are not deleted with sales and customers.
            Assert.Equal(usuarios, Programa.Uno("SELECT COUNT(*) FROM Usuario"));
        }

        [Fact]
        public void ExchangeRateAskedUntilItIsANumber()
        {
            Programa.Entrar();
            decimal anterior = Settings.Default.TipoCambio;
            decimal nuevo = 17.25m;
            Func<string, Func<Form, DialogResult>> escribir = texto => f =>
            {
                Programa.Campo<TextBox>(f, "uxTexto").Text = texto;
                return DialogResult.OK;
            };
            try
            {
                using (var main = new FormMain())
                using (var d = new Dialogos(escribir("diecisiete"), escribir(nuevo.ToString())))
                {
                    Programa.Click(main, "uxMenuItemFijarTipoCambio_Click");
                    Assert.Equal(2, d.Vistos.Count);
                }
                // Reload shows that the rate was saved to disk.
                Settings.Default.Reload();
                Assert.Equal(nuevo, Settings.Default.TipoCambio);
            }
            finally
            {
                // Restores and saves the original rate; Recargar then puts back the values Reload
                // dropped.
                Settings.Default.TipoCambio = anterior;
                Settings.Default.Save();
                Recargar();
            }
        }
    }
}

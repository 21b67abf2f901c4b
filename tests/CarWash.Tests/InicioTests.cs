using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace CarWash.Tests
{
    public class InicioTests
    {
        static Func<Form, DialogResult> Login(string usuario, string contrasenia)
        {
            return f =>
            {
                Programa.Campo<TextBox>(f, "uxTextBoxUsuario").Text = usuario;
                Programa.Campo<TextBox>(f, "uxTextBoxContrasenia").Text = contrasenia;
                Programa.Campo<Button>(f, "uxIngresar").PerformClick();
                return DialogResult.None;
            };
        }

        [Fact]
        public void LoginSetsRoleMenusAndStartScreen()
        {
            Programa.Iniciar();
            using (var main = new FormMain())
            using (var d = new Dialogos(Login("admin", "equivocada"), Dialogos.Responder(DialogResult.OK), Login("admin", "dotnet")))
            {
                Programa.Llamar(main, "Autentificar");
                Assert.Equal("admin", Thread.CurrentPrincipal.Identity.Name);
                Assert.True(Thread.CurrentPrincipal.IsInRole("Cajero"));
                Assert.True(Programa.Campo<ToolStripMenuItem>(main, "uxMenuItemCatalogos").Enabled);
                Assert.Contains(main.MdiChildren, f => f is FormInicio);
                Assert.Equal(3, d.Vistos.Count);
            }
        }
    }
}

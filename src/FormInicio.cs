/*
 * The start screen of an MDI application. It shows a start page in an embedded browser unless the
 * user's saved setting turns it off. Its toolbar buttons either point the browser at other pages
 * or ask the MDI parent to open the sales or client screens. The checkbox writes straight to
 * application settings, so its state holds across runs and is applied again at once.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

namespace CarWash
{
    public partial class FormInicio : Form
    {
        public FormInicio()
        {
            InitializeComponent();
            // Set after InitializeComponent, so this image replaces whatever the designer
            // resources gave the picture box.
            pictureBox1.Image = Venta.getImagen(246, 50);
        }

        private void uxCheckBoxNoMostrar_CheckedChanged(object sender, EventArgs e)
        {
            CarWash.Properties.Settings.Default.NoMostrarInicioWeb = uxCheckBoxNoMostrar.Checked;
            // Saved at once, so the choice survives a restart even if the form is closed without
            // other action.
            CarWash.Properties.Settings.Default.Save();
            // Unchecking loads the start page right away. Checking loads nothing and leaves the
            // current page on screen.
            CargarPaginaInicio();
        }

        private void FormInicio_Load(object sender, EventArgs e)
        {
            CargarPaginaInicio();

            // This only ever enables the button. Its starting state comes from the designer
            // resources, and no code path disables it.
            if (System.Threading.Thread.CurrentPrincipal.IsInRole(Seguridad.Roles.Supervisor.ToString()))
            {
                uxButtonAdmonClientes.Enabled = true;
            }
        }

        private void CargarPaginaInicio()
        {

            // The address comes from localization, so each language can point at its own page.
            if (!uxCheckBoxNoMostrar.Checked)
                uxWebBrowser.Url = new System.Uri(Localization.Get("UrlInicio"));



        }

        private void uxButtonTutorialesVideo_Click(object sender, EventArgs e)
        {
            uxWebBrowser.Url = new System.Uri("http://tutoriales.example/");
        }

        private void uxButtonContacto_Click(object sender, EventArgs e)
        {
            uxWebBrowser.Url = new System.Uri("http://www.vendor.example/contacto.html");
        }

        private void uxButtonPuntoVenta_Click(object sender, EventArgs e)
        {
            // The form must be an MDI child of a FormMain. Without an MDI parent the cast yields
            // null and the next call throws.
            FormMain formMain = (FormMain)this.MdiParent;
            formMain.MostrarPuntoVenta();
        }

        private void uxButtonAdmonClientes_Click(object sender, EventArgs e)
        {
            FormMain formMain = (FormMain)this.MdiParent;
            formMain.MostrarClientes();
        }
    }
}

/*
 * Activation dialog: sends the name, e-mail and phone with the activation key to the licence
 * server through Licencia.Activar. Only an activation the server grants is kept in the settings
 * Licencia.Validar reads, and only then does the dialog return OK; a refusal is shown.
 */
using System;
using System.Windows.Forms;
using CarWash.Properties;
using DNet.Tools;

namespace CarWash
{
    public partial class FormActivar : Form
    {
        public FormActivar()
        {
            InitializeComponent();
            uxTextNombre.Text = Settings.Default.Nombre;
            uxTextEmail.Text = Settings.Default.Email;
            uxTextTelefono.Text = Settings.Default.Telefono;
            uxTextClave.Text = Settings.Default.ClaveActivacion;
        }

        private void uxButtonActivar_Click(object sender, EventArgs e)
        {
            if (uxTextNombre.Text.Trim() == string.Empty || !Validation.IsValid(Validation.ValidTypeEnum.Email, uxTextEmail.Text))
            {
                Misc.MessageError("Escriba su nombre y un correo electrónico válido.");
                return;
            }

            // Licencia.Activar sends the key from the settings; it is saved only if activation succeeds.
            string claveAnterior = Settings.Default.ClaveActivacion;
            ActivationServiceReferente.Cliente anterior = Licencia.Cliente;
            Settings.Default.ClaveActivacion = uxTextClave.Text.Trim();
            string error = "El servidor de licencias no activó esta copia. Verifique sus datos o consulte a su distribuidor.";
            try
            {
                Licencia.Activar(uxTextNombre.Text.Trim(), uxTextEmail.Text.Trim(), uxTextTelefono.Text.Trim());
            }
            catch (Exception ex)
            {
                TraceLog.Write(ex.Message);
                error = ex.Message;
            }

            if (Licencia.Cliente == anterior)
            {
                Settings.Default.ClaveActivacion = claveAnterior;
                Misc.MessageError(error);
                return;
            }

            Settings.Default.Nombre = uxTextNombre.Text.Trim();
            Settings.Default.Email = uxTextEmail.Text.Trim();
            Settings.Default.Telefono = uxTextTelefono.Text.Trim();
            Settings.Default.TipoLicencia = Licencia.Cliente.TipoLicencia;
            Settings.Default.Save();
            DialogResult = DialogResult.OK;
        }
    }
}

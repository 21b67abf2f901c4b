/*
 * Lets the user edit invoicing account and fiscal details kept in the application's user settings,
 * and saves them only after every field passes validation. Text boxes are bound two-way to those
 * settings with OnPropertyChanged, so typing changes the in-memory settings at once. The two combo
 * boxes are not bound, so they are copied by hand in both directions. Accepting runs the
 * validation chain and saves on success, and the shared close flag tells the FormClosing handler
 * whether the dialog may close.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace CarWash
{
    public partial class FormFacturaConfiguracion : Form
    {
        /// <summary>
        /// Set by the accept handler and read by FormClosing; while it is false, a close asked by
        /// Accept (DialogResult OK) is cancelled. Cancel and the window button close the dialog
        /// whatever its value.
        /// </summary>
        bool close = false;

        public FormFacturaConfiguracion()
        {
            // Must run before InitializeComponent, because the designer code reads
            // Settings.Default when it creates the bindings and sets each Text. Reloading first
            // discards edits a cancelled earlier session left in memory, so the saved values are
            // shown.
            CarWash.Properties.Settings.Default.Reload();

            InitializeComponent();
            // The saved state and country are selected here because the combo boxes have no
            // binding; an empty setting leaves nothing selected, which validation later treats as
            // empty.
            if (!String.IsNullOrEmpty(CarWash.Properties.Settings.Default.FE_ClienteEstado))
                uxEstadoComboBox.SelectedItem = CarWash.Properties.Settings.Default.FE_ClienteEstado;
            else
                uxEstadoComboBox.SelectedIndex = -1;

            if (!String.IsNullOrEmpty(CarWash.Properties.Settings.Default.FE_ClientePais))
                uxPaisComboBox.SelectedItem = CarWash.Properties.Settings.Default.FE_ClientePais;
            else
                uxPaisComboBox.SelectedIndex = -1;
        }

        private void uxAceptar_Click(object sender, EventArgs e)
        {
            // The button's DialogResult is OK, so the form starts closing after this handler
            // returns; the flag set in each branch decides whether FormClosing lets it.
            if (DatosFacturacionValidos())
            {
                // Only the combo values need copying here; each text box already wrote its value
                // into Settings.Default as it changed, so the single Save persists every field
                // together.
                CarWash.Properties.Settings.Default.FE_ClienteEstado = Convert.ToString(uxEstadoComboBox.SelectedItem);
                CarWash.Properties.Settings.Default.FE_ClientePais = Convert.ToString(uxPaisComboBox.SelectedItem);
                CarWash.Properties.Settings.Default.Save();
                close = true;
                // Mono raises FormClosing when the button sets DialogResult, before this handler:
                // the close is asked again now that it is allowed.
                DialogResult = DialogResult.OK;
            }
            else
            {
                close = false;
            }
        }

        /// <summary>
        /// Checks fields in screen order and stops at the first failure, showing its message and
        /// focusing that control. Emptiness is rejected only when the current culture name contains
        /// MX, as in es-MX; under en-US an empty field passes. Length limits and the RFC and e-mail
        /// format checks apply in every culture, and place of issue and phone are never checked.
        /// </summary>
        private bool DatosFacturacionValidos()
        {

            // The account, tax ID and password fields get only this emptiness check, with no
            // length limit.
            if (String.IsNullOrEmpty(this.uxCuentaTextBox.Text) && 
                System.Globalization.CultureInfo.CurrentCulture.Name.Contains("MX"))
            {
                DNet.Tools.Misc.MessageError("La cuenta del usuario esta vacio");
                this.uxCuentaTextBox.Focus();
                return false;
            }

            if (String.IsNullOrEmpty(this.uxRFCTextBox.Text) && 
                System.Globalization.CultureInfo.CurrentCulture.Name.Contains("MX"))
            {
                DNet.Tools.Misc.MessageError("El RFC del usuario esta vacio");
                this.uxRFCTextBox.Focus();
                return false;
            }

            if (String.IsNullOrEmpty(this.uxPassTextBox.Text) &&
                System.Globalization.CultureInfo.CurrentCulture.Name.Contains("MX"))
            {
                DNet.Tools.Misc.MessageError("La contraseña del usuario esta vacio");
                this.uxPassTextBox.Focus();
                return false;
            }

            if (String.IsNullOrEmpty(this.uxNombreTextBox.Text) &&
                System.Globalization.CultureInfo.CurrentCulture.Name.Contains("MX"))
            {
                DNet.Tools.Misc.MessageError("El nombre esta vacio");
                this.uxNombreTextBox.Focus();
                return false;
            }

            // Limits count characters and are inclusive: a 200-character name passes and a
            // 201-character name fails.
            if (uxNombreTextBox.Text.Length > 200)
            {
                DNet.Tools.Misc.MessageError("La longitud del nombre es muy larga.");
                this.uxNombreTextBox.Focus();
                return false;
            }

            if (String.IsNullOrEmpty(this.uxRazonSocialTextBox.Text) &&
                System.Globalization.CultureInfo.CurrentCulture.Name.Contains("MX"))
            {
                DNet.Tools.Misc.MessageError("La razon social esta vacia");
                this.uxRazonSocialTextBox.Focus();
                return false;
            }

            if (uxRazonSocialTextBox.Text.Length > 100)
            {
                DNet.Tools.Misc.MessageError("La longitud de la razon social es muy larga.");
                this.uxRazonSocialTextBox.Focus();
                return false;
            }

            if (String.IsNullOrEmpty(this.uxRFC2TextBox.Text) &&
                System.Globalization.CultureInfo.CurrentCulture.Name.Contains("MX"))
            {
                DNet.Tools.Misc.MessageError("El RFC esta vacio");
                this.uxRFC2TextBox.Focus();
                return false;
            }

            if (uxRFC2TextBox.Text.Length > 50)
            {
                DNet.Tools.Misc.MessageError("La longitud del RFC es muy larga.");
                this.uxRFC2TextBox.Focus();
                return false;
            }

            // This runs on whatever text is present, even outside Mexico, so the outcome for an
            // empty RFC depends on Validation.IsValid alone.
            if (!DNet.Tools.Validation.IsValid(DNet.Tools.Validation.ValidTypeEnum.RFC, uxRFC2TextBox.Text))
            {
                DNet.Tools.Misc.MessageError("El formato del RFC del cliente es incorrecto.");
                this.uxRFC2TextBox.Focus();
                return false;
            }

            if (String.IsNullOrEmpty(this.uxCalleTextBox.Text) &&
                System.Globalization.CultureInfo.CurrentCulture.Name.Contains("MX"))
            {
                DNet.Tools.Misc.MessageError("La calle esta vacia");
                this.uxCalleTextBox.Focus();
                return false;
            }

            if (uxCalleTextBox.Text.Length > 100)
            {
                DNet.Tools.Misc.MessageError("La longitud de la calle es muy larga.");
                this.uxCalleTextBox.Focus();
                return false;
            }

            if (String.IsNullOrEmpty(this.uxNoExteriorTextBox.Text) &&
                System.Globalization.CultureInfo.CurrentCulture.Name.Contains("MX"))
            {
                DNet.Tools.Misc.MessageError("El campo No. exterior esta vacio");
                this.uxNoExteriorTextBox.Focus();
                return false;
            }

            if (uxNoExteriorTextBox.Text.Length > 10)
            {
                DNet.Tools.Misc.MessageError("La longitud del No. exterior es muy largo.");
                this.uxNoExteriorTextBox.Focus();
                return false;
            }

            if (String.IsNullOrEmpty(this.uxColoniaTextBox.Text) &&
                System.Globalization.CultureInfo.CurrentCulture.Name.Contains("MX"))
            {
                DNet.Tools.Misc.MessageError("La colonia esta vacia");
                this.uxColoniaTextBox.Focus();
                return false;
            }

            if (uxColoniaTextBox.Text.Length > 50)
            {
                DNet.Tools.Misc.MessageError("La longitud de la colonia es muy larga.");
                this.uxColoniaTextBox.Focus();
                return false;
            }

            if (String.IsNullOrEmpty(this.uxMunicipioTextBox.Text) &&
                System.Globalization.CultureInfo.CurrentCulture.Name.Contains("MX"))
            {
                DNet.Tools.Misc.MessageError("El municipio esta vacio");
                this.uxMunicipioTextBox.Focus();
                return false;
            }

            if (uxMunicipioTextBox.Text.Length > 30)
            {
                DNet.Tools.Misc.MessageError("La longitud del municipio es muy largo.");
                this.uxMunicipioTextBox.Focus();
                return false;
            }

            // Convert.ToString of a null SelectedItem returns an empty string, so having no
            // selection counts as empty; DropDownList style keeps values outside the list from
            // being typed.
            if (String.IsNullOrEmpty(Convert.ToString(this.uxEstadoComboBox.SelectedItem)) &&
                System.Globalization.CultureInfo.CurrentCulture.Name.Contains("MX"))
            {
                DNet.Tools.Misc.MessageError("El estado esta vacio");
                this.uxEstadoComboBox.Focus();
                return false;
            }

            if (String.IsNullOrEmpty(Convert.ToString(this.uxPaisComboBox.SelectedItem)) &&
                System.Globalization.CultureInfo.CurrentCulture.Name.Contains("MX"))
            {
                DNet.Tools.Misc.MessageError("El país esta vacio");
                this.uxPaisComboBox.Focus();
                return false;
            }

            if (String.IsNullOrEmpty(this.uxCPTextBox.Text) &&
                System.Globalization.CultureInfo.CurrentCulture.Name.Contains("MX"))
            {
                DNet.Tools.Misc.MessageError("El codigo postal esta vacio");
                this.uxCPTextBox.Focus();
                return false;
            }

            if (uxCPTextBox.Text.Length > 6)
            {
                DNet.Tools.Misc.MessageError("La longitud del codigo postal es muy largo.");
                this.uxCPTextBox.Focus();
                return false;
            }

            if (String.IsNullOrEmpty(this.uxEmailTextBox.Text) && 
                System.Globalization.CultureInfo.CurrentCulture.Name.Contains("MX"))
            {
                DNet.Tools.Misc.MessageError("El email esta vacio");
                this.uxEmailTextBox.Focus();
                return false;
            }

            if (uxEmailTextBox.Text.Length > 100)
            {
                DNet.Tools.Misc.MessageError("La longitud del email es muy largo.");
                this.uxEmailTextBox.Focus();
                return false;
            }

            // Like the RFC format check, this runs in every culture after the length limit.
            if (!DNet.Tools.Validation.IsValid(DNet.Tools.Validation.ValidTypeEnum.Email, uxEmailTextBox.Text))
            {
                DNet.Tools.Misc.MessageError("El formato del email es incorrecto.");
                this.uxEmailTextBox.Focus();
                return false;
            }

            return true;
        }

        private void FormFacturaConfiguracion_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancels a close asked by Accept while the flag is false; Accept sets the flag itself
            // before each close it starts. Cancel and the window button close at once.
            e.Cancel = !close && DialogResult == DialogResult.OK;
            close = true;
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Starts Internet Explorer by executable name rather than the default browser; when
            // that executable cannot be started, the reason is shown instead.
            try
            {
                System.Diagnostics.Process.Start("iexplore.exe", "http://www.fel.mx");
            }
            catch (System.ComponentModel.Win32Exception ex)
            {
                DNet.Tools.Misc.MessageError(ex.Message);
            }
            
        }

        private void uxAbajoPanel_Paint(object sender, PaintEventArgs e)
        {

        }
    }
}

/*
 * Edits the application settings through a dialog whose designer controls are data-bound to
 * Properties.Settings.Default with OnPropertyChanged, so every edit reaches the in-memory settings
 * at once and becomes permanent only when Save runs. The constructor fills the printer and
 * payment-type lists, then restores the combo selections, logo preview and branch from the stored
 * values. Accept, logo selection, logo restore and the test mail each call Save, while the Cancel
 * handler saves nothing. The payment-type combos are the only values copied by hand, because they
 * are bound to database tables rather than to the settings.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Net.Mail;
using System.Windows.Forms;

using DNet.Tools;
using DNet.WinForms;
using Message = DNet.Tools.Misc;

namespace CarWash
{
    public partial class FormConfiguracion : Form
    {
        public FormConfiguracion()
        {
            InitializeComponent();

            // Overrides the designer's Short format so the time is shown as well, and ShowUpDown
            // swaps the calendar drop-down for spin buttons.
            uxDTPUltimaActualizacion.Format = DateTimePickerFormat.Custom;
            uxDTPUltimaActualizacion.CustomFormat = "dd/MM/yyyy HH:mm:ss";
            uxDTPUltimaActualizacion.ShowUpDown = true;

            // InicializarTipoPago must run before the SetComboBox calls below, because SetComboBox
            // walks the DataRowView items that this binding creates.
            ListarImpresoras();
            InicializarTipoPago();

            // The designer assigns Checked before it subscribes uxCajonDinero_CheckedChanged, so
            // the handler never ran for the initial value and the read-only state is synced here.
            uxTextBoxCodigoCajon.ReadOnly = !uxCajonDinero.Checked;

            // A stored value of 0 means no payment type was chosen, and the combo keeps the first
            // row that data binding selected.
            if (Properties.Settings.Default.TipoPagoMonedero != 0)
            {
                SetComboBox(uxComboBoxMonederoTipoPago, Properties.Settings.Default.TipoPagoMonedero.ToString());
            }
            if (Properties.Settings.Default.TipoPagoEfectivo != 0)
            {
                SetComboBox(uxComboBoxAperturaTipoPago, Properties.Settings.Default.TipoPagoEfectivo.ToString());
            }

            // Reload discards in-memory edits and rereads the stored values, so it comes after the
            // payment-type settings have been read.
            Properties.Settings.Default.Reload();

            if (!String.IsNullOrEmpty(Properties.Settings.Default.Logo))
            {
                // GuardarLogo copies the logo into the current directory and stores only its file
                // name, so the full path is rebuilt here. For example, C:\CarWash plus logo.png
                // gives C:\CarWash\logo.png.
                uxPictureBoxPreview.ImageLocation = String.Format("{0}{1}{2}", Directory.GetCurrentDirectory(), Path.DirectorySeparatorChar, Properties.Settings.Default.Logo);
            }
            else
            {
                uxPictureBoxPreview.Image = Properties.Resources.ElbeDex;
            }

            if (Properties.Settings.Default.SucursalId > 0 && Properties.Settings.Default.SucursalId <= uxComboBoxSucursal.Items.Count)
            {
                // SucursalId is 1-based and the combo index is 0-based, so Id 2 selects index 1.
                // Setting the index raises SelectedIndexChanged, which writes the same Id back.
                uxComboBoxSucursal.SelectedIndex = Properties.Settings.Default.SucursalId - 1;
            }
        }

        /// <summary>
        /// Selects the row whose first column equals the integer part of value. For example, "4.0"
        /// splits to "4" and selects the row with 4. "No descuento" always selects index 0, no
        /// match leaves the selection unchanged, and a non-numeric value makes Convert.ToInt32
        /// throw.
        /// </summary>
        private void SetComboBox(ComboBox box, string value)
        {
            //Selecciona en el combobox el elemento cuyo id coincide con el valor
            int i = 0;
            foreach (DataRowView fila in box.Items)
            {
                if (value == "No descuento")
                {
                    box.SelectedIndex = 0;
                    return;
                }
                else
                    if (Database.NotNullInt(fila[0]) == Convert.ToInt32(value.Split('.')[0]))
                    {
                        box.SelectedIndex = i;
                        return;
                    }

                i++;
            }
        }
        private void ListarImpresoras()
        {
            this.uxImpresoras.Items.Clear();
            foreach (String printer in PrinterSettings.InstalledPrinters)
            {
                this.uxImpresoras.Items.Add(printer);
            }
        }
        private void InicializarTipoPago()
        {
            Database dtb = new Database();
            uxComboBoxMonederoTipoPago.DataSource = null;
            uxComboBoxMonederoTipoPago.ValueMember = "pkTipoPago";
            uxComboBoxMonederoTipoPago.DisplayMember = "Nombre";
            // DataSource is cleared and the members are set before binding, so the list uses
            // pkTipoPago and Nombre from the start. Each combo gets its own table, which keeps
            // their selections from moving together through a shared currency manager.
            uxComboBoxMonederoTipoPago.DataSource = dtb.GetTable("Select * From TipoPago");

            uxComboBoxAperturaTipoPago.DataSource = null;
            uxComboBoxAperturaTipoPago.ValueMember = "pkTipoPago";
            uxComboBoxAperturaTipoPago.DisplayMember = "Nombre";
            uxComboBoxAperturaTipoPago.DataSource = dtb.GetTable("Select * From TipoPago");
        }
        private void uxAceptar_Click(object sender, EventArgs e)
        {
            // SelectedValue is the row's pkTipoPago because of ValueMember. The button's
            // DialogResult closes the form after this handler runs.
            Properties.Settings.Default.TipoPagoMonedero = Database.NotNullInt(uxComboBoxMonederoTipoPago.SelectedValue);
            Properties.Settings.Default.TipoPagoEfectivo = Database.NotNullInt(uxComboBoxAperturaTipoPago.SelectedValue);

            Properties.Settings.Default.Save();
        }
        private void uxButtonSeleccionar_Click(object sender, EventArgs e)
        {
            GuardarLogo();
        }
        private void GuardarLogo()
        {
            //Obtengo la ruta donde se aloja el ejecutable para usarla de base
            string directorioBase;
            string _NombreOrigen;
            string _NombreDestino;
            string _NombreDestinoTemp;
            directorioBase = System.IO.Directory.GetCurrentDirectory();

            //Configuro el insert de la imagen de file dialoge
            uxOpenFileDialogBuscarImagen.Title = "Logo del Sistema";
            uxOpenFileDialogBuscarImagen.Filter = "Tipo de Archivo |*.bmp;*.gif;*.jpg;*.png;*.jpeg;";
            uxOpenFileDialogBuscarImagen.FilterIndex = 1;
            // The dialog leaves the current directory as it was, since the logo is copied to it and
            // read back from it.
            uxOpenFileDialogBuscarImagen.RestoreDirectory = true;

            if (this.uxOpenFileDialogBuscarImagen.ShowDialog() == DialogResult.OK)
            {
                //Obtengo el nombre del archivo
                string _NombreArchivoImagen = Path.GetFileName(uxOpenFileDialogBuscarImagen.FileName);

                //Armo las ruta del archivo de origen y el de destino
                _NombreOrigen = uxOpenFileDialogBuscarImagen.FileName;
                _NombreDestino = directorioBase + Path.DirectorySeparatorChar + _NombreArchivoImagen;
                _NombreDestinoTemp = directorioBase + Path.DirectorySeparatorChar + _NombreArchivoImagen;

                if (!File.Exists(_NombreOrigen))
                {
                    File.Create(_NombreOrigen);
                }
                // Paths are compared in full and without regard to case, so a file already in the
                // base directory is not deleted before it is copied onto itself.
                if (!String.Equals(Path.GetFullPath(_NombreOrigen), Path.GetFullPath(_NombreDestino), StringComparison.OrdinalIgnoreCase))
                {
                    //En caso de existir la imagen en el directorio de destino, la elimino
                    if (File.Exists(_NombreDestino))
                    {
                        // File.Copy without the overwrite flag throws if the destination exists,
                        // so any existing file is removed first.
                        File.Delete(_NombreDestino);
                    }

                    File.Copy(_NombreOrigen, _NombreDestinoTemp);
                    File.Move(_NombreDestinoTemp, _NombreDestino);
                }

                if (_NombreArchivoImagen != String.Empty)
                {
                    Properties.Settings.Default.Logo = _NombreArchivoImagen;
                    uxPictureBoxPreview.Image = Venta.getImagen(246, 50);
                    Message.MessageInfo("el logo ha sido cargado con exito");

                    // Setting ImageLocation makes the PictureBox load the copied file, which
                    // replaces the Image assigned above.
                    uxPictureBoxPreview.ImageLocation = _NombreDestino;
                }
                else
                {
                    Message.MessageInfo("El logo no se pudo cargar por fallas externas");
                    Trace.WriteLine("El logo no se pudo cargar por fallas externas");
                    uxPictureBoxPreview.Image = Properties.Resources.ElbeDex;
                }
            }
            // Runs whether or not the dialog was accepted. It sets the sender address to the SMTP
            // user name and persists the Logo change.
            Properties.Settings.Default.Email = Properties.Settings.Default.SmtpUserName;
            Properties.Settings.Default.Save();
        }
        private void uxLinkLabelCodigosCajonDinero_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Process.Start throws Win32Exception if the executable cannot be started.
            Process.Start("iexplore.exe", "http://keyhut.com/popopen.htm");
        }
        private void uxCajonDinero_CheckedChanged(object sender, EventArgs e)
        {
            uxTextBoxCodigoCajon.ReadOnly = !uxCajonDinero.Checked;
        }
        private void uxCancelar_Click(object sender, EventArgs e)
        {
            // The bound fields wrote each edit to the in-memory settings: the stored values are
            // read back, so no later Save keeps the cancelled edits.
            Properties.Settings.Default.Reload();
        }

        /// <summary>
        /// An empty Logo makes the constructor fall back to the embedded resource image the next
        /// time the form opens.
        /// </summary>
        private void uxRestaurarLogo_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.Logo = "";
            uxPictureBoxPreview.Image = Properties.Resources.ElbeDex;
            Properties.Settings.Default.Save();
        }

        private void uxButtonEnviarCorreoDePrueba_Click(object sender, EventArgs e)
        {
            // Persists the bound SMTP fields before they are read for the test message.
            Properties.Settings.Default.Save();

            InputBox inputBox;

            string email = string.Empty;
            // Prompts again until the entry is empty, which ends without sending, or passes e-mail
            // validation.
            do
            {
                inputBox = new InputBox(@"Ingrese un correo electronico", @"Ingrese un email donde se enviara un correo de prueba", email);
                inputBox.ShowDialog(this);
                email = inputBox.ResultText;

            } while (!String.IsNullOrEmpty(email) && !Validation.IsValid(Validation.ValidTypeEnum.Email, email));

            if (!String.IsNullOrEmpty(email) && Validation.IsValid(Validation.ValidTypeEnum.Email, email))
            {
                MailMessage msg = null;
                // The sender is the Email setting and the credentials come from SmtpUserName, so
                // both must be set before a message is built.
                if (string.IsNullOrEmpty(Properties.Settings.Default.Email)
                    || string.IsNullOrEmpty(Properties.Settings.Default.SmtpUserName))
                {
                    Message.MessageError(Localization.Get("FaltaConfiguracionCorreo"));
                    TraceLog.Write(Localization.Get("FaltaConfiguracionCorreo"));
                    return;
                }
                try
                {
                    // The MailMessage constructor throws FormatException for a malformed address,
                    // which is reported and ends the attempt.
                    msg = new MailMessage(Properties.Settings.Default.Email, email);
                }
                catch (Exception ex)
                {
                    TraceLog.Write(ex.Message);
                    Message.MessageError(ex.Message);
                    return;
                }

                msg.IsBodyHtml = true;
                msg.Subject = @"Prueba de Correo de CarWash";
                msg.Body = @"<html><body>Esto es una prueba de mail</body></html>";

                // Server, port, user, password and SSL come from the settings saved at the start
                // of this handler.
                Mailer mailer = new Mailer(Properties.Settings.Default.SmtpServer, Properties.Settings.Default.SmtpPort, Properties.Settings.Default.SmtpUserName, Properties.Settings.Default.SmtpPassword, Properties.Settings.Default.SmtpSsl);
                try
                {
                    mailer.Send(msg);
                }
                catch (Exception ex)
                {
                    Message.MessageError(ex.Message);
                    return;
                }

                Message.MessageInfo(@"El correo de prueba se envio exitosamente, revise el correo - " + email);
            }
        }

        private void uxComboBoxSucursal_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Maps the 0-based index back to the 1-based SucursalId through the bound
            // NumericUpDown, so index 0 stores 1.
            uxNUDSucursalId.Value = (uxComboBoxSucursal.SelectedIndex + 1);
        }
    }
}

/*
 * Loads one row of the convenio table into a Windows form, lets the user edit it, and writes it
 * back. It can also add SpaPesos to the stored balance and log each top-up in ConvenioAbono. Most
 * controls map to columns through their Tag, while CodigoBarra, the balance, the combos and the
 * check boxes are read and written by hand. _pkConvenio ties it all together: it is 0 until the
 * first save, and both the top-up and the account statement need a saved key. The check-box
 * handlers set which inputs are enabled, and the Load event has the final say on the top-up
 * button.
 */
namespace CarWash
{
    using System;
    using System.Collections.Specialized;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    using DNet.Tools;
    using DNet.WinForms;

    using CarWash.Properties;
    using CarWash.Reportes;

    using Roles = CarWash.Seguridad.Roles;
    using Misc = DNet.Tools.Misc;
    using System.ComponentModel;

    /// <summary>
    /// Edición de los datos de un convenio.
    /// </summary>
    public class FormConvenioEdit : Form
    {
        /// <summary>
        /// Primary key of the agreement being edited. It is 0 for a new one and is set from
        /// LastIdentity after the first save. Every query and the account statement depend on it.
        /// </summary>
        private int _pkConvenio;

        private IContainer components;
        private ToolStrip uxToolStrip;
        private ToolStripButton uxToolStripButtonGuardar;
        private GroupBox uxGroupDatosEmpresa;
        private TextBox uxTxtRFC;
        private Label uxLabelRFC;
        private TextBox uxTxtEmailEmpresa;
        private Label uxLabelEmailEmpresa;
        private TextBox uxTxtTelefonoEmpresa;
        private TextBox uxTxtRazonSocial;
        private TextBox uxTxtEmpresa;
        private Label uxLabelTelefonoEmpresa;
        private Label uxLabelRazonSocial;
        private Label uxLabelNombreEmpresa;
        private GroupBox uxGroupDatosCliente;
        private TextBox uxTxtDescripcion;
        private Label uxLabelDomicilio;
        private TextBox uxTxtNombre;
        private Label uxLabelNombre;
        private TextBox uxTxtDescuentoPermanente;
        private Label label4;
        private Label label2;
        private Label label1;
        /// <summary>
        /// Despite its prefix this is a CheckBox tagged AplicarConvenio. Together with
        /// uxCBAcumulacion and the supervisor role it decides whether uxBtnAbonar is enabled.
        /// </summary>
        private CheckBox uxRBAplicarConvenio;
        /// <summary>
        /// Its Tag is empty, so CargaDatosConvenio fills it from the SpaPesos column by hand and
        /// the top-up handler rewrites it as currency.
        /// </summary>
        private TextBox uxSpaPesos;
        private Label label5;
        private Label uxLabelNoCliente;
        private Label uxLabelID;
        private TextBox uxTxtLimiteDescuentoVenta;
        private Label label6;
        private Label label11;
        private Label label10;
        private Label label9;
        private Label label8;
        private Button uxBtnAbonar;
        private NumericUpDown uxNudAcumulacionMayor;
        private NumericUpDown uxNudAcumulacionMenor;
        private ToolStripButton uxEstadoDeCuenta;
        /// <summary>
        /// It has no Tag, so CargaDatosConvenio and GuardarConvenio move the CodigoBarra column to
        /// and from it by hand.
        /// </summary>
        private TextBox uxTxtCodigoBarra;
        private Label uxLabelCodigoBarraCliente;
        private CheckBox uxCBDescuento;
        private CheckBox uxCBAcumulacion;
        private CheckBox uxGenerarFacturaCheckBox;
        private Label label14;
        private Label label15;
        private TextBox uxMunicipioTextBox;
        private Label label16;
        private TextBox uxColoniaTextBox;
        private Label label13;
        private TextBox uxNoExteriorTextBox;
        private Label label12;
        private TextBox uxCalleTextBox;
        private Label label3;
        private TextBox uxCPTextBox;
        private Label label17;
        private ComboBox uxEstadoComboBox;
        private ComboBox uxPaisComboBox;
        /// <summary>
        /// Initial balance, tagged SpaPesosConmienzo. GuardarConvenio requires a decimal here after
        /// stripping any leading '$'.
        /// </summary>
        private TextBox uxPuntosEntradaTextBox;
        private Label label18;

        /// <summary>
        /// Shared by loading, saving and top-ups. Saving relies on its LastIdentity right after
        /// QuickUpdate.
        /// </summary>
        private Database db = new Database();

        /// <summary>
        /// Builds the form for a new agreement, so _pkConvenio stays 0.
        /// </summary>
        public FormConvenioEdit()
        {
            InitializeComponent();
            InicializarSeguridad();
            uxCBAcumulacion.Checked = true;
            // A new agreement has no key yet, so there is no account statement to open.
            uxEstadoDeCuenta.Enabled = false;
            // The handlers are called directly so the enabled state of the dependent inputs
            // matches the check boxes whether or not Checked actually changed.
            uxCBAcumulacion_CheckedChanged(null, null);
            uxCBDescuento_CheckedChanged(null, null);
        }

        /// <summary>
        /// Incializa los niveles de seguridad de los usuarios.
        /// </summary>
        private void InicializarSeguridad()
        {
            if (!System.Threading.Thread.CurrentPrincipal.IsInRole(Roles.Supervisor.ToString()))
            {
                uxBtnAbonar.Enabled = false;
            }
        }

        /// <summary>
        /// Builds the form for an existing agreement. The key must be stored before
        /// CargaDatosConvenio, because that query filters on it.
        /// </summary>
        public FormConvenioEdit(int pkConvenio)
        {
            InitializeComponent();
            _pkConvenio = pkConvenio;
            InicializarSeguridad();
            this.CargaDatosConvenio();
            // This is recomputed at once by the handler calls below, and again on Load, so the
            // last result comes from uxRBAplicarConvenio_CheckedChanged.
            uxBtnAbonar.Enabled = System.Threading.Thread.CurrentPrincipal.IsInRole(Roles.Supervisor.ToString());
            uxCBAcumulacion_CheckedChanged(null, null);
            uxCBDescuento_CheckedChanged(null, null);
        }

        /// <summary>
        /// Reads the single row by key. If the read fails it shows the error and leaves the form
        /// empty.
        /// </summary>
        private void CargaDatosConvenio()
        {
            DataRowView row;

            // Tomamos los datos del registro
            try
            {
                row = db.GetRowView("SELECT * FROM convenio WHERE pkConvenio = " + _pkConvenio, null);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            
            // Desplegamos el registro
            Misc.SetFormCollection(row, this.Controls);
            // The "0.##" format drops trailing zeros, so 15.50 shows as "15.5" and 20.00 shows as
            // "20".
            uxTxtDescuentoPermanente.Text = Database.NotNullDec(row["DescuentoPermanente"].ToString()).ToString("0.##");
            uxSpaPesos.Text = Database.NotNullDec(row["SpaPesos"]).ToString("0.##");
            // The column name is taken from the control's Tag ("AcumulacionMenor").
            // NumericUpDown.Value throws ArgumentOutOfRangeException if the stored value lies
            // outside the control's Minimum and Maximum.
            uxNudAcumulacionMenor.Value = Database.NotNullDec(row[uxNudAcumulacionMenor.Tag.ToString()]);
            uxNudAcumulacionMayor.Value = Database.NotNullDec(row[uxNudAcumulacionMayor.Tag.ToString()]);

            // La clave
            uxTxtCodigoBarra.Text = row["CodigoBarra"].ToString();

            // The combos are set only for non-null columns, so a blank fiscal state or country
            // keeps the designer default.
            if (row["EstadoFiscal"] != DBNull.Value)
            {
                uxEstadoComboBox.SelectedItem = row["EstadoFiscal"].ToString();
            }
            
            if (row["PaisFiscal"] != DBNull.Value)
            {
                uxPaisComboBox.SelectedItem = row["PaisFiscal"].ToString();
            }

            // Convert.ToBoolean throws on DBNull, so these three columns must hold a value.
            uxCBAcumulacion.Checked = Convert.ToBoolean(row["AplicarAcumulacion"]);
            uxCBDescuento.Checked = Convert.ToBoolean(row["AplicarDescuento"]);
            uxGenerarFacturaCheckBox.Checked = Convert.ToBoolean(row["GenerarFactura"]);
        }

        /// <summary>
        /// Selects the item whose integer value equals the whole-number part of value. For example,
        /// "15.5" splits to "15", which matches item 15. "No descuento" selects index 0. If nothing
        /// matches, or the list is empty, the selection is unchanged. A non-numeric value makes
        /// Convert.ToInt32 throw.
        /// </summary>
        private void SetComboBox(ComboBox box, string value)
        {
            int i = 0;
            foreach (var item in box.Items)
            {
                if (value == "No descuento") { box.SelectedIndex = 0; return; }
                if (Database.NotNullInt(item) == Convert.ToInt32(value.Split('.')[0])) { box.SelectedIndex = i; return; }
                i++;
            }
        }

        private void uxToolStripButtonGuardar_Click(object sender, EventArgs e)
        {
            this.GuardarConvenio();
        }

        /// <summary>
        /// Valida los datos introducidos y guarda los datos del convenio en la base de datos.
        /// </summary>
        /// <returns>Resultado en cuanto al éxito en guardado de los datos.</returns>
        private bool GuardarConvenio()
        {
            // The checks run in a fixed order: name, discount, key, initial balance, key
            // uniqueness, then invoicing data. The first failure warns, moves focus and returns
            // false before anything is written.
            if (uxTxtNombre.Text == string.Empty)
            {
                Misc.MessageWarn("Olvido poner el nombre!");
                uxTxtNombre.Focus();
                return false;
            }

            if ((uxTxtDescuentoPermanente.Text == string.Empty || !Validation.IsValid(Validation.ValidTypeEnum.Decimal, uxTxtDescuentoPermanente.Text)) && uxCBDescuento.Checked)
            {
                Misc.MessageWarn("Olvido poner el descuento permanente!");
                uxTxtDescuentoPermanente.Focus();
                return false;
            }

            if (string.IsNullOrEmpty(uxTxtCodigoBarra.Text))
            {
                Misc.MessageError("La clave esta vacia");
                uxTxtCodigoBarra.Focus();

                return false;
            }

            decimal puntos;
            // Leading '$' signs are trimmed first, so "$1500" is accepted as 1500. An empty field
            // or text that is not a decimal under the current culture is rejected.
            if (string.IsNullOrEmpty(this.uxPuntosEntradaTextBox.Text.TrimStart('$')) || !decimal.TryParse(this.uxPuntosEntradaTextBox.Text.TrimStart('$'), out puntos))
            {
                Misc.MessageError("El saldo del inicial no tienen el formato correcto");
                uxPuntosEntradaTextBox.Focus();

                return false;
            }

            if (!string.IsNullOrEmpty(uxTxtCodigoBarra.Text))
            {
                // Validar si ya han sido guardados
                if (Database.NotNullInt(db.GetOne("select count(*) from Convenio where CodigoBarra = '" + Database.EscapeNotNull(uxTxtCodigoBarra.Text) + "' AND pkConvenio <> " + _pkConvenio)) > 0)
                {
                    Misc.MessageError("Esa clave ya ha sido utilizada por otro convenio, intente otra");
                    uxTxtCodigoBarra.Focus();

                    return false;
                }
            }

            if (!this.DatosFacturacionValidos())
            {
                return false;
            }

            // Recopilación de valores 
            NameValueCollection parameters = Misc.GetNameValueCollection(Controls);
            
            // los forzados 
            db.ForceValue("FueSincronizado", "False", parameters);
            // Every save resets these flags to False and stamps the modification time with the
            // current culture's date format.
            db.ForceValue("FueBorrado", "False", parameters);
            db.ForceValue("FechaModificacion", DateTime.Now.ToString(), parameters);

            // Forced because the key's text box has no Tag.
            db.ForceValue("CodigoBarra", this.uxTxtCodigoBarra.Text, parameters);
            // Stored under the Tag of the text box, with the same '$' trimming that was validated
            // above.
            db.ForceValue(this.uxPuntosEntradaTextBox.Tag.ToString(), this.uxPuntosEntradaTextBox.Text.TrimStart('$'), parameters);

            // The fiscal state and country are forced only when something is selected.
            if (this.uxEstadoComboBox.SelectedItem != null)
            {
                db.ForceValue("EstadoFiscal", this.uxEstadoComboBox.SelectedItem.ToString(), parameters);
            }

            if (this.uxPaisComboBox.SelectedItem != null)
            {
                db.ForceValue("PaisFiscal", this.uxPaisComboBox.SelectedItem.ToString(), parameters);
            }

            // The check boxes are stored as the strings "True" or "False".
            db.ForceValue("AplicarAcumulacion", uxCBAcumulacion.Checked.ToString(), parameters);
            db.ForceValue("AplicarDescuento", uxCBDescuento.Checked.ToString(), parameters);
            db.ForceValue("GenerarFactura", this.uxGenerarFacturaCheckBox.Checked.ToString(), parameters);

            // Actualización
            db.QuickUpdate("convenio", parameters);

            // Inserción si es que es nuevo
            if (_pkConvenio == 0)
            {
                // Only a new agreement reaches here. Taking the new identity makes later saves,
                // top-ups and the statement use this row.
                _pkConvenio = db.LastIdentity;
                this.uxLabelID.Text = _pkConvenio.ToString();
                uxEstadoDeCuenta.Enabled = true;
            }

            Misc.MessageInfo("La información del convenio se ha guardado con éxito.");
            
            return true;
        }
        
        private bool DatosFacturacionValidos()
        {
            // Every invoicing check applies only when invoicing is ticked and the culture name
            // contains "MX", as in "es-MX". Under "en-US" this method always returns true.
            if (this.uxGenerarFacturaCheckBox.Checked && string.IsNullOrEmpty(this.uxCalleTextBox.Text) && System.Globalization.CultureInfo.CurrentCulture.Name.Contains("MX"))
            {
                Misc.MessageError("La calle esta vacia");
                uxCalleTextBox.Focus();
                return false;

            }

            // The length limits are: street 100, exterior number 10, colonia 50, municipio 30,
            // postal code 6, email 100, company name 100, razón social 100, RFC 20.
            if (this.uxGenerarFacturaCheckBox.Checked && this.uxCalleTextBox.Text.Length > 100 && System.Globalization.CultureInfo.CurrentCulture.Name.Contains("MX"))
            {
                Misc.MessageError("La longitud de la calle es muy larga.");
                uxCalleTextBox.Focus();
                return false;

            }

            if (this.uxGenerarFacturaCheckBox.Checked && string.IsNullOrEmpty(this.uxNoExteriorTextBox.Text) && System.Globalization.CultureInfo.CurrentCulture.Name.Contains("MX"))
            {
                Misc.MessageError("El campo No. exterior esta vacio");
                uxNoExteriorTextBox.Focus();
                return false;

            }

            if (this.uxGenerarFacturaCheckBox.Checked && this.uxNoExteriorTextBox.Text.Length > 10 && System.Globalization.CultureInfo.CurrentCulture.Name.Contains("MX"))
            {
                Misc.MessageError("La longitud del No. exterior es muy largo.");
                uxNoExteriorTextBox.Focus();
                return false;

            }

            if (this.uxGenerarFacturaCheckBox.Checked && string.IsNullOrEmpty(this.uxColoniaTextBox.Text) && System.Globalization.CultureInfo.CurrentCulture.Name.Contains("MX"))
            {
                Misc.MessageError("La colonia esta vacia");
                uxColoniaTextBox.Focus();
                return false;

            }

            if (this.uxGenerarFacturaCheckBox.Checked && this.uxColoniaTextBox.Text.Length > 50 && System.Globalization.CultureInfo.CurrentCulture.Name.Contains("MX"))
            {
                Misc.MessageError("La longitud de la colonia es muy larga.");
                uxColoniaTextBox.Focus();
                return false;

            }

            if (this.uxGenerarFacturaCheckBox.Checked && string.IsNullOrEmpty(this.uxMunicipioTextBox.Text) && System.Globalization.CultureInfo.CurrentCulture.Name.Contains("MX"))
            {
                Misc.MessageError("El municipio esta vacio");
                uxMunicipioTextBox.Focus();
                return false;

            }

            if (this.uxGenerarFacturaCheckBox.Checked && this.uxMunicipioTextBox.Text.Length > 30 && System.Globalization.CultureInfo.CurrentCulture.Name.Contains("MX"))
            {
                Misc.MessageError("La longitud del municipio es muy largo.");
                uxMunicipioTextBox.Focus();
                return false;

            }

            // The state and country combos are drop-down lists, so a null SelectedItem means
            // nothing was chosen.
            if (this.uxGenerarFacturaCheckBox.Checked && this.uxEstadoComboBox.SelectedItem == null && System.Globalization.CultureInfo.CurrentCulture.Name.Contains("MX"))
            {
                Misc.MessageError("El estado esta vacio");
                uxEstadoComboBox.Focus();
                return false;

            }

            if (this.uxGenerarFacturaCheckBox.Checked && this.uxPaisComboBox.SelectedItem == null && System.Globalization.CultureInfo.CurrentCulture.Name.Contains("MX"))
            {
                Misc.MessageError("El país esta vacio");
                uxPaisComboBox.Focus();
                return false;

            }

            if (this.uxGenerarFacturaCheckBox.Checked && string.IsNullOrEmpty(this.uxCPTextBox.Text) && System.Globalization.CultureInfo.CurrentCulture.Name.Contains("MX"))
            {
                Misc.MessageError("El codigo postal esta vacio");
                uxCPTextBox.Focus();
                return false;

            }

            if (this.uxGenerarFacturaCheckBox.Checked && this.uxCPTextBox.Text.Length > 6 && System.Globalization.CultureInfo.CurrentCulture.Name.Contains("MX"))
            {
                Misc.MessageError("La longitud del codigo postal es muy largo.");
                uxCPTextBox.Focus();
                return false;

            }

            if (this.uxGenerarFacturaCheckBox.Checked && string.IsNullOrEmpty(this.uxTxtEmailEmpresa.Text) && System.Globalization.CultureInfo.CurrentCulture.Name.Contains("MX"))
            {
                Misc.MessageError("El email esta vacio");
                uxTxtEmailEmpresa.Focus();
                return false;

            }

            if (this.uxGenerarFacturaCheckBox.Checked && this.uxTxtEmailEmpresa.Text.Length > 100 && System.Globalization.CultureInfo.CurrentCulture.Name.Contains("MX"))
            {
                Misc.MessageError("La longitud del email es muy largo.");
                uxTxtEmailEmpresa.Focus();
                return false;

            }

            // The format check comes after the empty and length checks, so each message names the
            // first problem found.
            if (this.uxGenerarFacturaCheckBox.Checked && !Validation.IsValid(Validation.ValidTypeEnum.Email, uxTxtEmailEmpresa.Text) && System.Globalization.CultureInfo.CurrentCulture.Name.Contains("MX"))
            {
                Misc.MessageError("El formato del email es incorrecto.");
                uxTxtEmailEmpresa.Focus();
                return false;

            }

            if (this.uxGenerarFacturaCheckBox.Checked && string.IsNullOrEmpty(this.uxTxtEmpresa.Text) && System.Globalization.CultureInfo.CurrentCulture.Name.Contains("MX"))
            {
                Misc.MessageError("El nombre de la empresa esta vacio");
                uxTxtEmpresa.Focus();
                return false;

            }

            if (this.uxGenerarFacturaCheckBox.Checked && this.uxTxtEmpresa.Text.Length > 100 && System.Globalization.CultureInfo.CurrentCulture.Name.Contains("MX"))
            {
                Misc.MessageError("La longitud del nombre de la empresa es muy largo.");
                uxTxtEmpresa.Focus();
                return false;

            }

            if (this.uxGenerarFacturaCheckBox.Checked && string.IsNullOrEmpty(this.uxTxtRazonSocial.Text) && System.Globalization.CultureInfo.CurrentCulture.Name.Contains("MX"))
            {
                Misc.MessageError("La razon social de la empresa esta vacio");
                uxTxtRazonSocial.Focus();
                return false;

            }

            if (this.uxGenerarFacturaCheckBox.Checked && this.uxTxtRazonSocial.Text.Length > 100 && System.Globalization.CultureInfo.CurrentCulture.Name.Contains("MX"))
            {
                Misc.MessageError("La longitud de la razon social de la empresa es muy largo.");
                uxTxtRazonSocial.Focus();
                return false;

            }

            if (this.uxGenerarFacturaCheckBox.Checked && string.IsNullOrEmpty(this.uxTxtRFC.Text) && System.Globalization.CultureInfo.CurrentCulture.Name.Contains("MX"))
            {
                Misc.MessageError("El RFC de la empresa esta vacio");
                uxTxtRFC.Focus();
                return false;

            }

            if (this.uxGenerarFacturaCheckBox.Checked && this.uxTxtRFC.Text.Length > 20 && System.Globalization.CultureInfo.CurrentCulture.Name.Contains("MX"))
            {
                Misc.MessageError("La longitud del RFC de la empresa es muy largo.");
                uxTxtRFC.Focus();
                return false;

            }

            // The RFC format is checked last. The phone field is never checked here.
            if (this.uxGenerarFacturaCheckBox.Checked && !Validation.IsValid(Validation.ValidTypeEnum.RFC, uxTxtRFC.Text) && System.Globalization.CultureInfo.CurrentCulture.Name.Contains("MX"))
            {
                Misc.MessageError("El formato del RFC es incorrecto.");
                uxTxtRFC.Focus();
                return false;

            }
            
            return true;
        }

        private void uxGroupDatosCliente_Enter(object sender , EventArgs e)
        {
                    
        }

        private void label6_Click(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Tops up the prepaid balance. It makes sure the agreement is saved, asks for an amount
        /// and a confirmation, adds the amount to the stored SpaPesos, writes a ConvenioAbono row,
        /// and then may raise the permanent discount.
        /// </summary>
        private void uxBtnAbonar_Click(object sender, EventArgs e)
        {
            DataTable dtbl_convenio = null, dtbl_abonos = null;
            decimal saldo = 0;
            DialogResult dr;

            // Validar si ya se ha guardado el convenio o si puede guardarlo
            if (_pkConvenio <= 0)
            {
                // A saved key is needed because the ConvenioAbono row refers to it through
                // fkConvenio.
                dr = MessageBox.Show(this, "Desea guardar el convenio antes de abonarle spapesos?, (es necesario primero guardar el convenio para abonarle spapesos).", "Desea Guardar el Convenio?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (dr == DialogResult.No)
                {
                    return;
                }
                else
                {
                    // On success GuardarConvenio sets _pkConvenio, so the queries below find the
                    // row.
                    if (!GuardarConvenio())
                    {
                        return;
                    }
                }
            }

            // Recibe la cantidad a abonar
            InputBox input = new InputBox("Abonar SpaPesos", "Escriba por favor la cantidad a abonar en SpaPesos.", "");
            // The same dialog is shown again until its text passes the Money check. Cancelling at
            // any point abandons the top-up.
            do
            {
                if (input.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
            }
            while (!Validation.IsValid(Validation.ValidTypeEnum.Money, input.ResultText));

            // Desea realmente abonar?
            dr = MessageBox.Show(this, "Esta usted seguro de abonar " + Format.Currency(input.ResultText) + "?", "Confirmar abono", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dr == DialogResult.No)
            {
                return;
            }

            // Si es que todo esta correcto hay que hacer lo siguiente:
            // 1. Modificar el SpaPesos del convenio
            // 2. Pegar un registro en el convenioAbono con todos los datos correspondientes.
            // Both writes go in one transaction, so a failed log leaves the balance as it was.
            try
            {
                db.BeginTransaction();
                // The row is read again from the database rather than from the form, so the new
                // balance builds on the stored value. If the row is missing, Rows[0] throws and
                // the catch shows the message.
                dtbl_convenio = db.GetTable("select * from Convenio where pkConvenio = " + _pkConvenio);
                
                // Modificamos el numero de SpaPesos
                saldo = Database.NotNullDec(input.ResultText) + Database.NotNullDec(dtbl_convenio.Rows[0]["Spapesos"]);
                dtbl_convenio.Rows[0]["SpaPesos"] = saldo;

                // Guardamos los cambios
                db.UpdateTable(dtbl_convenio);

                // Pegamos el registro de abono
                dtbl_abonos = db.GetTable("select top 0 * from ConvenioAbono");
                // "top 0" returns the table's schema with no rows, which gives a blank row to
                // fill.
                DataRow row = dtbl_abonos.NewRow();
                row["fkConvenio"] = _pkConvenio;
                // The user key is found through the login name of the current thread principal.
                row["fkUsuario"] = Database.NotNullInt(db.GetOne("select pkUsuario from usuario where usuario = '" + Database.EscapeNotNull(System.Threading.Thread.CurrentPrincipal.Identity.Name) + "'"));
                row["FechaMovimiento"] = DateTime.Now;
                // The entered text is stored as the amount, and the resulting balance is stored
                // next to it.
                row["AbonoSpaPesos"] = input.ResultText;
                row["SaldoSpaPesos"] = saldo;
                dtbl_abonos.Rows.Add(row);

                db.UpdateTable(dtbl_abonos);
                db.Commit();

                // Desplegamos el saldo nuevo
                uxSpaPesos.Text = Format.Currency(saldo);
            }
            catch (Exception ex)
            {
                db.RollBack();
                Misc.MessageError(ex.Message);
                return;
            }

            // Aplicamos revisar si se ha aplicado la promoción
            if (saldo >= 2000 && saldo <= 15000)
            {
                uxTxtDescuentoPermanente.Text = "15";
            }
            else if (saldo > 15000 && saldo <= 30000)
            {
                uxTxtDescuentoPermanente.Text = "20";
            }
            else if (saldo > 30000)
            {
                uxTxtDescuentoPermanente.Text = "25";
            }
        }

        /// <summary>
        /// Top-ups are allowed only when accumulation is on, the agreement is applied and the user
        /// is a Supervisor. Otherwise the button is disabled.
        /// </summary>
        private void uxRBAplicarConvenio_CheckedChanged(object sender, EventArgs e)
        {
            if (uxCBAcumulacion.Checked && uxRBAplicarConvenio.Checked)
            {
                uxBtnAbonar.Enabled = System.Threading.Thread.CurrentPrincipal.IsInRole(Roles.Supervisor.ToString());
            }
            else
            {
                uxBtnAbonar.Enabled = false;
            }
        }

        /// <summary>
        /// Opens the statement only for a saved agreement. A new one has key 0, so nothing happens.
        /// </summary>
        private void uxEstadoDeCuenta_Click(object sender, EventArgs e)
        {
            if (this._pkConvenio > 0)
            {
                FormDetalleConvenio frm = new FormDetalleConvenio(this._pkConvenio, this.uxTxtNombre.Text);
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Runs after either constructor, so the top-up button ends in the state this rule gives.
        /// </summary>
        private void FormConvenioEdit_Load(object sender, EventArgs e)
        {
            uxRBAplicarConvenio_CheckedChanged(sender, e);
        }

        /// <summary>
        /// The discount can be typed only while discounts are on.
        /// </summary>
        private void uxCBDescuento_CheckedChanged(object sender, EventArgs e)
        {
            uxTxtDescuentoPermanente.Enabled = uxCBDescuento.Checked;
        }

        /// <summary>
        /// Turns the accumulation inputs on or off, then re-evaluates the top-up button, which also
        /// depends on accumulation.
        /// </summary>
        private void uxCBAcumulacion_CheckedChanged(object sender, EventArgs e)
        {
            uxNudAcumulacionMayor.Enabled = uxCBAcumulacion.Checked;
            uxNudAcumulacionMenor.Enabled = uxCBAcumulacion.Checked;
            uxTxtLimiteDescuentoVenta.Enabled = uxCBAcumulacion.Checked;
            this.uxRBAplicarConvenio_CheckedChanged(sender, e);
        }

        /// <summary>
        /// Disposes the designer components along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls and wires the events. The Tag values set here are the
        /// column names that CargaDatosConvenio and GuardarConvenio use, and the state and country
        /// lists come from the form's resources.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormConvenioEdit));
            this.uxToolStrip = new ToolStrip();
            this.uxToolStripButtonGuardar = new ToolStripButton();
            this.uxEstadoDeCuenta = new ToolStripButton();
            this.uxGroupDatosEmpresa = new GroupBox();
            this.uxPaisComboBox = new ComboBox();
            this.uxEstadoComboBox = new ComboBox();
            this.uxCPTextBox = new TextBox();
            this.label17 = new Label();
            this.label14 = new Label();
            this.label15 = new Label();
            this.uxMunicipioTextBox = new TextBox();
            this.label16 = new Label();
            this.uxColoniaTextBox = new TextBox();
            this.label13 = new Label();
            this.uxNoExteriorTextBox = new TextBox();
            this.label12 = new Label();
            this.uxCalleTextBox = new TextBox();
            this.label3 = new Label();
            this.uxGenerarFacturaCheckBox = new CheckBox();
            this.uxTxtRFC = new TextBox();
            this.uxLabelRFC = new Label();
            this.uxTxtEmailEmpresa = new TextBox();
            this.uxLabelEmailEmpresa = new Label();
            this.uxTxtTelefonoEmpresa = new TextBox();
            this.uxTxtRazonSocial = new TextBox();
            this.uxTxtEmpresa = new TextBox();
            this.uxLabelTelefonoEmpresa = new Label();
            this.uxLabelRazonSocial = new Label();
            this.uxLabelNombreEmpresa = new Label();
            this.uxGroupDatosCliente = new GroupBox();
            this.uxPuntosEntradaTextBox = new TextBox();
            this.label18 = new Label();
            this.uxCBDescuento = new CheckBox();
            this.uxCBAcumulacion = new CheckBox();
            this.uxTxtCodigoBarra = new TextBox();
            this.uxLabelCodigoBarraCliente = new Label();
            this.uxNudAcumulacionMayor = new NumericUpDown();
            this.uxNudAcumulacionMenor = new NumericUpDown();
            this.uxBtnAbonar = new Button();
            this.label11 = new Label();
            this.label10 = new Label();
            this.label9 = new Label();
            this.label8 = new Label();
            this.uxTxtLimiteDescuentoVenta = new TextBox();
            this.label6 = new Label();
            this.uxLabelNoCliente = new Label();
            this.uxLabelID = new Label();
            this.uxSpaPesos = new TextBox();
            this.label5 = new Label();
            this.uxRBAplicarConvenio = new CheckBox();
            this.uxTxtDescuentoPermanente = new TextBox();
            this.label4 = new Label();
            this.label2 = new Label();
            this.label1 = new Label();
            this.uxTxtDescripcion = new TextBox();
            this.uxLabelDomicilio = new Label();
            this.uxTxtNombre = new TextBox();
            this.uxLabelNombre = new Label();
            this.uxToolStrip.SuspendLayout();
            this.uxGroupDatosEmpresa.SuspendLayout();
            this.uxGroupDatosCliente.SuspendLayout();
            ((ISupportInitialize)this.uxNudAcumulacionMayor).BeginInit();
            ((ISupportInitialize)this.uxNudAcumulacionMenor).BeginInit();
            this.SuspendLayout();

            // uxToolStrip
            this.uxToolStrip.ImageScalingSize = new Size(32, 32);
            this.uxToolStrip.Items.AddRange(new ToolStripItem[] { this.uxToolStripButtonGuardar, this.uxEstadoDeCuenta });
            resources.ApplyResources(this.uxToolStrip, "uxToolStrip");
            this.uxToolStrip.Name = "uxToolStrip";

            // uxToolStripButtonGuardar
            this.uxToolStripButtonGuardar.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.uxToolStripButtonGuardar.Image = Resources.Save;
            resources.ApplyResources(this.uxToolStripButtonGuardar, "uxToolStripButtonGuardar");
            this.uxToolStripButtonGuardar.Name = "uxToolStripButtonGuardar";
            this.uxToolStripButtonGuardar.Click += new EventHandler(this.uxToolStripButtonGuardar_Click);

            // uxEstadoDeCuenta
            this.uxEstadoDeCuenta.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.uxEstadoDeCuenta.Image = Resources.Modify;
            resources.ApplyResources(this.uxEstadoDeCuenta, "uxEstadoDeCuenta");
            this.uxEstadoDeCuenta.Name = "uxEstadoDeCuenta";
            this.uxEstadoDeCuenta.Click += new EventHandler(this.uxEstadoDeCuenta_Click);

            // uxGroupDatosEmpresa
            resources.ApplyResources(this.uxGroupDatosEmpresa, "uxGroupDatosEmpresa");
            this.uxGroupDatosEmpresa.Controls.Add(this.uxPaisComboBox);
            this.uxGroupDatosEmpresa.Controls.Add(this.uxEstadoComboBox);
            this.uxGroupDatosEmpresa.Controls.Add(this.uxCPTextBox);
            this.uxGroupDatosEmpresa.Controls.Add(this.label17);
            this.uxGroupDatosEmpresa.Controls.Add(this.label14);
            this.uxGroupDatosEmpresa.Controls.Add(this.label15);
            this.uxGroupDatosEmpresa.Controls.Add(this.uxMunicipioTextBox);
            this.uxGroupDatosEmpresa.Controls.Add(this.label16);
            this.uxGroupDatosEmpresa.Controls.Add(this.uxColoniaTextBox);
            this.uxGroupDatosEmpresa.Controls.Add(this.label13);
            this.uxGroupDatosEmpresa.Controls.Add(this.uxNoExteriorTextBox);
            this.uxGroupDatosEmpresa.Controls.Add(this.label12);
            this.uxGroupDatosEmpresa.Controls.Add(this.uxCalleTextBox);
            this.uxGroupDatosEmpresa.Controls.Add(this.label3);
            this.uxGroupDatosEmpresa.Controls.Add(this.uxGenerarFacturaCheckBox);
            this.uxGroupDatosEmpresa.Controls.Add(this.uxTxtRFC);
            this.uxGroupDatosEmpresa.Controls.Add(this.uxLabelRFC);
            this.uxGroupDatosEmpresa.Controls.Add(this.uxTxtEmailEmpresa);
            this.uxGroupDatosEmpresa.Controls.Add(this.uxLabelEmailEmpresa);
            this.uxGroupDatosEmpresa.Controls.Add(this.uxTxtTelefonoEmpresa);
            this.uxGroupDatosEmpresa.Controls.Add(this.uxTxtRazonSocial);
            this.uxGroupDatosEmpresa.Controls.Add(this.uxTxtEmpresa);
            this.uxGroupDatosEmpresa.Controls.Add(this.uxLabelTelefonoEmpresa);
            this.uxGroupDatosEmpresa.Controls.Add(this.uxLabelRazonSocial);
            this.uxGroupDatosEmpresa.Controls.Add(this.uxLabelNombreEmpresa);
            this.uxGroupDatosEmpresa.Name = "uxGroupDatosEmpresa";
            this.uxGroupDatosEmpresa.TabStop = false;

            // uxPaisComboBox
            this.uxPaisComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.uxPaisComboBox.FormattingEnabled = true;
            this.uxPaisComboBox.Items.AddRange(new object[]
            {
                resources.GetString("uxPaisComboBox.Items"),
                resources.GetString("uxPaisComboBox.Items1")
            });
            resources.ApplyResources(this.uxPaisComboBox, "uxPaisComboBox");
            this.uxPaisComboBox.Name = "uxPaisComboBox";

            // uxEstadoComboBox
            this.uxEstadoComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.uxEstadoComboBox.FormattingEnabled = true;
            this.uxEstadoComboBox.Items.AddRange(new object[]
            {
                resources.GetString("uxEstadoComboBox.Items"),
                resources.GetString("uxEstadoComboBox.Items1"),
                resources.GetString("uxEstadoComboBox.Items2"),
                resources.GetString("uxEstadoComboBox.Items3"),
                resources.GetString("uxEstadoComboBox.Items4"),
                resources.GetString("uxEstadoComboBox.Items5"),
                resources.GetString("uxEstadoComboBox.Items6"),
                resources.GetString("uxEstadoComboBox.Items7"),
                resources.GetString("uxEstadoComboBox.Items8"),
                resources.GetString("uxEstadoComboBox.Items9"),
                resources.GetString("uxEstadoComboBox.Items10"),
                resources.GetString("uxEstadoComboBox.Items11"),
                resources.GetString("uxEstadoComboBox.Items12"),
                resources.GetString("uxEstadoComboBox.Items13"),
                resources.GetString("uxEstadoComboBox.Items14"),
                resources.GetString("uxEstadoComboBox.Items15"),
                resources.GetString("uxEstadoComboBox.Items16"),
                resources.GetString("uxEstadoComboBox.Items17"),
                resources.GetString("uxEstadoComboBox.Items18"),
                resources.GetString("uxEstadoComboBox.Items19"),
                resources.GetString("uxEstadoComboBox.Items20"),
                resources.GetString("uxEstadoComboBox.Items21"),
                resources.GetString("uxEstadoComboBox.Items22"),
                resources.GetString("uxEstadoComboBox.Items23"),
                resources.GetString("uxEstadoComboBox.Items24"),
                resources.GetString("uxEstadoComboBox.Items25"),
                resources.GetString("uxEstadoComboBox.Items26"),
                resources.GetString("uxEstadoComboBox.Items27"),
                resources.GetString("uxEstadoComboBox.Items28"),
                resources.GetString("uxEstadoComboBox.Items29"),
                resources.GetString("uxEstadoComboBox.Items30"),
                resources.GetString("uxEstadoComboBox.Items31"),
                resources.GetString("uxEstadoComboBox.Items32")
            });
            resources.ApplyResources(this.uxEstadoComboBox, "uxEstadoComboBox");
            this.uxEstadoComboBox.Name = "uxEstadoComboBox";

            // uxCPTextBox
            resources.ApplyResources(this.uxCPTextBox, "uxCPTextBox");
            this.uxCPTextBox.Name = "uxCPTextBox";
            this.uxCPTextBox.Tag = "CodigoPostalFiscal";

            // label17
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";

            // label14
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";

            // label15
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";

            // uxMunicipioTextBox
            resources.ApplyResources(this.uxMunicipioTextBox, "uxMunicipioTextBox");
            this.uxMunicipioTextBox.Name = "uxMunicipioTextBox";
            this.uxMunicipioTextBox.Tag = "MunicipioFiscal";

            // label16
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";

            // uxColoniaTextBox
            resources.ApplyResources(this.uxColoniaTextBox, "uxColoniaTextBox");
            this.uxColoniaTextBox.Name = "uxColoniaTextBox";
            this.uxColoniaTextBox.Tag = "ColoniaFiscal";

            // label13
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";

            // uxNoExteriorTextBox
            resources.ApplyResources(this.uxNoExteriorTextBox, "uxNoExteriorTextBox");
            this.uxNoExteriorTextBox.Name = "uxNoExteriorTextBox";
            this.uxNoExteriorTextBox.Tag = "NoExteriorFiscal";

            // label12
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";

            // uxCalleTextBox
            resources.ApplyResources(this.uxCalleTextBox, "uxCalleTextBox");
            this.uxCalleTextBox.Name = "uxCalleTextBox";
            this.uxCalleTextBox.Tag = "CalleFiscal";

            // label3
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";

            // uxGenerarFacturaCheckBox
            resources.ApplyResources(this.uxGenerarFacturaCheckBox, "uxGenerarFacturaCheckBox");
            this.uxGenerarFacturaCheckBox.Name = "uxGenerarFacturaCheckBox";
            this.uxGenerarFacturaCheckBox.UseVisualStyleBackColor = true;

            // uxTxtRFC
            resources.ApplyResources(this.uxTxtRFC, "uxTxtRFC");
            this.uxTxtRFC.Name = "uxTxtRFC";
            this.uxTxtRFC.Tag = "RFC";

            // uxLabelRFC
            resources.ApplyResources(this.uxLabelRFC, "uxLabelRFC");
            this.uxLabelRFC.Name = "uxLabelRFC";

            // uxTxtEmailEmpresa
            resources.ApplyResources(this.uxTxtEmailEmpresa, "uxTxtEmailEmpresa");
            this.uxTxtEmailEmpresa.Name = "uxTxtEmailEmpresa";
            this.uxTxtEmailEmpresa.Tag = "EmailEmpresa";

            // uxLabelEmailEmpresa
            resources.ApplyResources(this.uxLabelEmailEmpresa, "uxLabelEmailEmpresa");
            this.uxLabelEmailEmpresa.Name = "uxLabelEmailEmpresa";

            // uxTxtTelefonoEmpresa
            resources.ApplyResources(this.uxTxtTelefonoEmpresa, "uxTxtTelefonoEmpresa");
            this.uxTxtTelefonoEmpresa.Name = "uxTxtTelefonoEmpresa";
            this.uxTxtTelefonoEmpresa.Tag = "TelefonoEmpresa";

            // uxTxtRazonSocial
            resources.ApplyResources(this.uxTxtRazonSocial, "uxTxtRazonSocial");
            this.uxTxtRazonSocial.Name = "uxTxtRazonSocial";
            this.uxTxtRazonSocial.Tag = "RazonSocial";

            // uxTxtEmpresa
            resources.ApplyResources(this.uxTxtEmpresa, "uxTxtEmpresa");
            this.uxTxtEmpresa.Name = "uxTxtEmpresa";
            this.uxTxtEmpresa.Tag = "NombreEmpresa";

            // uxLabelTelefonoEmpresa
            resources.ApplyResources(this.uxLabelTelefonoEmpresa, "uxLabelTelefonoEmpresa");
            this.uxLabelTelefonoEmpresa.Name = "uxLabelTelefonoEmpresa";

            // uxLabelRazonSocial
            resources.ApplyResources(this.uxLabelRazonSocial, "uxLabelRazonSocial");
            this.uxLabelRazonSocial.Name = "uxLabelRazonSocial";

            // uxLabelNombreEmpresa
            resources.ApplyResources(this.uxLabelNombreEmpresa, "uxLabelNombreEmpresa");
            this.uxLabelNombreEmpresa.Name = "uxLabelNombreEmpresa";

            // uxGroupDatosCliente
            resources.ApplyResources(this.uxGroupDatosCliente, "uxGroupDatosCliente");
            this.uxGroupDatosCliente.Controls.Add(this.uxPuntosEntradaTextBox);
            this.uxGroupDatosCliente.Controls.Add(this.label18);
            this.uxGroupDatosCliente.Controls.Add(this.uxCBDescuento);
            this.uxGroupDatosCliente.Controls.Add(this.uxCBAcumulacion);
            this.uxGroupDatosCliente.Controls.Add(this.uxTxtCodigoBarra);
            this.uxGroupDatosCliente.Controls.Add(this.uxLabelCodigoBarraCliente);
            this.uxGroupDatosCliente.Controls.Add(this.uxNudAcumulacionMayor);
            this.uxGroupDatosCliente.Controls.Add(this.uxNudAcumulacionMenor);
            this.uxGroupDatosCliente.Controls.Add(this.uxBtnAbonar);
            this.uxGroupDatosCliente.Controls.Add(this.label11);
            this.uxGroupDatosCliente.Controls.Add(this.label10);
            this.uxGroupDatosCliente.Controls.Add(this.label9);
            this.uxGroupDatosCliente.Controls.Add(this.label8);
            this.uxGroupDatosCliente.Controls.Add(this.uxTxtLimiteDescuentoVenta);
            this.uxGroupDatosCliente.Controls.Add(this.label6);
            this.uxGroupDatosCliente.Controls.Add(this.uxLabelNoCliente);
            this.uxGroupDatosCliente.Controls.Add(this.uxLabelID);
            this.uxGroupDatosCliente.Controls.Add(this.uxSpaPesos);
            this.uxGroupDatosCliente.Controls.Add(this.label5);
            this.uxGroupDatosCliente.Controls.Add(this.uxRBAplicarConvenio);
            this.uxGroupDatosCliente.Controls.Add(this.uxTxtDescuentoPermanente);
            this.uxGroupDatosCliente.Controls.Add(this.label4);
            this.uxGroupDatosCliente.Controls.Add(this.label2);
            this.uxGroupDatosCliente.Controls.Add(this.label1);
            this.uxGroupDatosCliente.Controls.Add(this.uxTxtDescripcion);
            this.uxGroupDatosCliente.Controls.Add(this.uxLabelDomicilio);
            this.uxGroupDatosCliente.Controls.Add(this.uxTxtNombre);
            this.uxGroupDatosCliente.Controls.Add(this.uxLabelNombre);
            this.uxGroupDatosCliente.Name = "uxGroupDatosCliente";
            this.uxGroupDatosCliente.TabStop = false;
            this.uxGroupDatosCliente.Enter += new EventHandler(this.uxGroupDatosCliente_Enter);

            // uxPuntosEntradaTextBox
            resources.ApplyResources(this.uxPuntosEntradaTextBox, "uxPuntosEntradaTextBox");
            this.uxPuntosEntradaTextBox.Name = "uxPuntosEntradaTextBox";
            this.uxPuntosEntradaTextBox.Tag = "SpaPesosConmienzo";

            // label18
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";

            // uxCBDescuento
            resources.ApplyResources(this.uxCBDescuento, "uxCBDescuento");
            this.uxCBDescuento.Name = "uxCBDescuento";
            this.uxCBDescuento.UseVisualStyleBackColor = true;
            this.uxCBDescuento.CheckedChanged += new EventHandler(this.uxCBDescuento_CheckedChanged);

            // uxCBAcumulacion
            resources.ApplyResources(this.uxCBAcumulacion, "uxCBAcumulacion");
            this.uxCBAcumulacion.Name = "uxCBAcumulacion";
            this.uxCBAcumulacion.UseVisualStyleBackColor = true;
            this.uxCBAcumulacion.CheckedChanged += new EventHandler(this.uxCBAcumulacion_CheckedChanged);

            // uxTxtCodigoBarra
            resources.ApplyResources(this.uxTxtCodigoBarra, "uxTxtCodigoBarra");
            this.uxTxtCodigoBarra.Name = "uxTxtCodigoBarra";

            // uxLabelCodigoBarraCliente
            resources.ApplyResources(this.uxLabelCodigoBarraCliente, "uxLabelCodigoBarraCliente");
            this.uxLabelCodigoBarraCliente.Name = "uxLabelCodigoBarraCliente";

            // uxNudAcumulacionMayor
            this.uxNudAcumulacionMayor.DecimalPlaces = 2;
            this.uxNudAcumulacionMayor.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            resources.ApplyResources(this.uxNudAcumulacionMayor, "uxNudAcumulacionMayor");
            this.uxNudAcumulacionMayor.Name = "uxNudAcumulacionMayor";
            this.uxNudAcumulacionMayor.Tag = "AcumulacionMayor";

            // uxNudAcumulacionMenor
            this.uxNudAcumulacionMenor.DecimalPlaces = 2;
            this.uxNudAcumulacionMenor.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            resources.ApplyResources(this.uxNudAcumulacionMenor, "uxNudAcumulacionMenor");
            this.uxNudAcumulacionMenor.Name = "uxNudAcumulacionMenor";
            this.uxNudAcumulacionMenor.Tag = "AcumulacionMenor";

            // uxBtnAbonar
            resources.ApplyResources(this.uxBtnAbonar, "uxBtnAbonar");
            this.uxBtnAbonar.Image = Resources.add_16_hot;
            this.uxBtnAbonar.Name = "uxBtnAbonar";
            this.uxBtnAbonar.UseVisualStyleBackColor = true;
            this.uxBtnAbonar.Click += new EventHandler(this.uxBtnAbonar_Click);

            // label11
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";

            // label10
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";

            // label9
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";

            // label8
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";

            // uxTxtLimiteDescuentoVenta
            resources.ApplyResources(this.uxTxtLimiteDescuentoVenta, "uxTxtLimiteDescuentoVenta");
            this.uxTxtLimiteDescuentoVenta.Name = "uxTxtLimiteDescuentoVenta";
            this.uxTxtLimiteDescuentoVenta.Tag = "LimiteAcumulacionVenta";

            // label6
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            this.label6.Click += new EventHandler(this.label6_Click);

            // uxLabelNoCliente
            resources.ApplyResources(this.uxLabelNoCliente, "uxLabelNoCliente");
            this.uxLabelNoCliente.Name = "uxLabelNoCliente";

            // uxLabelID
            resources.ApplyResources(this.uxLabelID, "uxLabelID");
            this.uxLabelID.Name = "uxLabelID";
            this.uxLabelID.Tag = "pkConvenio";

            // uxSpaPesos
            resources.ApplyResources(this.uxSpaPesos, "uxSpaPesos");
            this.uxSpaPesos.Name = "uxSpaPesos";
            this.uxSpaPesos.Tag = "";

            // label5
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";

            // uxRBAplicarConvenio
            resources.ApplyResources(this.uxRBAplicarConvenio, "uxRBAplicarConvenio");
            this.uxRBAplicarConvenio.Name = "uxRBAplicarConvenio";
            this.uxRBAplicarConvenio.Tag = "AplicarConvenio";
            this.uxRBAplicarConvenio.UseVisualStyleBackColor = true;
            this.uxRBAplicarConvenio.CheckedChanged += new EventHandler(this.uxRBAplicarConvenio_CheckedChanged);

            // uxTxtDescuentoPermanente
            resources.ApplyResources(this.uxTxtDescuentoPermanente, "uxTxtDescuentoPermanente");
            this.uxTxtDescuentoPermanente.Name = "uxTxtDescuentoPermanente";
            this.uxTxtDescuentoPermanente.Tag = "DescuentoPermanente";

            // label4
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";

            // label2
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";

            // label1
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";

            // uxTxtDescripcion
            resources.ApplyResources(this.uxTxtDescripcion, "uxTxtDescripcion");
            this.uxTxtDescripcion.Name = "uxTxtDescripcion";
            this.uxTxtDescripcion.Tag = "Descripcion";

            // uxLabelDomicilio
            resources.ApplyResources(this.uxLabelDomicilio, "uxLabelDomicilio");
            this.uxLabelDomicilio.Name = "uxLabelDomicilio";

            // uxTxtNombre
            resources.ApplyResources(this.uxTxtNombre, "uxTxtNombre");
            this.uxTxtNombre.Name = "uxTxtNombre";
            this.uxTxtNombre.Tag = "Nombre";

            // uxLabelNombre
            resources.ApplyResources(this.uxLabelNombre, "uxLabelNombre");
            this.uxLabelNombre.Name = "uxLabelNombre";

            // FormConvenioEdit
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.uxGroupDatosEmpresa);
            this.Controls.Add(this.uxGroupDatosCliente);
            this.Controls.Add(this.uxToolStrip);
            this.Name = "FormConvenioEdit";
            this.Load += new EventHandler(this.FormConvenioEdit_Load);
            this.uxToolStrip.ResumeLayout(false);
            this.uxToolStrip.PerformLayout();
            this.uxGroupDatosEmpresa.ResumeLayout(false);
            this.uxGroupDatosEmpresa.PerformLayout();
            this.uxGroupDatosCliente.ResumeLayout(false);
            this.uxGroupDatosCliente.PerformLayout();
            ((ISupportInitialize)this.uxNudAcumulacionMayor).EndInit();
            ((ISupportInitialize)this.uxNudAcumulacionMenor).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

/*
 * Edits one customer in a three-tab form: personal and invoicing data, the customer's cars, and
 * membership pricing. Constructing with a key loads the cliente row into controls tagged with
 * column names. Selecting a tab reloads that tab from the database. The save button writes only
 * the tab currently showing. Choosing an agreement copies its invoicing and discount values into
 * the controls and locks the discount inputs. Saving cars can merge another car with the same
 * plate into this customer, and topping up the balance logs a ClienteAbono movement and suggests a
 * permanent discount tier.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Specialized;
using System.Threading;
using System.Globalization;
using DNet.Tools;

namespace CarWash
{
    public partial class FormMembresia : Form
    {
		/// <summary>
		/// Key of the customer being edited; 0 or below means an unsaved customer, which keeps the
		/// cars and membership tabs closed until GuardarCliente inserts the row and reads back the
		/// identity.
		/// </summary>
		private int _pkCliente;
        /// <summary>
        /// Built by the keyed constructor, or lazily on the first visit to the membership tab; only
        /// used there to compute price, difference and detail.
        /// </summary>
        Membresia membresia;
        /// <summary>
        /// One Database instance shared by every query, table update and merge transaction in this
        /// form.
        /// </summary>
        private Database db = new Database();
        

        /// <summary>
        /// Opens the form for a new customer: role restrictions are applied, _pkCliente stays 0, no
        /// row is loaded, and the membership object is created later.
        /// </summary>
        public FormMembresia()
        {
            InitializeComponent();
            InicializarSeguridad();
            LoadConvenios();
        }

        /// <summary>
        /// Disables the membership panel for users outside the Socio role and the top-up button for
        /// users outside Supervisor. uxCheckBoxSpaPesos_CheckedChanged later recomputes uxBtnAbonar
        /// from the Supervisor role, so ticking the box can change this result.
        /// </summary>
        private void InicializarSeguridad()
        {
            if (!Thread.CurrentPrincipal.IsInRole(Seguridad.Roles.Socio.ToString())) uxPanelMembresia.Enabled = false;
            if (!Thread.CurrentPrincipal.IsInRole(Seguridad.Roles.Supervisor.ToString()))
            {
                uxBtnAbonar.Enabled = false;
            }
        }

        /// <summary>
        /// Fills the agreement combo with a synthetic first row, key 0 and a no-agreement label,
        /// followed by every agreement not marked deleted. Because of union all with select *, the
        /// literal columns must line up one for one with Convenio's columns, and adding a Convenio
        /// column needs a matching literal here. The rest of the form tests key 0 with
        /// SelectedValue.Equals(0).
        /// </summary>
        private void LoadConvenios()
        {

            string sql = "select 0[pkConvenio], '[Sin convenio]'[Nombre], '', 0,0,0,0,'','','','','','True',0,'True','',getdate(),'False','False','False','False','','','','','','','',0 union all SELECT * from Convenio where FueBorrado <> 'True'";
            DataTable dt = db.GetTable(sql);
            // Setting DataSource before ValueMember can raise SelectedIndexChanged while
            // SelectedValue is still the whole DataRowView;
            // uxConvenioComboBox_SelectedIndexChanged treats that case like no agreement.
            uxConvenioComboBox.DataSource = dt;
            uxConvenioComboBox.DisplayMember = "Nombre";
            uxConvenioComboBox.ValueMember = "pkConvenio";
        }
		
        /// <summary>
        /// Opens a customer by key and loads its row. Agreements are loaded before
        /// CargaDatosCliente because loading selects the stored agreement by key. The role
        /// restrictions of InicializarSeguridad are not applied on this path.
        /// </summary>
        public FormMembresia(int pkCliente)
        {
            _pkCliente = pkCliente;
            InitializeComponent();
            // The statement-of-account button works only for a stored customer; its click handler
            // also returns early for a key of 0 or below.
            if (_pkCliente > 0) uxEstadoDeCuenta.Enabled = true;
            membresia = new Membresia(_pkCliente);
            LoadConvenios();
            
            CargaDatosCliente();
        }
		
		/// <summary>
		/// Lets a caller open the form on the cars tab. The Selected handler is called directly so
		/// the grid and its lookup columns load even when the selection does not change and no
		/// event fires.
		/// </summary>
		public void MostrarPaginaAutos()
        {
            uxTabControl.SelectTab(uxTabListaAutos);
            uxTabControl_Selected(uxTabControl, new TabControlEventArgs(uxTabListaAutos, 1, TabControlAction.Selected));
        }
		
        /// <summary>
        /// Reads the cliente row for _pkCliente and pushes it into the controls. The agreement is
        /// selected first, which runs uxConvenioComboBox_SelectedIndexChanged and fills the
        /// invoicing fields from the agreement. Misc.SetFormCollection then writes the customer's
        /// own stored values over them. On a query error the message is shown and the controls keep
        /// their current values.
        /// </summary>
        private void CargaDatosCliente()
        {
            string sql = "SELECT * FROM cliente WHERE pkCliente = " + _pkCliente;
            DataRowView dr;
            try { dr = db.GetRowView(sql, null); } catch (Exception ex) { MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); return; }
            
            // A null or 0 fkConvenio leaves the combo on whatever it already shows and only resets
            // the limit text.
            if (Database.NotNullInt(dr["fkConvenio"]) != 0 )
            {
                uxConvenioComboBox.SelectedValue = Database.NotNullInt(dr["fkConvenio"]);
            }
            else
            {
                uxTxtLimiteDescuentoVenta.Text = "$0.00";
            }
                

            // The designer tags controls with cliente column names, such as Nombre, RFC or
            // SpaPesos; this call receives the row and the form's control tree.
            Misc.SetFormCollection(dr, Controls);
            // Ticked when SpaPesos holds any value or a permanent discount above 0 is stored. For
            // example, SpaPesos null with DescuentoPermanente 10 still ticks it. Ticking raises
            // CheckedChanged, which enables the balance inputs.
            uxCheckBoxSpaPesos.Checked = Database.NotNull(dr["SpaPesos"]) != string.Empty || Database.NotNullInt(dr["DescuentoPermanente"]) > 0;
            // Web access shows as on whenever a web key is stored.
            uxCheckBoxAccesoWeb.Checked = dr["ClaveWeb"].ToString() != string.Empty;

            // A null GenerarFactura reads as unchecked; a stored value is parsed from its text.
            uxGenerarFacturaCheckBox.Checked = ((dr["GenerarFactura"] != DBNull.Value) ? Convert.ToBoolean(dr["GenerarFactura"].ToString()) : false);

            

            // State and country are matched by text against the fixed designer items. Null clears
            // the selection, so the invoicing validation then treats the field as missing.
            if (dr["EstadoFiscal"] != DBNull.Value) uxEstadoComboBox.SelectedItem = dr["EstadoFiscal"].ToString();
            else uxEstadoComboBox.SelectedIndex = -1;

            if (dr["PaisFiscal"] != DBNull.Value) uxPaisComboBox.SelectedItem = dr["PaisFiscal"].ToString();
            else uxPaisComboBox.SelectedIndex = -1;

            // Assigned by hand because uxTxtCodigoBarra has no Tag, so the tag-based fill skips
            // it.
            uxTxtCodigoBarra.Text = Database.NotNull(dr["CodigoBarra"]);
            // NumericUpDown.Value throws if the value lies outside the control's Minimum and
            // Maximum.
            uxNuDAcumulativo1.Value = Database.NotNullDec(dr["AcumulacionMenor"]);
            uxNuDAcumulativo2.Value = Database.NotNullDec(dr["AcumulacionMayor"]);
            if (dr["EnviarCorreo"] != DBNull.Value) uxCbEnviarCorreo.Checked = Convert.ToBoolean(dr["EnviarCorreo"]);
            // Matches the stored discount to the combo's fixed items by its whole-number part.
            SetComboBox(uxComboBoxDescuentoPermanente, dr["DescuentoPermanente"].ToString());

            
        }


        /// <summary>
        /// Selects the item whose integer value equals the integer part of value, taken by
        /// splitting at the first dot. For example, "15.00" becomes 15 and selects item 15. An
        /// empty value selects the first item. A value with no matching item leaves the current
        /// selection unchanged.
        /// </summary>
        private void SetComboBox(ComboBox box, string value)
        {
            int i = 0;
            if (value == "")
            {
                box.SelectedIndex = 0;
                return;
            }
            foreach (object obj in box.Items)
            {
                if (Database.NotNullInt(obj) == Convert.ToInt32(value.Split('.')[0]))
                {
                    box.SelectedIndex = i;
                    return;
                }
                i++;

            }
        }

        private void SpapesosButton()
        {
            string spaPesos = string.Empty;
            try { spaPesos = db.GetOne("select spapesos from cliente where pkCliente = " + _pkCliente); }
            catch (Exception ex) { Misc.MessageError(ex.Message); }
            if (spaPesos == string.Empty)
            {
                uxBtnAbonar.Enabled = false;
                uxTextBoxSpaPesos.ReadOnly = false;
                return;
            }
            uxBtnAbonar.Enabled = Thread.CurrentPrincipal.IsInRole(Seguridad.Roles.Supervisor.ToString());
            uxTextBoxSpaPesos.ReadOnly = true;
        }

        /// <summary>
        /// Checks the ticket e-mail only when sending by e-mail is ticked, then saves whatever tab
        /// is selected; the result of GuardarCliente is not used here.
        /// </summary>
        private void uxToolStripButtonGuardar_Click(object sender, EventArgs e)
        {
            if (uxCbEnviarCorreo.Checked && !Validation.IsValid(DNet.Tools.Validation.ValidTypeEnum.Email, uxTxtEmail.Text))
            {
                Misc.MessageStop("Requiere ingresar un correo válid en el campo de E-mail para habilitar la opción de enviar ticket por correo.");
                uxTxtEmail.Focus();
                return;
            }
            GuardarCliente();
        }

        /// <summary>
        /// Validates, then saves only the selected tab, and returns true on success. The uniqueness
        /// checks count other customers (pkCliente different from the current one) with the same
        /// web key or barcode, so a new customer with key 0 is compared against every row. An
        /// exception while saving is shown and becomes false. A new customer can only be on the
        /// personal tab, because uxTabControl_Selected sends it back there, so the first save
        /// always goes through that branch.
        /// </summary>
        private bool GuardarCliente()
        {
            if (uxTxtNombre.Text == string.Empty) { Misc.MessageWarn("Olvido poner el nombre!"); uxTxtNombre.Focus(); return false; }

            // Balance and discount are required only for a stored customer; a new one can be saved
            // with the box ticked and both left empty.
            if (_pkCliente != 0 && uxCheckBoxSpaPesos.Checked && uxTextBoxSpaPesos.Text == string.Empty)
            { Misc.MessageWarn("Olvido poner SpaPesos a este cliente!"); uxTextBoxSpaPesos.Focus(); return false; }

            if (_pkCliente != 0 && uxCheckBoxSpaPesos.Checked && uxComboBoxDescuentoPermanente.Text == string.Empty)
            { Misc.MessageWarn("Olvido fijarle un descuento al cliente!!"); uxComboBoxDescuentoPermanente.Focus(); return false; }
            
            // Web key uniqueness is checked only while web access is ticked.
            if (uxCheckBoxAccesoWeb.Checked)
            {
                if (Database.NotNullInt(db.GetOne("select count(*) from cliente where claveWeb = '" + Database.EscapeNotNull(uxTextBoxClaveWeb.Text) + "' AND pkCliente <> " + _pkCliente)) > 0)
                {
                    Misc.MessageError("Esa clave web ya ha sido utilizada por otro cliente, intente otra");
                    uxTextBoxClaveWeb.Focus();
                    return false;
                }
            }
            
			// The barcode is optional; it is checked for duplicates only when filled in.
			if (!string.IsNullOrEmpty(uxTxtCodigoBarra.Text))
			{
				if (Database.NotNullInt(db.GetOne("select count(*) from cliente where CodigoBarra = '" + Database.EscapeNotNull(uxTxtCodigoBarra.Text) + "' AND pkCliente <> " + _pkCliente)) > 0)
				{
					Misc.MessageError("Ese codigo de barra ya ha sido utilizada por otro cliente, intente otra");
					uxTxtCodigoBarra.Focus();
					return false;
				}
			}

            // Invoicing checks run after the uniqueness checks and before anything is written.
            if (!DatosFacturacionValidos())
            {
                return false;
            }

            NameValueCollection nvc;
            try
            {
                // The modifying user is resolved from the login name of the thread principal.
                int pkUsuarioModifico = Database.NotNullInt(db.GetOne("select pkUsuario from usuario where usuario = '" + Database.EscapeNotNull(Thread.CurrentPrincipal.Identity.Name) + "'"));
                // Only the visible tab's data is written; edits on other tabs stay in their
                // controls until that tab is selected and saved.
                switch (uxTabControl.SelectedTab.Name)
				{
					case "uxTabDatosPersonales":
						// Collects only controls inside the personal tab, then forces the values
						// the collection lacks or must overwrite: audit user and time, the
						// untagged barcode, checkbox states, the accumulation values, and
						// FueSincronizado and FueBorrado reset to False on every save.
						nvc = Misc.GetNameValueCollection(uxTabDatosPersonales.Controls);
						db.ForceValue("fkUsuarioModifico", pkUsuarioModifico.ToString(), nvc);
						db.ForceValue("FechaModificacion", DateTime.Now.ToString(), nvc);
						db.ForceValue("CodigoBarra", uxTxtCodigoBarra.Text, nvc);
						db.ForceValue("EnviarCorreo", uxCbEnviarCorreo.Checked.ToString(), nvc);
						db.ForceValue("AcumulacionMenor", uxNuDAcumulativo1.Value.ToString(), nvc);
                        db.ForceValue("AcumulacionMayor", uxNuDAcumulativo2.Value.ToString(), nvc);
                        db.ForceValue("FueSincronizado", "False", nvc);
                        db.ForceValue("FueBorrado", "False", nvc);
                        db.ForceValue("GenerarFactura", uxGenerarFacturaCheckBox.Checked.ToString(), nvc);

                        if (uxEstadoComboBox.SelectedItem != null) db.ForceValue("EstadoFiscal", uxEstadoComboBox.SelectedItem.ToString(), nvc);
                        else db.ForceValue("EstadoFiscal", DBNull.Value.ToString(), nvc);

                        if (uxPaisComboBox.SelectedItem != null) db.ForceValue("PaisFiscal", uxPaisComboBox.SelectedItem.ToString(), nvc);
                        else db.ForceValue("PaisFiscal", DBNull.Value.ToString(), nvc);

                        if (uxComboBoxDescuentoPermanente.SelectedItem != null) db.ForceValue("DescuentoPermanente", uxComboBoxDescuentoPermanente.SelectedItem.ToString(), nvc);
                        else db.ForceValue("DescuentoPermanente", DBNull.Value.ToString(), nvc);

                        // The synthetic no-agreement row (key 0) is written as no agreement, not
                        // as key 0.
                        if (uxConvenioComboBox.SelectedValue.Equals(0))
                        {
                            db.ForceValue("fkConvenio", DBNull.Value.ToString(), nvc);
                        }
                        else
                        {
                            db.ForceValue("fkConvenio", uxConvenioComboBox.SelectedValue.ToString(), nvc);
                        }
                        

                        // uxLabelID is tagged pkCliente, so the key travels in the collection. For
                        // a new customer the identity is read afterwards and shown in uxLabelID,
                        // so later collections carry it.
                        db.QuickUpdate("cliente", nvc);
                        if (_pkCliente == 0)
                        {
                            _pkCliente = db.LastIdentity;
                            uxLabelID.Text = _pkCliente.ToString();
                        }
						Misc.MessageInfo("La información del cliente se ha guardado con éxito.");
						break;

					case "uxTabMembresias":
						// Unlike the personal tab, this collects from the whole form, so every
						// tagged control is written again, including the personal and invoicing
						// fields as well as the contract date and price on the membership panel.
						nvc = Misc.GetNameValueCollection(Controls);
						db.ForceValue("fkUsuarioModifico", pkUsuarioModifico.ToString(), nvc);
						// Stores only the date (midnight), whereas the personal tab stores the
						// full current time.
						db.ForceValue("FechaModificacion", DateTime.Today.ToString(), nvc);
						db.QuickUpdate("cliente", nvc);
						Misc.MessageInfo("La información de membresias se ha guardado con éxito.");
						break;

					case "uxTabListaAutos":
						// Commits the grid's pending cell edit to the bound table before
						// GuardarAutos looks for changes.
						Misc.EndCurrentEdit(uxDataGridAutos);
						// GuardarAutos also returns false when nothing changed, so an unchanged
						// grid shows no success message.
						if (!GuardarAutos())
                            return false;
						// A merge may move a balance here; reloaded so a save of the membership tab keeps it.
						CargaDatosCliente();
						Misc.MessageInfo("La información de autos del cliente se ha guardado con éxito.");
						break;

				}
                return true;
            }
            catch (Exception rx) { MessageBox.Show(rx.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); return false; }
        }
		
        /// <summary>
        /// Applies only when invoicing is ticked and the current culture name contains MX, such as
        /// es-MX; otherwise every check is skipped and the method returns true. Checks run in
        /// screen order and stop at the first failure, focusing that field. Length limits: Calle
        /// 100, NoExterior 10, Colonia 50, Municipio 30, postal code 6, e-mail 100, company 100,
        /// legal name 100, RFC 20. State and country must be selected, and e-mail and RFC must also
        /// pass the Validation format checks.
        /// </summary>
        private bool DatosFacturacionValidos()
        {
            if (uxGenerarFacturaCheckBox.Checked && string.IsNullOrEmpty(uxCalleTextBox.Text) && CultureInfo.CurrentCulture.Name.Contains("MX"))
            {
                Misc.MessageError("La calle esta vacia");
                uxCalleTextBox.Focus();
                return false;
            }

            if (uxGenerarFacturaCheckBox.Checked && uxCalleTextBox.Text.Length > 100 && CultureInfo.CurrentCulture.Name.Contains("MX"))
            {
                Misc.MessageError("La longitud de la calle es muy larga.");
                uxCalleTextBox.Focus();
                return false;
            }

            if (uxGenerarFacturaCheckBox.Checked && string.IsNullOrEmpty(uxNoExteriorTextBox.Text) && CultureInfo.CurrentCulture.Name.Contains("MX"))
            {
                Misc.MessageError("El campo No. exterior esta vacio");
                uxNoExteriorTextBox.Focus();
                return false;
            }

            if (uxGenerarFacturaCheckBox.Checked && uxNoExteriorTextBox.Text.Length > 10 && CultureInfo.CurrentCulture.Name.Contains("MX"))
            {
                Misc.MessageError("La longitud del No. exterior es muy largo.");
                uxNoExteriorTextBox.Focus();
                return false;
            }

            if (uxGenerarFacturaCheckBox.Checked && string.IsNullOrEmpty(uxColoniaTextBox.Text) && CultureInfo.CurrentCulture.Name.Contains("MX"))
            {
                Misc.MessageError("La colonia esta vacia");
                uxColoniaTextBox.Focus();
                return false;
            }

            if (uxGenerarFacturaCheckBox.Checked && uxColoniaTextBox.Text.Length > 50 && CultureInfo.CurrentCulture.Name.Contains("MX"))
            {
                Misc.MessageError("La longitud de la colonia es muy larga.");
                uxColoniaTextBox.Focus();
                return false;
            }

            if (uxGenerarFacturaCheckBox.Checked && string.IsNullOrEmpty(uxMunicipioTextBox.Text) && CultureInfo.CurrentCulture.Name.Contains("MX"))
            {
                Misc.MessageError("El municipio esta vacio");
                uxMunicipioTextBox.Focus();
                return false;
            }

            if (uxGenerarFacturaCheckBox.Checked && uxMunicipioTextBox.Text.Length > 30 && CultureInfo.CurrentCulture.Name.Contains("MX"))
            {
                Misc.MessageError("La longitud del municipio es muy largo.");
                uxMunicipioTextBox.Focus();
                return false;
            }

            // An unselected combo has a null SelectedItem, which Convert.ToString turns into an
            // empty string, so the check fails.
            if (uxGenerarFacturaCheckBox.Checked && string.IsNullOrEmpty(Convert.ToString(uxEstadoComboBox.SelectedItem)) && CultureInfo.CurrentCulture.Name.Contains("MX"))
            {
                Misc.MessageError("El estado esta vacio");
                uxEstadoComboBox.Focus();
                return false;
            }

            if (uxGenerarFacturaCheckBox.Checked && string.IsNullOrEmpty(Convert.ToString(uxPaisComboBox.SelectedItem)) && CultureInfo.CurrentCulture.Name.Contains("MX"))
            {
                Misc.MessageError("El país esta vacio");
                uxPaisComboBox.Focus();
                return false;
            }

            if (uxGenerarFacturaCheckBox.Checked && string.IsNullOrEmpty(uxCPTextBox.Text) && CultureInfo.CurrentCulture.Name.Contains("MX"))
            {
                Misc.MessageError("El codigo postal esta vacio");
                uxCPTextBox.Focus();
                return false;
            }

            // For example, "123456" passes and "1234567" fails.
            if (uxGenerarFacturaCheckBox.Checked && uxCPTextBox.Text.Length > 6 && CultureInfo.CurrentCulture.Name.Contains("MX"))
            {
                Misc.MessageError("La longitud del codigo postal es muy largo.");
                uxCPTextBox.Focus();
                return false;
            }

            if (uxGenerarFacturaCheckBox.Checked && string.IsNullOrEmpty(uxTxtEmailEmpresa.Text) && CultureInfo.CurrentCulture.Name.Contains("MX"))
            {
                Misc.MessageError("El email esta vacio");
                uxTxtEmailEmpresa.Focus();
                return false;
            }

            if (uxGenerarFacturaCheckBox.Checked && uxTxtEmailEmpresa.Text.Length > 100 && CultureInfo.CurrentCulture.Name.Contains("MX"))
            {
                Misc.MessageError("La longitud del email es muy largo.");
                uxTxtEmailEmpresa.Focus();
                return false;
            }

            // The format check runs only after the empty and length checks have passed.
            if (uxGenerarFacturaCheckBox.Checked && !Validation.IsValid(DNet.Tools.Validation.ValidTypeEnum.Email, uxTxtEmailEmpresa.Text) && CultureInfo.CurrentCulture.Name.Contains("MX"))
            {
                Misc.MessageError("El formato del email es incorrecto.");
                uxTxtEmailEmpresa.Focus();
                return false;
            }

            if (uxGenerarFacturaCheckBox.Checked && string.IsNullOrEmpty(uxTxtEmpresa.Text) && CultureInfo.CurrentCulture.Name.Contains("MX"))
            {
                Misc.MessageError("El nombre de la empresa esta vacio");
                uxTxtEmpresa.Focus();
                return false;
            }

            if (uxGenerarFacturaCheckBox.Checked && uxTxtEmpresa.Text.Length > 100 && CultureInfo.CurrentCulture.Name.Contains("MX"))
            {
                Misc.MessageError("La longitud del nombre de la empresa es muy largo.");
                uxTxtEmpresa.Focus();
                return false;
            }

            if (uxGenerarFacturaCheckBox.Checked && string.IsNullOrEmpty(uxTxtRazonSocial.Text) && CultureInfo.CurrentCulture.Name.Contains("MX"))
            {
                Misc.MessageError("La razon social de la empresa esta vacio");
                uxTxtRazonSocial.Focus();
                return false;
            }

            if (uxGenerarFacturaCheckBox.Checked && uxTxtRazonSocial.Text.Length > 100 && CultureInfo.CurrentCulture.Name.Contains("MX"))
            {
                Misc.MessageError("La longitud de la razon social de la empresa es muy largo.");
                uxTxtRazonSocial.Focus();
                return false;
            }

            if (uxGenerarFacturaCheckBox.Checked && string.IsNullOrEmpty(uxTxtRFC.Text) && CultureInfo.CurrentCulture.Name.Contains("MX"))
            {
                Misc.MessageError("El RFC de la empresa esta vacio");
                uxTxtRFC.Focus();
                return false;
            }

            if (uxGenerarFacturaCheckBox.Checked && uxTxtRFC.Text.Length > 20 && CultureInfo.CurrentCulture.Name.Contains("MX"))
            {
                Misc.MessageError("La longitud del RFC de la empresa es muy largo.");
                uxTxtRFC.Focus();
                return false;
            }

            if (uxGenerarFacturaCheckBox.Checked && !Validation.IsValid(DNet.Tools.Validation.ValidTypeEnum.RFC, uxTxtRFC.Text) && CultureInfo.CurrentCulture.Name.Contains("MX"))
            {
                Misc.MessageError("El formato del RFC es incorrecto.");
                uxTxtRFC.Focus();
                return false;
            }

            return true;
        }
        
        /// <summary>
        /// Upper-cases the plate in the cell itself, so the grid and the saved row keep that form.
        /// The plate must then be non-empty and consist of two or three groups of 2 to 3 letters or
        /// digits, each optionally split by one hyphen or space. For example, "ABC-123" and
        /// "AB12CD" pass. "A-1234" fails because the first group needs at least two characters.
        /// </summary>
        private bool ValidaAuto(DataGridViewRow row)
        {
            DNet.Tools.Validation v = new DNet.Tools.Validation();
            row.Cells["Matricula"].Value = row.Cells["Matricula"].Value.ToString().ToUpper();
            if (row.Cells["Matricula"].Value.ToString().Length <= 0)
            {
                Misc.MessageError("Olvido escribir una matricula.");
                return false;
            }
            if (!v.Special(Database.NotNull(row.Cells["Matricula"].Value.ToString()), @"^([A-Z0-9]{2,3})[- ]?([A-Z0-9]{2,3})(?:[- ]?([A-Z0-9]{2,3}))?$", false))
            {
                Misc.MessageError("La matricula es invalida, revise y corrija por favor.");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Saves the car grid in three stages: validate every row, look up plates already used by
        /// another car, then write the table and merge any duplicates the user confirmed. Returns
        /// false if the grid is unbound, a row is invalid (that row gets selected), nothing
        /// changed, the user declines the merge, or a merge step fails.
        /// </summary>
        private bool GuardarAutos()
        {
            bool exist = false;
            List<string> matriculas = new List<string>();
            if (uxDataGridAutos.DataSource == null) return false;

            foreach (DataGridViewRow row in uxDataGridAutos.Rows)
            {
                // The grid's placeholder row is skipped; one invalid row stops the save before any
                // database work.
                if (!row.IsNewRow && !ValidaAuto(row)) { row.Selected = true; return false; }
            }

            if (!Database.HasChanges((DataTable)uxDataGridAutos.DataSource)) return false;
			// Every row is checked, not only edited ones, so a car that already shares its plate
			// with another car raises the warning on any save that has changes.
			foreach (DataGridViewRow row in uxDataGridAutos.Rows)
			{
				if (Database.NotNullInt(db.GetOne("select count(*) from auto where Matricula = '" + Database.EscapeNotNull(row.Cells["Matricula"].Value) + "' AND pkAuto <> " + Database.NotNullInt(row.Cells["pkAuto"].Value))) > 0)
				{
                    exist = true;
                    matriculas.Add(Database.NotNull(row.Cells["Matricula"].Value));
				}
			}
            
            // No is the default button; any answer other than Yes leaves the database untouched.
            if (exist && MessageBox.Show(this, "Ya existe un auto de otro cliente con la(s) placa(s) " + string.Join(",",matriculas.ToArray()) + ". Si continua todo el historico de ventas, de ese auto migraran hacia este auto-cliente, las caracteristicas del auto migrado, membresias (si tubiere)  y el cliente del que se migro se eliminaran del sistema. Este es un  procedimiento irreversible, ¿Esta usted seguro que desea continuar?. ", "Advertencia: Procedimiento irreversible!. ", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                return false;
            

            // The grid is written before merging, so the lookup below sees this customer's cars
            // with their new plates. This write stays even if a later merge fails.
            db.UpdateTable((DataTable)uxDataGridAutos.DataSource);

            if (!exist) return true;

            // Duplicates are found again from the database for each of this customer's cars, which
            // covers cars that UpdateTable inserted just above.
            DataView dv = db.GetView("select * from auto where fkCliente = " + _pkCliente);

            foreach (DataRowView drv in dv)
            {
                int pkAuto = Database.NotNullInt(drv["pkAuto"]);
                // The query does not filter by owner, so every other car with this plate is merged
                // into pkAuto.
                DataView dvDups = db.GetView("select * from auto where Matricula = '" + Database.EscapeNotNull(drv["Matricula"]) + "' AND pkAuto <> " + pkAuto);
                if (dvDups.Count > 0)
                {
                    foreach (DataRowView drvDup in dvDups)
                    {
                        int dupPKAuto = Database.NotNullInt(drvDup["pkAuto"]);
                        int dupFkCliente = Database.NotNullInt(drvDup["fkCliente"]);
                        // The duplicate owner's row is read before the transaction, so the balance
                        // moved below is its value at this moment.
                        DataRowView drDupCliente = db.GetRowView("select * from cliente where pkCliente = " + dupFkCliente, null);
                        try
                        {
                            // Each duplicate car is merged in its own transaction: its sales move
                            // to this car and customer, and the car is deleted. If its owner is
                            // then left with no cars, the owner's balance movements and balance
                            // move here and the owner is deleted. A failure rolls back only the
                            // current duplicate; earlier commits stay.
                            db.BeginTransaction();
                            db.ExecuteTransaction("update venta set fkAuto = " + pkAuto + ", fkCliente = " + _pkCliente + " where fkAuto = " + dupPKAuto);
                            db.ExecuteTransaction("DELETE FROM auto where pkAuto = " + dupPKAuto);

                            //si el cliente duplicado no tiene mas autos, se migran los spapesos y se borra
                            if (Database.NotNullInt(db.GetOne("select count(*) from auto where fkCliente = " + dupFkCliente)) <= 0)
                            {
                                if (drDupCliente["SpaPesos"] != DBNull.Value)
                                {
                                    db.ExecuteTransaction("update ClienteAbono set fkCliente = " + _pkCliente + " where fkCliente = " + dupFkCliente);
                                    // isnull treats a null balance as 0 before adding. For
                                    // example, a null balance here plus 300 from the duplicate
                                    // gives 300.
                                    db.ExecuteTransaction("update Cliente set spapesos = isnull(spapesos,0) + " + Database.NotNullDec(drDupCliente["SpaPesos"]) + " WHERE pkCliente = " + _pkCliente);
                                }
                                // The carless owner is deleted whether or not it had a balance.
                                db.ExecuteTransaction("DELETE FROM cliente where pkCliente = " + dupFkCliente);
                            }

                            db.Commit();
                        }
                        catch (Exception ex)
                        {
                            db.RollBack();
                            Misc.MessageError(ex.Message);
                            return false;
                        }
                    }
                }
            }
            return true;

        }

        /// <summary>
        /// For an unsaved customer, selecting the cars or membership tab shows a warning and
        /// returns to the personal tab. For a stored customer, each visit reloads the tab: personal
        /// data re-reads the row (discarding unsaved edits there), the cars tab rebinds the grid
        /// and its lookups, and the membership tab recomputes pricing.
        /// </summary>
        private void uxTabControl_Selected(object sender, TabControlEventArgs e)
        {
            if (_pkCliente <= 0)
            {
                switch (e.TabPage.Name)
                {
                    case "uxTabDatosPersonales": break;
                    case "uxTabListaAutos":
                        Misc.MessageWarn("Es necesario guardar el cliente nuevo antes de asignar autos");
                        // Setting SelectedTab raises Selected again for the personal tab, which
                        // falls into the empty case and returns.
                        uxTabControl.SelectedTab = uxTabControl.TabPages["uxTabDatosPersonales"];
                        break;
                    case "uxTabMembresias":
                        Misc.MessageWarn("Es necesario guardar el cliente nuevo antes de asignar membresias");
                        uxTabControl.SelectedTab = uxTabControl.TabPages["uxTabDatosPersonales"];
                        break;
                }
                return;
            }

            switch (e.TabPage.Name)
            {
                case "uxTabDatosPersonales":
                    CargaDatosCliente();
                    break;

                case "uxTabListaAutos":
                    try
                    {
                        // The combo columns get their item lists before the grid is bound at the
                        // end, so bound values such as fkCategoria already have matching items.
                        uxCmbCategoria.DataSource = db.GetView("select pkCategoria,Nombre from categoria");
                        uxCmbCategoria.ValueMember = "pkCategoria";
                        uxCmbCategoria.DisplayMember = "Nombre";
                        uxCmbTipoMembresia.ValueMember = "pkTipoMembresia";
                        uxCmbTipoMembresia.DisplayMember = "Nombre";
                        // A null-key row labelled <ninguna> lets a car with no membership type
                        // match an item. SQL Server sorts null first in ascending order, so it
                        // heads the list.
                        uxCmbTipoMembresia.DataSource = db.GetView("select pkTipoMembresia,Nombre FROM TipoMembresia UNION ALL SELECT null,'<ninguna>' ORDER BY pkTipoMembresia");
                        
						// Brand and colour store their text, not their key: ValueMember is the
						// name column, which matches the text columns Marca and Color in auto.
						Marca.DataSource = db.GetView("select pkMarca, Marca from Marca order by Marca");
						Marca.ValueMember = "Marca";
						Marca.DisplayMember = "Marca";

						uxColorComboBox.DataSource = db.GetView("select pkColor, Color from Color order by Color");
						uxColorComboBox.ValueMember = "Color";
						uxColorComboBox.DisplayMember = "Color";


						// Users outside Socio can see the membership type but cannot change it.
						if (!Thread.CurrentPrincipal.IsInRole(Seguridad.Roles.Socio.ToString()))
						{
							uxCmbTipoMembresia.ReadOnly = true;
						}

						// Rebinding discards any unsaved edits in the grid.
						uxDataGridAutos.DataSource = db.GetTable("select * from auto where fkCliente = " + _pkCliente);

                    }
                    catch (Exception rx) { MessageBox.Show(rx.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); }
                    break;

                case "uxTabMembresias":
                    // The panel is usable only by Socio and only if at least one of this
                    // customer's cars has a membership type other than null or 0.
                    int i = Database.NotNullInt(db.GetOne("select count(*) from auto where fkCliente = " + _pkCliente + " and isnull(fkTipoMembresia,0)<>0"));
                    uxPanelMembresia.Enabled = i > 0 && Thread.CurrentPrincipal.IsInRole(Seguridad.Roles.Socio.ToString());
                    // A form opened without a key has no membership object yet, so it is created
                    // here, after the customer has been saved.
                    if (membresia == null) membresia = new Membresia(_pkCliente);
                    // CalcularPrecio must run before Precio, Diferencia and Detalle are read.
                    membresia.CalcularPrecio();
                    uxTextBoxTotal.Text = Format.Currency(membresia.Precio);
                    uxTextBoxDiferencia.Text = Format.Currency(membresia.Diferencia);
                    uxTextBoxDetalle.Text = membresia.Detalle;
                    break;
            }
        }

        /// <summary>
        /// When the grid adds a row at index n, the row at n-1 gets this customer's key. Starting a
        /// new car in the placeholder adds a fresh placeholder below it, so the car being typed is
        /// tied to _pkCliente. Index 0 is skipped because no row sits above it.
        /// </summary>
        private void uxDataGridAutos_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            if (e.RowIndex > 0)
            {
                uxDataGridAutos.Rows[e.RowIndex - 1].Cells["fkCliente"].Value = _pkCliente;
            }
        }

        /// <summary>
        /// Ticking enables balance entry. The permanent discount is toggled only when no agreement
        /// is selected, since an agreement keeps it locked. The top-up button also requires the
        /// Supervisor role.
        /// </summary>
        private void uxCheckBoxSpaPesos_CheckedChanged(object sender, EventArgs e)
        {
            uxTextBoxSpaPesos.Enabled = uxCheckBoxSpaPesos.Checked;
            if (uxConvenioComboBox.SelectedValue.Equals(0))
            {
                uxComboBoxDescuentoPermanente.Enabled = uxCheckBoxSpaPesos.Checked;
            }
            uxBtnAbonar.Enabled = uxCheckBoxSpaPesos.Checked && Thread.CurrentPrincipal.IsInRole(Seguridad.Roles.Supervisor.ToString());
        }

        /// <summary>
        /// Cancelling keeps focus in the balance box until its text passes the Money check.
        /// </summary>
        private void uxTxtEDinero_Validating(object sender, CancelEventArgs e)
        {
            if (!Validation.IsValid(DNet.Tools.Validation.ValidTypeEnum.Money, uxTextBoxSpaPesos.Text, true)) { e.Cancel = true; return; }
        }

        /// <summary>
        /// Warns as soon as a typed plate is found on another car. The edit is kept, and the merge
        /// decision is left to GuardarAutos.
        /// </summary>
        private void uxDataGridAutos_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == uxDataGridAutos.Columns.IndexOf(uxDataGridAutos.Columns["Matricula"]))
            {
                
                int pkAuto = Database.NotNullInt(uxDataGridAutos["pkAuto",e.RowIndex].Value);
                string matricula = Database.NotNull(uxDataGridAutos["Matricula", e.RowIndex].Value);
                if (Database.NotNullInt(db.GetOne("select count(*) from auto where Matricula = '" + Database.EscapeNotNull(matricula) + "' AND pkAuto <> " + pkAuto)) > 0)
                {
                    Misc.MessageWarn("¡Esta placa ya existe en el sistema!");
                }
            }
                
        }

        /// <summary>
        /// Refuses to delete a stored car that has sales. Rows in mid-edit, the placeholder and
        /// rows without a key skip the sales check and are removed from the grid.
        /// </summary>
        private void uxDataGridAutos_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            if (!uxDataGridAutos.IsCurrentCellDirty && !e.Row.IsNewRow && e.Row.Cells["pkAuto"].Value.ToString() != string.Empty)
            {
                int pkAuto = Database.NotNullInt(e.Row.Cells["pkAuto"].Value);
                if (Database.NotNullInt(db.GetOne("select count(*) from venta where fkAuto = " + pkAuto)) > 0)
                {
                    e.Cancel = true;
                    Misc.MessageStop("El auto no fue removido por que tiene ventas realizadas. Para desligarlo de este cliente cree uno nuevo y use la matricula que desea desligar, o si lo desea intente borrar el cliente completo con todo sus autos e historial desde el modulo de clientes. ");
                }
            }
        }

        /// <summary>
        /// Only a row with uncommitted changes is validated; cancelling keeps the user on that row.
        /// </summary>
        private void uxDataGridAutos_RowValidating(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (uxDataGridAutos.IsCurrentRowDirty && !ValidaAuto(uxDataGridAutos.Rows[e.RowIndex]))
                e.Cancel = true;
        }

        /// <summary>
        /// Blocks closing while this customer has a car with a membership type above 0 and the
        /// stored row has no FechaContrato. The user is moved to the membership tab to save the
        /// date. The stored row is read, not the date control, so picking a date without saving
        /// does not unblock closing.
        /// </summary>
        private void FormMembresia_FormClosing(object sender, FormClosingEventArgs e)
        {
            int i = Database.NotNullInt(db.GetOne("select count(*) from cliente c inner join auto a on a.fkCliente = c.pkCliente where pkCliente = " + _pkCliente + " and isnull(fkTipoMembresia,0)>0 "));
            DataTable dt = db.GetTable("select * from cliente where pkCliente = " + _pkCliente, false);

            if ( i > 0 && dt.Rows.Count > 0 && dt.Rows[0]["FechaContrato"] == DBNull.Value)
            {
                Misc.MessageStop("No se puede continuar hasta que no haya fijado la Fecha de Contrato, por favor guarde el cliente estando en la pestaña de Membresia para aceptar la Fecha de Contrato y el precio de la membersia sugerida por el sistema.");
                uxTabControl.SelectedTab = uxTabControl.TabPages["uxTabMembresias"];
                e.Cancel = true;
                return;
            }
        }

        /// <summary>
        /// Turning web access on with an empty key fills in a key from RandomPassword.Generate; an
        /// existing key is kept.
        /// </summary>
        private void uxCheckBoxAccesoWeb_CheckedChanged(object sender, EventArgs e)
        {
            uxTextBoxClaveWeb.Enabled = uxCheckBoxAccesoWeb.Checked;
            if (uxTextBoxClaveWeb.Text == string.Empty && uxCheckBoxAccesoWeb.Checked) uxTextBoxClaveWeb.Text = RandomPassword.Generate(8, 10);
        }

        
        /// <summary>
        /// Replaces the grid's default error dialog with a message naming the column; the Anio
        /// column gets its own message asking for a number without spaces.
        /// </summary>
        private void uxDataGridAutos_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            if (uxDataGridAutos.Columns[e.ColumnIndex].Name == "Anio")
            {
                Misc.MessageError("El campo año debe ser númerico y sin espacios.");
                return;
            }
            Misc.MessageError("Hay un error en el campo " + uxDataGridAutos.Columns[e.ColumnIndex].Name + " revise por favor.");
        }

        /// <summary>
        /// Tops up the prepaid balance. A new customer must be saved first, and declining or a
        /// failed save aborts. The amount is asked for until it passes the Decimal check or the
        /// dialog is cancelled, then it must be confirmed. Gerente and Socio may add any amount and
        /// Supervisor up to 50; anyone else, or a Supervisor above 50, is stopped.
        /// </summary>
        private void uxBtnAbonar_Click(object sender, EventArgs e)
        {
            DataTable dt = null;
            DataTable dtAbono = null;
            decimal saldoSpaPesos = 0;
            if (_pkCliente <= 0)
            {
                DialogResult result = MessageBox.Show(this, "Desea guardar el cliente antes de abonarle spapesos?, (es necesario primero guardar el cliente para abonarle spapesos).", "Desea Guardar el Cliente?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (result == DialogResult.No)
                    return;

                if (!GuardarCliente()) return;

            }
            
            DNet.WinForms.InputBox ib = new DNet.WinForms.InputBox("Abonar SpaPesos", "Escriba por favor la cantidad a abonar en SpaPesos.", "");
            do
            {
                if (ib.ShowDialog() != DialogResult.OK) return;
            }
            while (!Validation.IsValid(DNet.Tools.Validation.ValidTypeEnum.Decimal, ib.ResultText));


            if (MessageBox.Show(this, "Esta usted seguro de abonar " + Format.Currency(ib.ResultText) + "?", "Confirmar abono", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;
            if (Database.NotNullDec(ib.ResultText) <= 50 && Thread.CurrentPrincipal.IsInRole(Seguridad.Roles.Supervisor.ToString())
                || Thread.CurrentPrincipal.IsInRole(Seguridad.Roles.Gerente.ToString())
                || Thread.CurrentPrincipal.IsInRole(Seguridad.Roles.Socio.ToString()))
            { }
            else
            {
                Misc.MessageStop(Localization.Get("NoAbonardeMas"));
                return;
            }
            
            try
            {
                // The new balance is the stored balance plus the amount (120 stored plus 30 gives
                // 150). It is written to the row and then logged in ClienteAbono with both the
                // amount and the resulting balance, using two UpdateTable calls in one transaction.
                db.BeginTransaction();
                dt = db.GetTable("select * from cliente where pkCliente = " + _pkCliente);
                saldoSpaPesos = Database.NotNullDec(ib.ResultText) + Database.NotNullDec(dt.Rows[0]["Spapesos"]);
                dt.Rows[0]["SpaPesos"] = saldoSpaPesos;
                db.UpdateTable(dt);

                // top 0 returns the ClienteAbono schema with no rows, which gives a matching row
                // to fill.
                dtAbono = db.GetTable("select top 0 * from ClienteAbono");
                DataRow drAbono = dtAbono.NewRow();
                drAbono["fkCliente"] = _pkCliente;
                drAbono["fkUsuario"] = Database.NotNullInt(db.GetOne("select pkUsuario from usuario where usuario = '" + Database.EscapeNotNull(Thread.CurrentPrincipal.Identity.Name) + "'"));
                drAbono["FechaMovimiento"] = DateTime.Now;
                drAbono["AbonoSpaPesos"] = ib.ResultText;
                drAbono["SaldoSpaPesos"] = saldoSpaPesos;
                dtAbono.Rows.Add(drAbono);
                db.UpdateTable(dtAbono);
                db.Commit();

                uxTextBoxSpaPesos.Text = Format.Currency(saldoSpaPesos);
            }
            catch (Exception ex) { db.RollBack(); Misc.MessageError(ex.Message); return; }

            //Asigna descuento segun monto de abono
            if (saldoSpaPesos >= 2000 && saldoSpaPesos <= 15000)
            {
                // Tiers by total balance: 2000 to 15000 gives 15, above 15000 to 30000 gives 20,
                // above 30000 gives 25, and below 2000 the discount is unchanged. For example, 1800
                // stored plus 500 gives 2300, which selects 15. After a failed update no tier
                // applies. The choice is stored only by the next save of the personal tab.
                uxComboBoxDescuentoPermanente.Text = "15";
            }
            else if (saldoSpaPesos > 15000 && saldoSpaPesos <= 30000)
            {
                uxComboBoxDescuentoPermanente.Text = "20";
            }
            else if(saldoSpaPesos > 30000)
            {
                uxComboBoxDescuentoPermanente.Text = "25";
            }
        }
		
		/// <summary>
		/// Opens the statement of account modally for the stored customer.
		/// </summary>
		private void uxEstadoDeCuenta_Click(object sender, EventArgs e)
        {
            if (_pkCliente <= 0) return;
            CarWash.Reportes.FormEstadoCuenta f = new CarWash.Reportes.FormEstadoCuenta(_pkCliente);
            f.ShowDialog();
        }

        /// <summary>
        /// Synchronises the invoicing and discount controls with the selected agreement. A
        /// DataRowView in SelectedValue (seen while binding) and key 0 both clear the agreement
        /// fields, unlock the discount inputs and, for a new customer, reset the balance. Any other
        /// key copies the agreement's columns by position and locks the discount inputs.
        /// </summary>
        private void uxConvenioComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (uxConvenioComboBox.SelectedValue is DataRowView)
            {
                uxTxtEmpresa.Text = "";
                uxTxtRazonSocial.Text = "";
                uxCalleTextBox.Text = "";
                uxNoExteriorTextBox.Text = "";
                uxColoniaTextBox.Text = "";
                uxMunicipioTextBox.Text = "";
                uxEstadoComboBox.SelectedIndex = -1;
                uxPaisComboBox.SelectedIndex = -1;
                uxCPTextBox.Text = "";
                uxTxtTelefonoEmpresa.Text = "";
                uxTxtEmailEmpresa.Text = "";
                uxTxtRFC.Text = "";
                uxNuDAcumulativo1.Value = 0;
                uxComboBoxDescuentoPermanente.Text = "0";
                uxNuDAcumulativo2.Value = 0;
                uxGenerarFacturaCheckBox.Checked = false;
                uxTxtLimiteDescuentoVenta.Text = "$0.00";
                EnabledAcumulativo(true);
                uxComboBoxDescuentoPermanente.Enabled = true;
                uxTxtLimiteDescuentoVenta.Enabled = true;
                if (_pkCliente == 0)
                {
                    uxTextBoxSpaPesos.Text = "$0.00";
                    uxCheckBoxSpaPesos.Checked = false;
                }
            }
            else
            {
                if (!uxConvenioComboBox.SelectedValue.Equals(0))
                {
                    // Columns are read by position in the Convenio row: 7 company, 8 legal name, 9
                    // phone, 10 e-mail, 11 RFC, 5 and 6 the accumulation values, 3 discount, 20
                    // invoicing flag, 21 to 24 address, 25 state, 26 country, 13 limit, 27 postal
                    // code, 28 a value for the balance box. Reordering Convenio's columns, or the
                    // literals in LoadConvenios, shifts this mapping.
                    uxTxtEmpresa.Text = ((DataRowView)uxConvenioComboBox.SelectedItem)[7].ToString();
                    uxTxtRazonSocial.Text = ((DataRowView)uxConvenioComboBox.SelectedItem)[8].ToString();
                    uxTxtTelefonoEmpresa.Text = ((DataRowView)uxConvenioComboBox.SelectedItem)[9].ToString();
                    uxTxtEmailEmpresa.Text = ((DataRowView)uxConvenioComboBox.SelectedItem)[10].ToString();
                    uxTxtRFC.Text = ((DataRowView)uxConvenioComboBox.SelectedItem)[11].ToString();
                    uxNuDAcumulativo1.Value = Database.NotNullDec(((DataRowView)uxConvenioComboBox.SelectedItem)[5].ToString());
                    uxNuDAcumulativo2.Value = Database.NotNullDec(((DataRowView)uxConvenioComboBox.SelectedItem)[6].ToString());
                    SetComboBox(uxComboBoxDescuentoPermanente, ((DataRowView)uxConvenioComboBox.SelectedItem)[3].ToString());
                    uxGenerarFacturaCheckBox.Checked = Convert.ToBoolean(((DataRowView)uxConvenioComboBox.SelectedItem)[20]);
                    uxCalleTextBox.Text = ((DataRowView)uxConvenioComboBox.SelectedItem)[21].ToString();
                    uxNoExteriorTextBox.Text = ((DataRowView)uxConvenioComboBox.SelectedItem)[22].ToString();
                    uxColoniaTextBox.Text = ((DataRowView)uxConvenioComboBox.SelectedItem)[23].ToString();
                    uxMunicipioTextBox.Text = ((DataRowView)uxConvenioComboBox.SelectedItem)[24].ToString();
                    if (((DataRowView)uxConvenioComboBox.SelectedItem)[25] != DBNull.Value) uxEstadoComboBox.SelectedItem = ((DataRowView)uxConvenioComboBox.SelectedItem)[25].ToString();
                    else uxEstadoComboBox.SelectedIndex = -1;

                    if (((DataRowView)uxConvenioComboBox.SelectedItem)[26] != DBNull.Value) uxPaisComboBox.SelectedItem = ((DataRowView)uxConvenioComboBox.SelectedItem)[26].ToString();
                    else uxPaisComboBox.SelectedIndex = -1;

                    uxTxtLimiteDescuentoVenta.Text = ((DataRowView)uxConvenioComboBox.SelectedItem)[13].ToString();
                    uxCPTextBox.Text = ((DataRowView)uxConvenioComboBox.SelectedItem)[27].ToString();

                    decimal total = 0;
                    // Only for a new customer: a numeric column 28 is shown as currency in the
                    // current culture, and an amount above 0 ticks the balance checkbox.
                    if (_pkCliente == 0 && decimal.TryParse(((DataRowView)uxConvenioComboBox.SelectedItem)[28].ToString(), out total))
                    {
                        uxTextBoxSpaPesos.Text = total.ToString("C");
                        if(total > 0)
                        {
                            uxCheckBoxSpaPesos.Checked = true;
                        }
                    }
                    
                    // Locks the discount, accumulation and limit inputs so they keep the
                    // agreement's values.
                    EnabledAcumulativo(false);
                    uxComboBoxDescuentoPermanente.Enabled = false;
                    uxTxtLimiteDescuentoVenta.Enabled = false;
                }
                else if (uxConvenioComboBox.SelectedValue.Equals(0))
                {
                    uxTxtEmpresa.Text = "";
                    uxTxtRazonSocial.Text = "";
                    uxCalleTextBox.Text = "";
                    uxNoExteriorTextBox.Text = "";
                    uxColoniaTextBox.Text = "";
                    uxMunicipioTextBox.Text = "";
                    uxEstadoComboBox.SelectedIndex = -1;
                    uxPaisComboBox.SelectedIndex = -1;
                    uxCPTextBox.Text = "";
                    uxTxtTelefonoEmpresa.Text = "";
                    uxTxtEmailEmpresa.Text = "";
                    uxTxtRFC.Text = "";
                    uxNuDAcumulativo1.Value = 0;
                    uxComboBoxDescuentoPermanente.Text = "0";
                    uxNuDAcumulativo2.Value = 0;
                    uxGenerarFacturaCheckBox.Checked = false;
                    EnabledAcumulativo(true);
                    uxComboBoxDescuentoPermanente.Enabled = true;
                    uxTxtLimiteDescuentoVenta.Enabled = true;
                    uxTxtLimiteDescuentoVenta.Text = "$0.00";
                    if (_pkCliente == 0)
                    {
                        uxTextBoxSpaPesos.Text = "$0.00";
                        uxCheckBoxSpaPesos.Checked = false;
                    }
                }
            }
        }

        /// <summary>
        /// Switches both accumulation inputs together; agreements lock them and no agreement
        /// unlocks them.
        /// </summary>
        private void EnabledAcumulativo(bool status)
        {
            uxNuDAcumulativo1.Enabled = status;
            uxNuDAcumulativo2.Enabled = status;
        }
    }
}

/*
 * Runs a sign-in dialog in one of two modes fixed at construction: registering a first user, or
 * authorizing a privileged user. The mode chooses the prompt texts and which Seguridad call the
 * accept button makes. In authorization mode the returned role and user key are kept for the
 * caller to read after the dialog closes.
 */
using System;
using System.Windows.Forms;
using DorvaTec.Tools;

namespace CarWash
{
	public partial class uxFormRegistro : Form
	{
		public enum RegistroEnum
		{
			Inicial,
			Autorizacion
		}

		private RegistroEnum _TipoRegistro;
		private int _pkUsuario;
		private Seguridad.Roles _rol;

		public Seguridad.Roles Rol
		{
			get { return _rol; }
		}

		public int UsuarioID
		{
			get{return _pkUsuario;}
		}

		/// <summary>
		/// The mode must be stored before InitializeForm runs, because InitializeForm chooses the
		/// texts from it.
		/// </summary>
		public uxFormRegistro(RegistroEnum tipoRegistro)
		{
			_TipoRegistro = tipoRegistro;
			InitializeComponent();
			InitializeForm();
		}

		private void InitializeForm()
		{
			if(Licencia.Cliente.TipoLicencia==LicenseType.Demo)
			{
				uxLabelAviso.Visible = true;
			}
			switch(_TipoRegistro)
			{
				case RegistroEnum.Inicial:
					uxLabelRegistroInicial.Text = Localization.Get("registroInicial");
					// The bienvenida text holds a {0} placeholder, which is filled here with an
					// empty string.
					Text = string.Format(Localization.Get("bienvenida"), string.Empty);
					break;
				case RegistroEnum.Autorizacion:
					uxLabelRegistroInicial.Text = Localization.Get("solicitarAutorizacion");
					Text = Localization.Get("solicitarAutorizacionMayor");
					break;
			}
		}

		/// <summary>
		/// The button's DialogResult is OK, so the dialog closes with OK after this handler unless
		/// a CarWashException changes it to No. Rol and UsuarioID are set only in authorization
		/// mode.
		/// </summary>
		private void uxIngresar_Click(object sender, EventArgs e)
		{
			Seguridad seguridad = new Seguridad();
			try
			{
				switch(_TipoRegistro)
				{
					case RegistroEnum.Inicial:
						seguridad.Registrar(uxTextBoxUsuario.Text, uxTextBoxContrasenia.Text);
						break;
					case RegistroEnum.Autorizacion:
						_rol = seguridad.AutorizarUsuario(uxTextBoxUsuario.Text, uxTextBoxContrasenia.Text);
						_pkUsuario = seguridad.UsuarioID;
						break;
				}
			}
			catch (CarWashException ce)
			{
				Misc.MessageError(ce.Message);
				DialogResult = DialogResult.No;
			}
		}

		private void uxTextBoxUsuario_Enter(object sender, EventArgs e)
		{
			uxTextBoxUsuario.SelectionStart = 0;
			uxTextBoxUsuario.SelectionLength = uxTextBoxUsuario.Text.Length;
		}

		private void uxTextBoxContrasenia_Enter(object sender, EventArgs e)
		{
			uxTextBoxContrasenia.SelectionStart = 0;
			uxTextBoxContrasenia.SelectionLength = uxTextBoxContrasenia.Text.Length;
		}

		private void uxFormRegistro_Activated(object sender, EventArgs e)
		{
			uxTextBoxUsuario.Focus();
		}
	}
}

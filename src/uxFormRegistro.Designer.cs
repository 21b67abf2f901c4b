namespace CarWash
{
	partial class uxFormRegistro
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uxFormRegistro));
			this.uxLabelRegistroInicial = new System.Windows.Forms.Label();
			this.uxTextBoxContrasenia = new System.Windows.Forms.TextBox();
			this.uxTextBoxUsuario = new System.Windows.Forms.TextBox();
			this.uxIngresar = new System.Windows.Forms.Button();
			this.uxLabelContrasenia = new System.Windows.Forms.Label();
			this.uxLabelUsuario = new System.Windows.Forms.Label();
			this.uxButtonCerrar = new System.Windows.Forms.Button();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.uxLabelAviso = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// uxLabelRegistroInicial
			// 
			resources.ApplyResources(this.uxLabelRegistroInicial, "uxLabelRegistroInicial");
			this.uxLabelRegistroInicial.Name = "uxLabelRegistroInicial";
			// 
			// uxTextBoxContrasenia
			// 
			resources.ApplyResources(this.uxTextBoxContrasenia, "uxTextBoxContrasenia");
			this.uxTextBoxContrasenia.Name = "uxTextBoxContrasenia";
			this.uxTextBoxContrasenia.UseSystemPasswordChar = true;
			this.uxTextBoxContrasenia.Enter += new System.EventHandler(this.uxTextBoxContrasenia_Enter);
			// 
			// uxTextBoxUsuario
			// 
			resources.ApplyResources(this.uxTextBoxUsuario, "uxTextBoxUsuario");
			this.uxTextBoxUsuario.Name = "uxTextBoxUsuario";
			this.uxTextBoxUsuario.Enter += new System.EventHandler(this.uxTextBoxUsuario_Enter);
			// 
			// uxIngresar
			// 
			resources.ApplyResources(this.uxIngresar, "uxIngresar");
			this.uxIngresar.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.uxIngresar.Name = "uxIngresar";
			this.uxIngresar.UseVisualStyleBackColor = true;
			this.uxIngresar.Click += new System.EventHandler(this.uxIngresar_Click);
			// 
			// uxLabelContrasenia
			// 
			resources.ApplyResources(this.uxLabelContrasenia, "uxLabelContrasenia");
			this.uxLabelContrasenia.Name = "uxLabelContrasenia";
			// 
			// uxLabelUsuario
			// 
			resources.ApplyResources(this.uxLabelUsuario, "uxLabelUsuario");
			this.uxLabelUsuario.Name = "uxLabelUsuario";
			// 
			// uxButtonCerrar
			// 
			resources.ApplyResources(this.uxButtonCerrar, "uxButtonCerrar");
			this.uxButtonCerrar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.uxButtonCerrar.Name = "uxButtonCerrar";
			this.uxButtonCerrar.UseVisualStyleBackColor = true;
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = global::CarWash.Properties.Resources.Loading;
			resources.ApplyResources(this.pictureBox1, "pictureBox1");
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.TabStop = false;
			// 
			// uxLabelAviso
			// 
			this.uxLabelAviso.BackColor = System.Drawing.Color.Red;
			this.uxLabelAviso.ForeColor = System.Drawing.Color.Yellow;
			resources.ApplyResources(this.uxLabelAviso, "uxLabelAviso");
			this.uxLabelAviso.Name = "uxLabelAviso";
			// 
			// uxFormRegistro
			// 
			this.AcceptButton = this.uxIngresar;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.uxButtonCerrar;
			this.Controls.Add(this.uxLabelAviso);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.uxButtonCerrar);
			this.Controls.Add(this.uxTextBoxContrasenia);
			this.Controls.Add(this.uxTextBoxUsuario);
			this.Controls.Add(this.uxIngresar);
			this.Controls.Add(this.uxLabelContrasenia);
			this.Controls.Add(this.uxLabelUsuario);
			this.Controls.Add(this.uxLabelRegistroInicial);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "uxFormRegistro";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Activated += new System.EventHandler(this.uxFormRegistro_Activated);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label uxLabelRegistroInicial;
		private System.Windows.Forms.TextBox uxTextBoxContrasenia;
		private System.Windows.Forms.TextBox uxTextBoxUsuario;
		private System.Windows.Forms.Button uxIngresar;
		private System.Windows.Forms.Label uxLabelContrasenia;
		private System.Windows.Forms.Label uxLabelUsuario;
		private System.Windows.Forms.Button uxButtonCerrar;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label uxLabelAviso;
	}
}

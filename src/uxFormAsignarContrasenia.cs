/*
 * Dialog that sets a chosen user's password: it shows the user name read-only, takes the new
 * password twice in masked boxes, and Accept saves it only when both entries match.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CarWash
{
    public class uxFormAsignarContrasenia : Form
    {
        /// <summary>
        /// Key of the user whose password is changed; it is fixed at construction and passed to
        /// Seguridad on accept.
        /// </summary>
        private int _pkUsuario;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label uxLabelContrasenia;
        private System.Windows.Forms.Label uxLabelConfirmacion;
        private System.Windows.Forms.TextBox uxTextBoxContrasenia;
        private System.Windows.Forms.TextBox uxTextBoxConfirmacion;
        private System.Windows.Forms.Button uxButtonAceptar;
        private System.Windows.Forms.Button uxButtonCancelar;
        private System.Windows.Forms.Label uxLabelUsuario;
        private System.Windows.Forms.TextBox uxTextBoxUsuario;

        public uxFormAsignarContrasenia(int pkUsuario,string usuario)
        {
            this.InitializeComponent();
            this.uxTextBoxUsuario.Text = usuario;
            _pkUsuario = pkUsuario;
        }

        private void uxButtonAceptar_Click(object sender, EventArgs e)
        {
            // The comparison is exact and case-sensitive, so two empty boxes also count as a match
            // and are saved.
            if (this.uxTextBoxContrasenia.Text == this.uxTextBoxConfirmacion.Text)
            {
                Seguridad seguridad = new Seguridad();
                seguridad.CambiarContrasenia(this._pkUsuario, this.uxTextBoxContrasenia.Text);
            }
            else
            {
                // The Accept button carries DialogResult OK, so this overwrite makes the caller
                // see No on a mismatch instead.
                this.DialogResult = DialogResult.No;                    
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uxFormAsignarContrasenia));
            this.uxLabelContrasenia = new System.Windows.Forms.Label();
            this.uxLabelConfirmacion = new System.Windows.Forms.Label();
            this.uxTextBoxContrasenia = new System.Windows.Forms.TextBox();
            this.uxTextBoxConfirmacion = new System.Windows.Forms.TextBox();
            this.uxButtonAceptar = new System.Windows.Forms.Button();
            this.uxButtonCancelar = new System.Windows.Forms.Button();
            this.uxLabelUsuario = new System.Windows.Forms.Label();
            this.uxTextBoxUsuario = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            //
            // uxLabelContrasenia
            //
            resources.ApplyResources(this.uxLabelContrasenia, "uxLabelContrasenia");
            this.uxLabelContrasenia.Name = "uxLabelContrasenia";
            //
            // uxLabelConfirmacion
            //
            resources.ApplyResources(this.uxLabelConfirmacion, "uxLabelConfirmacion");
            this.uxLabelConfirmacion.Name = "uxLabelConfirmacion";
            //
            // uxTextBoxContrasenia
            //
            resources.ApplyResources(this.uxTextBoxContrasenia, "uxTextBoxContrasenia");
            this.uxTextBoxContrasenia.Name = "uxTextBoxContrasenia";
            this.uxTextBoxContrasenia.UseSystemPasswordChar = true;
            //
            // uxTextBoxConfirmacion
            //
            resources.ApplyResources(this.uxTextBoxConfirmacion, "uxTextBoxConfirmacion");
            this.uxTextBoxConfirmacion.Name = "uxTextBoxConfirmacion";
            this.uxTextBoxConfirmacion.UseSystemPasswordChar = true;
            //
            // uxButtonAceptar
            //
            this.uxButtonAceptar.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.uxButtonAceptar, "uxButtonAceptar");
            this.uxButtonAceptar.Name = "uxButtonAceptar";
            this.uxButtonAceptar.UseVisualStyleBackColor = true;
            this.uxButtonAceptar.Click += new System.EventHandler(this.uxButtonAceptar_Click);
            //
            // uxButtonCancelar
            //
            this.uxButtonCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.uxButtonCancelar, "uxButtonCancelar");
            this.uxButtonCancelar.Name = "uxButtonCancelar";
            this.uxButtonCancelar.UseVisualStyleBackColor = true;
            //
            // uxLabelUsuario
            //
            resources.ApplyResources(this.uxLabelUsuario, "uxLabelUsuario");
            this.uxLabelUsuario.Name = "uxLabelUsuario";
            //
            // uxTextBoxUsuario
            //
            resources.ApplyResources(this.uxTextBoxUsuario, "uxTextBoxUsuario");
            this.uxTextBoxUsuario.Name = "uxTextBoxUsuario";
            this.uxTextBoxUsuario.ReadOnly = true;
            //
            // uxFormAsignarContrasenia
            //
            this.AcceptButton = this.uxButtonAceptar;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.uxButtonCancelar;
            this.Controls.Add(this.uxTextBoxUsuario);
            this.Controls.Add(this.uxLabelUsuario);
            this.Controls.Add(this.uxButtonCancelar);
            this.Controls.Add(this.uxButtonAceptar);
            this.Controls.Add(this.uxTextBoxConfirmacion);
            this.Controls.Add(this.uxTextBoxContrasenia);
            this.Controls.Add(this.uxLabelConfirmacion);
            this.Controls.Add(this.uxLabelContrasenia);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "uxFormAsignarContrasenia";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

namespace CarWash
{
    partial class FormActivar
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.uxLabelNombre = new System.Windows.Forms.Label();
            this.uxTextNombre = new System.Windows.Forms.TextBox();
            this.uxLabelEmail = new System.Windows.Forms.Label();
            this.uxTextEmail = new System.Windows.Forms.TextBox();
            this.uxLabelTelefono = new System.Windows.Forms.Label();
            this.uxTextTelefono = new System.Windows.Forms.TextBox();
            this.uxLabelClave = new System.Windows.Forms.Label();
            this.uxTextClave = new System.Windows.Forms.TextBox();
            this.uxButtonActivar = new System.Windows.Forms.Button();
            this.uxButtonCancelar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // uxLabelNombre
            // 
            this.uxLabelNombre.AutoSize = true;
            this.uxLabelNombre.Location = new System.Drawing.Point(12, 15);
            this.uxLabelNombre.Name = "uxLabelNombre";
            this.uxLabelNombre.Size = new System.Drawing.Size(47, 13);
            this.uxLabelNombre.TabIndex = 0;
            this.uxLabelNombre.Text = "Nombre:";
            // 
            // uxTextNombre
            // 
            this.uxTextNombre.Location = new System.Drawing.Point(130, 12);
            this.uxTextNombre.MaxLength = 100;
            this.uxTextNombre.Name = "uxTextNombre";
            this.uxTextNombre.Size = new System.Drawing.Size(230, 20);
            this.uxTextNombre.TabIndex = 1;
            // 
            // uxLabelEmail
            // 
            this.uxLabelEmail.AutoSize = true;
            this.uxLabelEmail.Location = new System.Drawing.Point(12, 41);
            this.uxLabelEmail.Name = "uxLabelEmail";
            this.uxLabelEmail.Size = new System.Drawing.Size(96, 13);
            this.uxLabelEmail.TabIndex = 2;
            this.uxLabelEmail.Text = "Correo electrónico:";
            // 
            // uxTextEmail
            // 
            this.uxTextEmail.Location = new System.Drawing.Point(130, 38);
            this.uxTextEmail.MaxLength = 100;
            this.uxTextEmail.Name = "uxTextEmail";
            this.uxTextEmail.Size = new System.Drawing.Size(230, 20);
            this.uxTextEmail.TabIndex = 3;
            // 
            // uxLabelTelefono
            // 
            this.uxLabelTelefono.AutoSize = true;
            this.uxLabelTelefono.Location = new System.Drawing.Point(12, 67);
            this.uxLabelTelefono.Name = "uxLabelTelefono";
            this.uxLabelTelefono.Size = new System.Drawing.Size(52, 13);
            this.uxLabelTelefono.TabIndex = 4;
            this.uxLabelTelefono.Text = "Teléfono:";
            // 
            // uxTextTelefono
            // 
            this.uxTextTelefono.Location = new System.Drawing.Point(130, 64);
            this.uxTextTelefono.MaxLength = 50;
            this.uxTextTelefono.Name = "uxTextTelefono";
            this.uxTextTelefono.Size = new System.Drawing.Size(230, 20);
            this.uxTextTelefono.TabIndex = 5;
            // 
            // uxLabelClave
            // 
            this.uxLabelClave.AutoSize = true;
            this.uxLabelClave.Location = new System.Drawing.Point(12, 93);
            this.uxLabelClave.Name = "uxLabelClave";
            this.uxLabelClave.Size = new System.Drawing.Size(104, 13);
            this.uxLabelClave.TabIndex = 6;
            this.uxLabelClave.Text = "Clave de activación:";
            // 
            // uxTextClave
            // 
            this.uxTextClave.Location = new System.Drawing.Point(130, 90);
            this.uxTextClave.MaxLength = 50;
            this.uxTextClave.Name = "uxTextClave";
            this.uxTextClave.Size = new System.Drawing.Size(230, 20);
            this.uxTextClave.TabIndex = 7;
            // 
            // uxButtonActivar
            // 
            this.uxButtonActivar.Location = new System.Drawing.Point(204, 124);
            this.uxButtonActivar.Name = "uxButtonActivar";
            this.uxButtonActivar.Size = new System.Drawing.Size(75, 23);
            this.uxButtonActivar.TabIndex = 8;
            this.uxButtonActivar.Text = "&Activar";
            this.uxButtonActivar.Click += new System.EventHandler(this.uxButtonActivar_Click);
            // 
            // uxButtonCancelar
            // 
            this.uxButtonCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.uxButtonCancelar.Location = new System.Drawing.Point(285, 124);
            this.uxButtonCancelar.Name = "uxButtonCancelar";
            this.uxButtonCancelar.Size = new System.Drawing.Size(75, 23);
            this.uxButtonCancelar.TabIndex = 9;
            this.uxButtonCancelar.Text = "&Cancelar";
            // 
            // FormActivar
            // 
            this.AcceptButton = this.uxButtonActivar;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.uxButtonCancelar;
            this.ClientSize = new System.Drawing.Size(374, 159);
            this.Controls.Add(this.uxLabelNombre);
            this.Controls.Add(this.uxTextNombre);
            this.Controls.Add(this.uxLabelEmail);
            this.Controls.Add(this.uxTextEmail);
            this.Controls.Add(this.uxLabelTelefono);
            this.Controls.Add(this.uxTextTelefono);
            this.Controls.Add(this.uxLabelClave);
            this.Controls.Add(this.uxTextClave);
            this.Controls.Add(this.uxButtonActivar);
            this.Controls.Add(this.uxButtonCancelar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormActivar";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Activación de la licencia";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label uxLabelNombre;
        private System.Windows.Forms.TextBox uxTextNombre;
        private System.Windows.Forms.Label uxLabelEmail;
        private System.Windows.Forms.TextBox uxTextEmail;
        private System.Windows.Forms.Label uxLabelTelefono;
        private System.Windows.Forms.TextBox uxTextTelefono;
        private System.Windows.Forms.Label uxLabelClave;
        private System.Windows.Forms.TextBox uxTextClave;
        private System.Windows.Forms.Button uxButtonActivar;
        private System.Windows.Forms.Button uxButtonCancelar;
    }
}

namespace CarWash
{
    partial class FormContarAutos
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
            this.uxLabelTitulo = new System.Windows.Forms.Label();
            this.uxLabelContador = new System.Windows.Forms.Label();
            this.uxContador = new System.Windows.Forms.NumericUpDown();
            this.uxLabelUltimo = new System.Windows.Forms.Label();
            this.uxButtonAceptar = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.uxContador)).BeginInit();
            this.SuspendLayout();
            // 
            // uxLabelTitulo
            // 
            this.uxLabelTitulo.Location = new System.Drawing.Point(12, 9);
            this.uxLabelTitulo.Name = "uxLabelTitulo";
            this.uxLabelTitulo.Size = new System.Drawing.Size(300, 30);
            this.uxLabelTitulo.TabIndex = 0;
            this.uxLabelTitulo.Text = "Escriba la lectura del contador de carros al abrir la caja.";
            // 
            // uxLabelContador
            // 
            this.uxLabelContador.AutoSize = true;
            this.uxLabelContador.Location = new System.Drawing.Point(12, 48);
            this.uxLabelContador.Name = "uxLabelContador";
            this.uxLabelContador.Size = new System.Drawing.Size(53, 13);
            this.uxLabelContador.TabIndex = 1;
            this.uxLabelContador.Text = "Contador:";
            // 
            // uxContador
            // 
            this.uxContador.Location = new System.Drawing.Point(80, 46);
            this.uxContador.Maximum = new decimal(new int[] {
            99999999,
            0,
            0,
            0});
            this.uxContador.Name = "uxContador";
            this.uxContador.Size = new System.Drawing.Size(120, 20);
            this.uxContador.TabIndex = 2;
            this.uxContador.ThousandsSeparator = true;
            // 
            // uxLabelUltimo
            // 
            this.uxLabelUltimo.AutoSize = true;
            this.uxLabelUltimo.Location = new System.Drawing.Point(12, 78);
            this.uxLabelUltimo.Name = "uxLabelUltimo";
            this.uxLabelUltimo.Size = new System.Drawing.Size(150, 13);
            this.uxLabelUltimo.TabIndex = 3;
            // 
            // uxButtonAceptar
            // 
            this.uxButtonAceptar.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.uxButtonAceptar.Location = new System.Drawing.Point(237, 100);
            this.uxButtonAceptar.Name = "uxButtonAceptar";
            this.uxButtonAceptar.Size = new System.Drawing.Size(75, 23);
            this.uxButtonAceptar.TabIndex = 4;
            this.uxButtonAceptar.Text = "&Aceptar";
            // 
            // FormContarAutos
            // 
            this.AcceptButton = this.uxButtonAceptar;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(324, 135);
            this.Controls.Add(this.uxLabelTitulo);
            this.Controls.Add(this.uxLabelContador);
            this.Controls.Add(this.uxContador);
            this.Controls.Add(this.uxLabelUltimo);
            this.Controls.Add(this.uxButtonAceptar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormContarAutos";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Contador de carros";
            ((System.ComponentModel.ISupportInitialize)(this.uxContador)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label uxLabelTitulo;
        private System.Windows.Forms.Label uxLabelContador;
        private System.Windows.Forms.NumericUpDown uxContador;
        private System.Windows.Forms.Label uxLabelUltimo;
        private System.Windows.Forms.Button uxButtonAceptar;
    }
}

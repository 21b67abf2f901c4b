namespace CarWash
{
    partial class FormAuditoria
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
            this.uxAuditoria = new System.Windows.Forms.TextBox();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.uxGuardar = new System.Windows.Forms.ToolStripButton();
            this.uxBorrar = new System.Windows.Forms.ToolStripButton();
            this.uxSaveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // uxAuditoria
            // 
            this.uxAuditoria.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uxAuditoria.Location = new System.Drawing.Point(0, 25);
            this.uxAuditoria.Multiline = true;
            this.uxAuditoria.Name = "uxAuditoria";
            this.uxAuditoria.ReadOnly = true;
            this.uxAuditoria.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.uxAuditoria.Size = new System.Drawing.Size(600, 375);
            this.uxAuditoria.TabIndex = 1;
            this.uxAuditoria.WordWrap = false;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uxGuardar,
            this.uxBorrar});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(600, 25);
            this.toolStrip1.TabIndex = 0;
            // 
            // uxGuardar
            // 
            this.uxGuardar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.uxGuardar.Image = global::CarWash.Properties.Resources.Save;
            this.uxGuardar.Name = "uxGuardar";
            this.uxGuardar.Size = new System.Drawing.Size(23, 22);
            this.uxGuardar.Text = "Guardar como";
            this.uxGuardar.Click += new System.EventHandler(this.uxGuardar_Click);
            // 
            // uxBorrar
            // 
            this.uxBorrar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.uxBorrar.Image = global::CarWash.Properties.Resources.Delete;
            this.uxBorrar.Name = "uxBorrar";
            this.uxBorrar.Size = new System.Drawing.Size(23, 22);
            this.uxBorrar.Text = "Borrar la bitácora";
            this.uxBorrar.Click += new System.EventHandler(this.uxBorrar_Click);
            // 
            // uxSaveFileDialog
            // 
            this.uxSaveFileDialog.DefaultExt = "txt";
            this.uxSaveFileDialog.Filter = "Texto (*.txt)|*.txt";
            // 
            // FormAuditoria
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 400);
            this.Controls.Add(this.uxAuditoria);
            this.Controls.Add(this.toolStrip1);
            this.Name = "FormAuditoria";
            this.Text = "Bitácora de auditoría";
            this.Activated += new System.EventHandler(this.FormAuditoria_Activated);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox uxAuditoria;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton uxGuardar;
        private System.Windows.Forms.ToolStripButton uxBorrar;
        private System.Windows.Forms.SaveFileDialog uxSaveFileDialog;
    }
}

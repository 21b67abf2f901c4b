namespace CarWash
{
	partial class FormErrores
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

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormErrores));
			this.uxErrores = new System.Windows.Forms.TextBox();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.uxGuardar = new System.Windows.Forms.ToolStripButton();
			this.uxBorrar = new System.Windows.Forms.ToolStripButton();
			this.uxSaveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.toolStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// uxErrores
			// 
			resources.ApplyResources(this.uxErrores, "uxErrores");
			this.uxErrores.Name = "uxErrores";
			this.uxErrores.ReadOnly = true;
			// 
			// toolStrip1
			// 
			resources.ApplyResources(this.toolStrip1, "toolStrip1");
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uxGuardar,
            this.uxBorrar});
			this.toolStrip1.Name = "toolStrip1";
			// 
			// uxGuardar
			// 
			resources.ApplyResources(this.uxGuardar, "uxGuardar");
			this.uxGuardar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.uxGuardar.Image = global::CarWash.Properties.Resources.Save;
			this.uxGuardar.Name = "uxGuardar";
			this.uxGuardar.Click += new System.EventHandler(this.uxGuardar_Click);
			// 
			// uxBorrar
			// 
			resources.ApplyResources(this.uxBorrar, "uxBorrar");
			this.uxBorrar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.uxBorrar.Image = global::CarWash.Properties.Resources.Delete;
			this.uxBorrar.Name = "uxBorrar";
			this.uxBorrar.Click += new System.EventHandler(this.uxBorrar_Click);
			// 
			// uxSaveFileDialog
			// 
			resources.ApplyResources(this.uxSaveFileDialog, "uxSaveFileDialog");
			// 
			// FormErrores
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.uxErrores);
			this.Controls.Add(this.toolStrip1);
			this.Name = "FormErrores";
			this.Activated += new System.EventHandler(this.FormErrores_Activated);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.TextBox uxErrores;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton uxGuardar;
		private System.Windows.Forms.ToolStripButton uxBorrar;
		private System.Windows.Forms.SaveFileDialog uxSaveFileDialog;
	}
}

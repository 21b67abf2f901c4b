namespace CarWash
{
    partial class FormInicio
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormInicio));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.uxCheckBoxNoMostrar = new System.Windows.Forms.CheckBox();
            this.uxWebBrowser = new System.Windows.Forms.WebBrowser();
            this.uxLabelVentaDetalle = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.uxButtonPuntoVenta = new System.Windows.Forms.ToolStripButton();
            this.uxButtonAdmonClientes = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.uxButtonTutorialesVideo = new System.Windows.Forms.ToolStripButton();
            this.uxButtonContacto = new System.Windows.Forms.ToolStripButton();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.panel1, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.pictureBox1, 1, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.uxCheckBoxNoMostrar);
            this.panel1.Controls.Add(this.uxWebBrowser);
            this.panel1.Controls.Add(this.uxLabelVentaDetalle);
            this.panel1.Name = "panel1";
            // 
            // uxCheckBoxNoMostrar
            // 
            resources.ApplyResources(this.uxCheckBoxNoMostrar, "uxCheckBoxNoMostrar");
            this.uxCheckBoxNoMostrar.Checked = global::CarWash.Properties.Settings.Default.NoMostrarInicioWeb;
            this.uxCheckBoxNoMostrar.Name = "uxCheckBoxNoMostrar";
            this.uxCheckBoxNoMostrar.UseVisualStyleBackColor = true;
            this.uxCheckBoxNoMostrar.CheckedChanged += new System.EventHandler(this.uxCheckBoxNoMostrar_CheckedChanged);
            // 
            // uxWebBrowser
            // 
            resources.ApplyResources(this.uxWebBrowser, "uxWebBrowser");
            this.uxWebBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.uxWebBrowser.Name = "uxWebBrowser";
            this.uxWebBrowser.ScriptErrorsSuppressed = true;
            this.uxWebBrowser.Url = new System.Uri("", System.UriKind.Relative);
            // 
            // uxLabelVentaDetalle
            // 
            resources.ApplyResources(this.uxLabelVentaDetalle, "uxLabelVentaDetalle");
            this.uxLabelVentaDetalle.ForeColor = System.Drawing.SystemColors.Desktop;
            this.uxLabelVentaDetalle.Name = "uxLabelVentaDetalle";
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Controls.Add(this.toolStrip1);
            this.panel2.Name = "panel2";
            // 
            // toolStrip1
            // 
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uxButtonPuntoVenta,
            this.uxButtonAdmonClientes,
            this.toolStripSeparator1,
            this.uxButtonTutorialesVideo,
            this.uxButtonContacto});
            this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.toolStrip1.Name = "toolStrip1";
            // 
            // uxButtonPuntoVenta
            // 
            resources.ApplyResources(this.uxButtonPuntoVenta, "uxButtonPuntoVenta");
            this.uxButtonPuntoVenta.Image = global::CarWash.Properties.Resources.Loading;
            this.uxButtonPuntoVenta.Name = "uxButtonPuntoVenta";
            this.uxButtonPuntoVenta.TextDirection = System.Windows.Forms.ToolStripTextDirection.Vertical270;
            this.uxButtonPuntoVenta.Click += new System.EventHandler(this.uxButtonPuntoVenta_Click);
            // 
            // uxButtonAdmonClientes
            // 
            resources.ApplyResources(this.uxButtonAdmonClientes, "uxButtonAdmonClientes");
            this.uxButtonAdmonClientes.Image = global::CarWash.Properties.Resources.Profile;
            this.uxButtonAdmonClientes.Name = "uxButtonAdmonClientes";
            this.uxButtonAdmonClientes.TextDirection = System.Windows.Forms.ToolStripTextDirection.Vertical270;
            this.uxButtonAdmonClientes.Click += new System.EventHandler(this.uxButtonAdmonClientes_Click);
            // 
            // toolStripSeparator1
            // 
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // uxButtonTutorialesVideo
            // 
            resources.ApplyResources(this.uxButtonTutorialesVideo, "uxButtonTutorialesVideo");
            this.uxButtonTutorialesVideo.Name = "uxButtonTutorialesVideo";
            this.uxButtonTutorialesVideo.TextDirection = System.Windows.Forms.ToolStripTextDirection.Vertical270;
            this.uxButtonTutorialesVideo.Click += new System.EventHandler(this.uxButtonTutorialesVideo_Click);
            // 
            // uxButtonContacto
            // 
            resources.ApplyResources(this.uxButtonContacto, "uxButtonContacto");
            this.uxButtonContacto.Name = "uxButtonContacto";
            this.uxButtonContacto.TextDirection = System.Windows.Forms.ToolStripTextDirection.Vertical270;
            this.uxButtonContacto.Click += new System.EventHandler(this.uxButtonContacto_Click);
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // FormInicio
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "FormInicio";
            this.Load += new System.EventHandler(this.FormInicio_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.WebBrowser uxWebBrowser;
        private System.Windows.Forms.Label uxLabelVentaDetalle;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.CheckBox uxCheckBoxNoMostrar;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton uxButtonPuntoVenta;
        private System.Windows.Forms.ToolStripButton uxButtonAdmonClientes;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton uxButtonTutorialesVideo;
        private System.Windows.Forms.ToolStripButton uxButtonContacto;
    }
}

/*
 * Dialog that asks for a cash amount and hands it to the caller through Efectivo. Validation
 * blocks leaving the text box while its text is not a valid number, except for Cancel, which
 * causes no validation; OK and Cancel close the dialog with the matching DialogResult.
 */
using System.ComponentModel;
using System.Windows.Forms;
using DNet.Tools;

namespace CarWash
{
    #region Class FormCajaMovimiento
    public partial class uxFormCajaMovimiento : System.Windows.Forms.Form
    {
        // Contructor
        public uxFormCajaMovimiento()
        {   
            // Inicializa Componentes de la Forma
            InitializeComponent();
        }

        // Variables Publicas
        public decimal Efectivo
        {
            // The text is converted on every read, so the caller should read Efectivo after the
            // dialog returns OK.
            get { return Database.CleanMoney(uxTextEfectivo.Text); }
        }

        #region Misc

        // Valida el campo efectivo
        private void uxTextEfectivo_Validating(object sender, CancelEventArgs e)
        {
            // Cancel becomes true whenever IsValid does not return true, and WinForms then keeps
            // focus in the text box.
            e.Cancel = Validation.IsValid(Validation.ValidTypeEnum.TYPE_NUMBER, uxTextEfectivo.Text,false) != true;
        }

        #endregion
    }
    #endregion Class FormCajaMovimiento

    #region WindowsDesignerGenerated Code
    public partial class uxFormCajaMovimiento
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label uxLabelTitulo;
        private System.Windows.Forms.Label uxLabelEfectivo;
        private System.Windows.Forms.TextBox uxTextEfectivo;
        private System.Windows.Forms.Button uxButtonOk;
        private System.Windows.Forms.Button uxButtonCancel;
        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CarWash.uxFormCajaMovimiento));
            this.uxLabelTitulo = new System.Windows.Forms.Label();
            this.uxLabelEfectivo = new System.Windows.Forms.Label();
            this.uxTextEfectivo = new System.Windows.Forms.TextBox();
            this.uxButtonOk = new System.Windows.Forms.Button();
            this.uxButtonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // uxLabelTitulo
            // 
            this.uxLabelTitulo.AccessibleDescription = null;
            this.uxLabelTitulo.AccessibleName = null;
            resources.ApplyResources(this.uxLabelTitulo, "uxLabelTitulo");
            this.uxLabelTitulo.Name = "uxLabelTitulo";
            // 
            // uxLabelEfectivo
            // 
            this.uxLabelEfectivo.AccessibleDescription = null;
            this.uxLabelEfectivo.AccessibleName = null;
            resources.ApplyResources(this.uxLabelEfectivo, "uxLabelEfectivo");
            this.uxLabelEfectivo.Font = null;
            this.uxLabelEfectivo.Name = "uxLabelEfectivo";
            // 
            // uxTextEfectivo
            // 
            this.uxTextEfectivo.AccessibleDescription = null;
            this.uxTextEfectivo.AccessibleName = null;
            resources.ApplyResources(this.uxTextEfectivo, "uxTextEfectivo");
            this.uxTextEfectivo.BackgroundImage = null;
            this.uxTextEfectivo.Font = null;
            this.uxTextEfectivo.Name = "uxTextEfectivo";
            this.uxTextEfectivo.Validating += new System.ComponentModel.CancelEventHandler(this.uxTextEfectivo_Validating);
            // 
            // uxButtonOk
            // 
            this.uxButtonOk.AccessibleDescription = null;
            this.uxButtonOk.AccessibleName = null;
            resources.ApplyResources(this.uxButtonOk, "uxButtonOk");
            this.uxButtonOk.BackgroundImage = null;
            this.uxButtonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.uxButtonOk.Font = null;
            this.uxButtonOk.Name = "uxButtonOk";
            this.uxButtonOk.UseVisualStyleBackColor = true;
            // 
            // uxButtonCancel
            // 
            this.uxButtonCancel.AccessibleDescription = null;
            this.uxButtonCancel.AccessibleName = null;
            resources.ApplyResources(this.uxButtonCancel, "uxButtonCancel");
            this.uxButtonCancel.BackgroundImage = null;
            this.uxButtonCancel.CausesValidation = false;
            this.uxButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.uxButtonCancel.Font = null;
            this.uxButtonCancel.Name = "uxButtonCancel";
            this.uxButtonCancel.UseVisualStyleBackColor = true;
            // 
            // uxFormCajaMovimiento
            // 
            this.AcceptButton = this.uxButtonOk;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.CancelButton = this.uxButtonCancel;
            this.Controls.Add(this.uxButtonCancel);
            this.Controls.Add(this.uxButtonOk);
            this.Controls.Add(this.uxTextEfectivo);
            this.Controls.Add(this.uxLabelEfectivo);
            this.Controls.Add(this.uxLabelTitulo);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "uxFormCajaMovimiento";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
    #endregion
}

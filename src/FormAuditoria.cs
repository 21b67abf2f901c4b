/*
 * Shows the security audit log (Auditoria.Reporte) in a read-only box, reloading it each time the
 * window is activated and after a delete, as FormErrores does for the error log.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace CarWash
{
    public partial class FormAuditoria : Form
    {
        private Auditoria _auditoria = new Auditoria();

        public FormAuditoria()
        {
            InitializeComponent();
            Reporte();
        }

        private void Reporte()
        {
            uxAuditoria.Text = _auditoria.Reporte();
        }

        private void uxBorrar_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Esta seguro de borrar la bitacora de auditoria?", Localization.Get("confirmacion"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                _auditoria.Borrar();
                Reporte();
            }
        }

        private void uxGuardar_Click(object sender, EventArgs e)
        {
            if (uxSaveFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                try
                {
                    File.WriteAllText(uxSaveFileDialog.FileName, uxAuditoria.Text);
                }
                catch (Exception ex)
                {
                    DNet.Tools.TraceLog.Write(ex.Message);
                }
            }
        }

        private void FormAuditoria_Activated(object sender, EventArgs e)
        {
            Reporte();
        }
    }
}

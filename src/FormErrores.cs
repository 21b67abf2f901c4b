/*
 * Shows the application's error log text file in a read-only box, reloading it when the window is
 * built, each time it is activated and after a delete. Read, delete and save failures go to a
 * trace log instead of being shown to the user.
 */
#define TRACE

using System;
using System.Windows.Forms;
using System.IO;

namespace CarWash
{
	public partial class FormErrores : Form
	{
		private string _filename = String.Empty;

		public FormErrores()
		{

            InitializeComponent();

            // The file name is lowercased without ".exe" and the folder keeps its case (case-sensitive
            // file systems), so "C:\App\CarWash.exe" becomes "C:\App\carwashsoft.exe.log.txt".
            _filename = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), Path.GetFileName(Application.ExecutablePath).ToLower().Replace(".exe", "") + "soft.exe.log.txt");

            Reporte();

		}




		private void Reporte()
		{
            // If the file can't be read, for example right after it was deleted, this message
            // naming the path stays as the shown text.
            var buffer = "Log de errores vacio : " + _filename;

			try 
            {
                buffer = File.ReadAllText(_filename);
            }
			catch (Exception ex) 
			{
                DNet.Tools.TraceLog.Write(ex.Message);
			}

            uxErrores.Text = buffer;
        }

		private void uxBorrar_Click(object sender, EventArgs e)
		{
            // Only Yes deletes; No and Cancel both leave the log untouched.
            if (MessageBox.Show("Esta seguro de borrar la bitacora de errores?", "Confirmacion", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
			{
				try 
                {
					File.Delete(_filename);
				}
				catch(Exception ex) 
				{
                    DNet.Tools.TraceLog.Write(ex.Message);
				}

                Reporte();

			}

		}

		private void uxGuardar_Click(object sender, EventArgs e)
		{
			if (uxSaveFileDialog.ShowDialog(this) == DialogResult.OK)
			{
				try 
				{
					File.WriteAllText(uxSaveFileDialog.FileName, uxErrores.Text);
				}
				catch (Exception ex)
				{
                    DNet.Tools.TraceLog.Write(ex.Message);
				}
			}
		}

		private void FormErrores_Activated(object sender, EventArgs e)
		{
			Reporte();
		}


	}
}

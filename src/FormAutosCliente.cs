/*
 * Lets the cashier pick one of the cars found for a typed barcode or plate. OK (button or double
 * click) returns the chosen car's plate in Matricula.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace CarWash
{
    public partial class FormAutosCliente : Form
    {
        public FormAutosCliente(DataView autos)
        {
            InitializeComponent();
            uxAutos.DataSource = autos;
        }

        public string Matricula
        {
            get { return uxAutos.CurrentRow == null ? string.Empty : Convert.ToString(uxAutos.CurrentRow.Cells["Matricula"].Value); }
        }

        private void uxAutos_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
                DialogResult = DialogResult.OK;
        }
    }
}

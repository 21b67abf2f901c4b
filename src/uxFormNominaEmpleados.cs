/*
 * Builds a payroll report for the period between two date pickers and shows it in the form's
 * report viewer. ActualizarReporte fills a fresh dataset from the database, binds it to the
 * viewer's binding source, and sets the title, culture and logo parameters. It runs once during
 * construction and again whenever either date changes.
 */
using System;
using System.Windows.Forms;
using CarWash.Properties;
using DNet.Extentions;

namespace CarWash
{
	public partial class uxFormNominaEmpleados : Form
	{
		public uxFormNominaEmpleados()
		{
			InitializeComponent();
			// Rereads stored settings so the Logo value used below is current.
			Settings.Default.Reload();
			ActualizarReporte();
		}

		private void FormNominaEmpleados_Load(object sender, EventArgs e)
		{
			reportViewer1.RefreshReport();
		}
		private void ActualizarReporte()
		{
			DNet.Tools.Database _database = new DNet.Tools.Database();
			var sd = new Reportes.NominaEmpleadosDataSet();

			// Lets Fill load rows even if they break the dataset's keys or constraints, instead of
			// throwing.
			sd.EnforceConstraints = false;
			var d =
				new Reportes.NominaEmpleadosDataSetTableAdapters.NominaEmpleadosTableAdapter()
					{
						Connection = new System.Data.SqlClient.SqlConnection(DNet.Tools.Database.GetConnectionString)
					};

			// Date drops the time of day, so both bounds are passed at midnight.
			d.Fill(sd.NominaEmpleados, uxFechaInicio.Value.Date, uxFechaFinal.Value.Date);
			NominaEmpleadosBindingSource.DataSource = sd;
			var parameters =
				new[]
				{
					new Microsoft.Reporting.WinForms.ReportParameter("titulo",
						"Del " + uxFechaInicio.Value.Date.ToLongDateString() + " al " + uxFechaFinal.Value.Date.ToLongDateString()+"."),
					new Microsoft.Reporting.WinForms.ReportParameter("lenguaje", System.Globalization.CultureInfo.CurrentCulture.Name),
                    (!string.IsNullOrEmpty(Properties.Settings.Default.Logo)) ?
                new Microsoft.Reporting.WinForms.ReportParameter("ImageLogo", "file:///" +  System.IO.Directory.GetCurrentDirectory() + System.IO.Path.DirectorySeparatorChar+ Properties.Settings.Default.Logo) :
                new Microsoft.Reporting.WinForms.ReportParameter("ImageLogo", "")
				};
			// Needed so the report can load the logo from a file: URL.
			reportViewer1.LocalReport.EnableExternalImages = true;
			reportViewer1.LocalReport.SetParameters(parameters);
			reportViewer1.RefreshReport();
		}

		private void uxFechaInicio_ValueChanged(object sender, EventArgs e)
		{
			ActualizarReporte();
			// Each date change refreshes the report before saving the settings.
			Settings.Default.Save();
		}

		private void uxFechaFinal_ValueChanged(object sender, EventArgs e)
		{
			ActualizarReporte();
			Settings.Default.Save();
		}
	}
}

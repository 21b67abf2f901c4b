/*
 * Builds and shows the cash-register closing report in a ReportViewer, for the register session
 * that Caja.Actual() returns. Each constructor runs ActualizarReporte once; it fills a typed
 * DataSet through three table adapters, points the binding sources at the filled tables and passes
 * the report parameters. The two-argument constructor must set the car counts and mostrarContador
 * before that call, because they decide how many parameters are sent. The Load handler then
 * refreshes the viewer again.
 */
using System;
using System.Data;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using DNet.Tools;
using Microsoft.Reporting.WinForms;

namespace CarWash {
	#region Class uxFormCajaCierre
	public class uxFormCajaCierre : Form {
	    // Variables
		private decimal conteoInicial = 0;
		/// <summary>
		/// conteoInicial and conteoFinal are set only by the two-argument constructor; with the
		/// parameterless one they stay 0 and are not read.
		/// </summary>
		private decimal conteoFinal = 0;
		private bool mostrarContador = false;

		// Constructor
		public uxFormCajaCierre() {
			// Inicializa Componentes de la Forma
			InitializeComponent();

            // Actualiza el reporte
            ActualizarReporte();
		}

		// Constructor
		public uxFormCajaCierre(decimal inicial, decimal final) {
			// Inicializa Componentes de la Forma
			InitializeComponent();

			// Inicializa parametros del constructor
			conteoInicial = inicial;
			conteoFinal = final;
			// This must be set before ActualizarReporte runs, since it picks the parameter array
			// size and whether ContadorCarros is filled.
			mostrarContador = true;

			// Actualiza el reporte
			ActualizarReporte();
		}

		// Lee la tabla y lo filtra por hora y lo ordena por fecha
		private DataView TraeDatosFiltradosPorHora(DataTable tabla, ref DateTime filter) {
			// When filter is the default DateTime, it is first replaced with the Fecha of the
			// first row where servicios = 0 and Total >= 0, and the caller sees the new value
			// through ref; this expects at least one such row.
			DataView dv = new DataView(tabla);
			if (filter.Equals(default(DateTime))) {
				dv.RowFilter = "servicios = 0 and Total >= 0";
				filter = Convert.ToDateTime(dv[0]["Fecha"].ToString());
			}

			dv.RowFilter = "";
			// The # delimiters mark a date literal in a DataView filter expression, and the fixed
			// yyyy-MM-dd HH:mm:ss pattern keeps it independent of the current culture.
			dv.RowFilter = string.Format("Fecha >= #{0}#", filter.ToString("yyyy-MM-dd HH:mm:ss"));

			// Rows come back in ascending Fecha order, whatever order the table holds.
			dv.Sort = "Fecha";
			return dv;
		}

		// Al cargar la forma muestra el reporte
		private void FormCajaCierre_Load(object sender, EventArgs e) {
			// The report is already filled by the constructor; this renders it again once the form
			// is shown.
			reportViewer1.RefreshReport();
		}

		// Actualizar el reporte en pantalla
		private void ActualizarReporte() {
			// Variables
			Database db = new Database();
			CarWash.Reportes.DataSetCierreCaja ds = new CarWash.Reportes.DataSetCierreCaja(); // DataSet Tipado
			Caja cierre = Caja.Actual();

			// Adaptadores
			CarWash.Reportes.DataSetCierreCajaTableAdapters.DepartamentoCierreTableAdapter departamentoCierreTableAdapter = new CarWash.Reportes.DataSetCierreCajaTableAdapters.DepartamentoCierreTableAdapter();
			CarWash.Reportes.DataSetCierreCajaTableAdapters.TipoPagoCierreTableAdapter tipoPagoCierreTableAdapter = new CarWash.Reportes.DataSetCierreCajaTableAdapters.TipoPagoCierreTableAdapter();
			CarWash.Reportes.DataSetCierreCajaTableAdapters.VentasCanceladasCierreTableAdapter ventasCanceladasCierreTableAdapter = new CarWash.Reportes.DataSetCierreCajaTableAdapters.VentasCanceladasCierreTableAdapter();

			// Parametros de los adaptadores
			string nombreUsuario = (Thread.CurrentPrincipal.Identity.Name ?? "").Replace("'", "''");
			// Single quotes in the user name are doubled so the name stays inside the SQL string
			// literal.
			int idUsuario = Database.NotNullInt(db.GetOne("select pkUsuario from usuario where usuario = '" + nombreUsuario + "'"));
			// All three fills start from the session's opening date, so the report covers only
			// activity since the register was opened.
			DateTime fecha = cierre.FechaApertura;

			// Llena el DataSet Tipado
			ds.EnforceConstraints = false;

			// Ventas Canceladas
			ventasCanceladasCierreTableAdapter.Connection = new System.Data.SqlClient.SqlConnection(Database.GetConnectionString);
			// Each adapter gets its own new connection built from the same connection string.
			ventasCanceladasCierreTableAdapter.Fill(ds.VentasCanceladasCierre, fecha);
			VentasCanceladasCierreBindingSource.DataSource = ds.VentasCanceladasCierre;

			// Departamento
			departamentoCierreTableAdapter.Connection = new System.Data.SqlClient.SqlConnection(Database.GetConnectionString);
			// Departments and payment types are filtered by the current user's id as well as by
			// date; cancelled sales are filtered only by date.
			departamentoCierreTableAdapter.Fill(ds.DepartamentoCierre, fecha, idUsuario);
			DepartamentoCierreBindingSource.DataSource = ds.DepartamentoCierre;

			// Tipo de Pago
			tipoPagoCierreTableAdapter.Connection = new System.Data.SqlClient.SqlConnection(Database.GetConnectionString);
			tipoPagoCierreTableAdapter.Fill(ds.TipoPagoCierre, fecha, idUsuario);

			// Total de la venta en monedero
			DataView dv = new DataView(ds.TipoPagoCierre);
			// Picks the payment-type row whose ID matches the TipoPagoMonedero setting; its Total
			// becomes the TotalSpaPesos parameter.
			dv.RowFilter = "ID = " + Properties.Settings.Default.TipoPagoMonedero;
			decimal totalMonedero = 0;

			// With no matching row, the total stays 0.
			if (dv.Count > 0){
				totalMonedero = Convert.ToDecimal(dv[0]["Total"]);
			}

			// Asignar
			TipoPagoCierreBindingSource.DataSource = ds.TipoPagoCierre;

			// Llena el reporte
			// Paso 1. Declara los parámetros de cada variable.
			ReportParameter[] reportParameters;

			// Paso 2. Inicializa la variable list con la cantidad de elementos determinanda.
			if (mostrarContador) {
				// Index 7 holds ContadorCarros only in counter mode, so the report receives that
				// parameter only when counts were given.
				reportParameters = new ReportParameter[8];
			} else {
				reportParameters = new ReportParameter[7];
			}

			// Paso 3. Indica que los parametros de cada elemento están en el Array.
			reportParameters[0] = new ReportParameter("titulo", "Corte del dia " + DateTime.Today.Date.ToLongDateString() + ".");
			reportParameters[1] = new ReportParameter("usuario", Thread.CurrentPrincipal.Identity.Name);
			reportParameters[2] = new ReportParameter("lenguaje", CultureInfo.CurrentCulture.Name);

			// Logo
			if (!string.IsNullOrEmpty(Properties.Settings.Default.Logo)) {
				reportParameters[3] = new ReportParameter("ImageLogo", "file:///" + System.IO.Directory.GetCurrentDirectory() +
					System.IO.Path.DirectorySeparatorChar + Properties.Settings.Default.Logo);
			}else {
				reportParameters[3] = new ReportParameter("ImageLogo", "");
			}

			reportParameters[4] = new ReportParameter("InicioCierreCorte", String.Format("Apertura: {0:G}. Cierre: {1:G}.", cierre.FechaApertura.ToString(), DateTime.Now));
			reportParameters[5] = new ReportParameter("TotalSpaPesos", totalMonedero.ToString());
            reportParameters[6] = new ReportParameter("TotalApertura", cierre.MontoApertura.ToString());

			// Indica si el parámetro contador se incluye
			if (mostrarContador) {
				// Example: counts 120 and 150 produce a stated difference of 30 cars.
				reportParameters[7] = new ReportParameter("ContadorCarros", "El contador inicial muestra " + conteoInicial.ToString() +
					" carros. El contador final muestra " + conteoFinal.ToString() +
					" carros. La diferencia fue de " + (conteoFinal - conteoInicial).ToString() + " carros. ");
			}

			// Paso 4. Despliega lo s parametros en el formulario en el que está el Reportviewer1.
			// Realiza los cambios siguientes si necesitas mostrar imagenes.
			this.reportViewer1.LocalReport.EnableExternalImages = true;
			this.reportViewer1.LocalReport.SetParameters(reportParameters);
			this.reportViewer1.RefreshReport();
		}

		private void reportViewer1_Load(object sender, EventArgs e) {

		}

		#region Windows Generated Code
		private System.Windows.Forms.BindingSource TipoPagoCierreBindingSource;
		private System.Windows.Forms.BindingSource DepartamentoCierreBindingSource;
		private CarWash.Reportes.DataSetCierreCaja DataSetCierreCaja;
		private System.Windows.Forms.BindingSource VentasCanceladasBindingSource;
		private System.Windows.Forms.BindingSource VentasCanceladasCierreBindingSource;
		private System.ComponentModel.IContainer components = null;
		private Microsoft.Reporting.WinForms.ReportViewer reportViewer1;

		protected override void Dispose(bool disposing) {
			if (disposing) if (components != null) components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// The binding sources start out bound to the designer's DataSetCierreCaja instance;
		/// ActualizarReporte later repoints them at the filled tables, and the report's
		/// VentasCanceladasCierre source is the VentasCanceladasCierreBindingSource.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			Microsoft.Reporting.WinForms.ReportDataSource reportDataSource1 = new Microsoft.Reporting.WinForms.ReportDataSource();
			Microsoft.Reporting.WinForms.ReportDataSource reportDataSource2 = new Microsoft.Reporting.WinForms.ReportDataSource();
			Microsoft.Reporting.WinForms.ReportDataSource reportDataSource3 = new Microsoft.Reporting.WinForms.ReportDataSource();
			this.DepartamentoCierreBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.DataSetCierreCaja = new CarWash.Reportes.DataSetCierreCaja();
			this.TipoPagoCierreBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.VentasCanceladasBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.reportViewer1 = new Microsoft.Reporting.WinForms.ReportViewer();
			this.VentasCanceladasCierreBindingSource = new System.Windows.Forms.BindingSource(this.components);
			((System.ComponentModel.ISupportInitialize)(this.DepartamentoCierreBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.DataSetCierreCaja)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TipoPagoCierreBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.VentasCanceladasBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.VentasCanceladasCierreBindingSource)).BeginInit();
			this.SuspendLayout();
			// 
			// DepartamentoCierreBindingSource
			// 
			this.DepartamentoCierreBindingSource.DataMember = "DepartamentoCierre";
			this.DepartamentoCierreBindingSource.DataSource = this.DataSetCierreCaja;
			// 
			// DataSetCierreCaja
			// 
			this.DataSetCierreCaja.DataSetName = "DataSetCierreCaja";
			this.DataSetCierreCaja.Locale = new System.Globalization.CultureInfo("");
			this.DataSetCierreCaja.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// TipoPagoCierreBindingSource
			// 
			this.TipoPagoCierreBindingSource.DataMember = "TipoPagoCierre";
			this.TipoPagoCierreBindingSource.DataSource = this.DataSetCierreCaja;
			// 
			// VentasCanceladasBindingSource
			// 
			this.VentasCanceladasBindingSource.DataMember = "VentasCanceladasCierre";
			this.VentasCanceladasBindingSource.DataSource = this.DataSetCierreCaja;
			// 
			// reportViewer1
			// 
			this.reportViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
			reportDataSource1.Name = "DepartamentoCierre";
			reportDataSource1.Value = this.DepartamentoCierreBindingSource;
			reportDataSource2.Name = "TipoPagoCierre";
			reportDataSource2.Value = this.TipoPagoCierreBindingSource;
			reportDataSource3.Name = "VentasCanceladasCierre";
			reportDataSource3.Value = this.VentasCanceladasCierreBindingSource;
			this.reportViewer1.LocalReport.DataSources.Add(reportDataSource1);
			this.reportViewer1.LocalReport.DataSources.Add(reportDataSource2);
			this.reportViewer1.LocalReport.DataSources.Add(reportDataSource3);
			this.reportViewer1.LocalReport.ReportEmbeddedResource = "CarWash.Reportes.CierreCaja.rdlc";
			this.reportViewer1.Location = new System.Drawing.Point(0, 0);
			this.reportViewer1.Name = "reportViewer1";
			this.reportViewer1.Size = new System.Drawing.Size(731, 479);
			this.reportViewer1.TabIndex = 0;
			this.reportViewer1.Load += new System.EventHandler(this.reportViewer1_Load);
			// 
			// VentasCanceladasCierreBindingSource
			// 
			this.VentasCanceladasCierreBindingSource.DataMember = "VentasCanceladasCierre";
			this.VentasCanceladasCierreBindingSource.DataSource = this.DataSetCierreCaja;
			// 
			// FormCajaCierre
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(731, 479);
			this.Controls.Add(this.reportViewer1);
			this.Name = "uxFormCajaCierre";
			this.Text = "Cierre de Caja";
			this.Load += new System.EventHandler(this.FormCajaCierre_Load);
			((System.ComponentModel.ISupportInitialize)(this.DepartamentoCierreBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.DataSetCierreCaja)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TipoPagoCierreBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.VentasCanceladasBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.VentasCanceladasCierreBindingSource)).EndInit();
			this.ResumeLayout(false);

        }
		#endregion
	}
	#endregion Class uxFormCajaCierre
}

/*
 * Shows a day's sales in an embedded local report, filtered by date, sale status and payment
 * method. On load it fills the payment-method list and selects the first status, then builds the
 * report. Afterwards any change to the date, status or payment method rebuilds it. Each rebuild
 * queries a fresh dataset, binds it through the binding source the report reads, and sets the
 * user, title, culture and logo parameters.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using CarWash.Reportes;
using DNet.Tools;
using Microsoft.Reporting.WinForms;
using System.IO;
using System.Threading;
using System.Globalization;
using CarWash.Properties;

namespace CarWash.Reportes
{
    public class FormVentaDiaria : Form
    {
        private System.ComponentModel.IContainer components;
        private Microsoft.Reporting.WinForms.ReportViewer reportViewer1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker uxFecha;
        private System.Windows.Forms.BindingSource VentaDiariaBindingSource;
        private CarWash.Reportes.VentaDiaria VentaDiaria;
        private System.Windows.Forms.ComboBox uxComboBoxStatus;
        private System.Windows.Forms.Label uxLabelStatus;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox uxTipoPagoComboBox;

        public FormVentaDiaria()
        {
            InitializeComponent();
        }

        private int StatusValor
        {
            get
            {
                switch (uxComboBoxStatus.Text)
                {
                    case "Todos":
                        return 0;
                    case "Cobrada":
                        return (int)Venta.Status.Cobrado;
                    case "Cancelada":
                        return (int)Venta.Status.Cancelado;
                    case "Facturada":
                        return (int)Venta.Status.Facturado;
                    default:
                        return 0;
                }
            }
        }

        /// <summary>
        /// Payment methods and the status index must be set before the first build because the
        /// query reads both. Setting SelectedIndex here triggers no rebuild, since only user
        /// choices raise SelectionChangeCommitted.
        /// </summary>
        private void FormVentaDiaria_Load(object sender, EventArgs e)
        {
            this.LlenarTipoPagos();
            this.uxComboBoxStatus.SelectedIndex = 0;
            ActualizarReporte();
            this.reportViewer1.RefreshReport();
        }

        private void LlenarTipoPagos()
        {
            DNet.Tools.Database database = new DNet.Tools.Database();
            string sql = "Select 0 pkTipoPago, 'Todos' Nombre union all Select pkTipoPago, Nombre from TipoPago";
            this.uxTipoPagoComboBox.DisplayMember = "Nombre";
            this.uxTipoPagoComboBox.ValueMember = "pkTipoPago";
            this.uxTipoPagoComboBox.DataSource = database.GetView(sql);
        }

        private void ActualizarReporte()
        {
            DNet.Tools.Database database = new DNet.Tools.Database();

            // A new dataset on every call replaces the designer-created one in the binding source,
            // and the source's DataMember still selects its VentaDiaria table.
            CarWash.Reportes.VentaDiaria VentaDiaria = new CarWash.Reportes.VentaDiaria();
            VentaDiariaTableAdapters.VentaDiariaTableAdapter VentaDiariaTA = new VentaDiariaTableAdapters.VentaDiariaTableAdapter();
            // Turned off so Fill does not throw on rows that break the dataset's keys or
            // constraints.
            VentaDiaria.EnforceConstraints = false;

            VentaDiariaTA.Connection = new SqlConnection(Database.GetConnectionString);
            VentaDiariaTA.Fill(VentaDiaria._VentaDiaria, this.uxFecha.Value.Date,this.StatusValor, Database.NotNullInt(this.uxTipoPagoComboBox.SelectedValue));
            this.VentaDiariaBindingSource.DataSource = VentaDiaria;

            ReportParameter[] rp = new ReportParameter[4];
            rp[0] = new ReportParameter("usuario", Thread.CurrentPrincipal.Identity.Name);
            rp[1] = new ReportParameter("titulo", "Venta Diaria del dia  " + this.uxFecha.Value.Date.ToShortDateString());
            rp[2] = new ReportParameter("lenguaje", CultureInfo.CurrentCulture.Name);
            if (!string.IsNullOrEmpty(CarWash.Properties.Settings.Default.Logo))
                rp[3] = new ReportParameter("ImageLogo", "file:///" + Directory.GetCurrentDirectory() + Path.DirectorySeparatorChar + CarWash.Properties.Settings.Default.Logo);
            else
                rp[3] = new ReportParameter("ImageLogo", "");
            // Without this the report does not load the logo from a file URI.
            reportViewer1.LocalReport.EnableExternalImages = true;
            this.reportViewer1.LocalReport.SetParameters(rp);
            this.reportViewer1.RefreshReport();
        }

        private void uxFecha_ValueChanged(object sender, EventArgs e)
        {
            this.ActualizarReporte();
        }

        private void uxComboBoxStatus_SelectionChangeCommitted(object sender, EventArgs e)
        {
            this.ActualizarReporte();
        }

        private void uxTipoPagoComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.ActualizarReporte();
        }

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
            this.components = new System.ComponentModel.Container();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource1 = new Microsoft.Reporting.WinForms.ReportDataSource();
            this.VentaDiariaBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.VentaDiaria = new CarWash.Reportes.VentaDiaria();
            this.reportViewer1 = new Microsoft.Reporting.WinForms.ReportViewer();
            this.panel1 = new System.Windows.Forms.Panel();
            this.uxTipoPagoComboBox = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.uxComboBoxStatus = new System.Windows.Forms.ComboBox();
            this.uxLabelStatus = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.uxFecha = new System.Windows.Forms.DateTimePicker();
            ((System.ComponentModel.ISupportInitialize)(this.VentaDiariaBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VentaDiaria)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            //
            // VentaDiariaBindingSource
            //
            this.VentaDiariaBindingSource.DataMember = "VentaDiaria";
            this.VentaDiariaBindingSource.DataSource = this.VentaDiaria;
            //
            // VentaDiaria
            //
            this.VentaDiaria.DataSetName = "VentaDiaria";
            this.VentaDiaria.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            //
            // reportViewer1
            //
            this.reportViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            reportDataSource1.Name = "VentaDiaria_VentaDiaria";
            reportDataSource1.Value = this.VentaDiariaBindingSource;
            this.reportViewer1.LocalReport.DataSources.Add(reportDataSource1);
            this.reportViewer1.LocalReport.ReportEmbeddedResource = "CarWash.Reportes.VentaDiaria.rdlc";
            this.reportViewer1.Location = new System.Drawing.Point(0, 31);
            this.reportViewer1.Name = "reportViewer1";
            this.reportViewer1.Size = new System.Drawing.Size(810, 419);
            this.reportViewer1.TabIndex = 0;
            //
            // panel1
            //
            this.panel1.Controls.Add(this.uxTipoPagoComboBox);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.uxComboBoxStatus);
            this.panel1.Controls.Add(this.uxLabelStatus);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.uxFecha);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(810, 31);
            this.panel1.TabIndex = 1;
            //
            // uxTipoPagoComboBox
            //
            this.uxTipoPagoComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uxTipoPagoComboBox.FormattingEnabled = true;
            this.uxTipoPagoComboBox.Location = new System.Drawing.Point(523, 6);
            this.uxTipoPagoComboBox.Name = "uxTipoPagoComboBox";
            this.uxTipoPagoComboBox.Size = new System.Drawing.Size(121, 21);
            this.uxTipoPagoComboBox.TabIndex = 5;
            this.uxTipoPagoComboBox.SelectedIndexChanged += new System.EventHandler(this.uxTipoPagoComboBox_SelectedIndexChanged);
            //
            // label2
            //
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(443, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(74, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Tipo de Pago:";
            //
            // uxComboBoxStatus
            //
            this.uxComboBoxStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uxComboBoxStatus.FormattingEnabled = true;
            this.uxComboBoxStatus.Items.AddRange(new object[] {
            "Todos",
            "Cobrada",
            "Cancelada",
            "Facturada"});
            this.uxComboBoxStatus.Location = new System.Drawing.Point(310, 5);
            this.uxComboBoxStatus.Name = "uxComboBoxStatus";
            this.uxComboBoxStatus.Size = new System.Drawing.Size(127, 21);
            this.uxComboBoxStatus.TabIndex = 3;
            this.uxComboBoxStatus.SelectionChangeCommitted += new System.EventHandler(this.uxComboBoxStatus_SelectionChangeCommitted);
            //
            // uxLabelStatus
            //
            this.uxLabelStatus.AutoSize = true;
            this.uxLabelStatus.Location = new System.Drawing.Point(264, 9);
            this.uxLabelStatus.Name = "uxLabelStatus";
            this.uxLabelStatus.Size = new System.Drawing.Size(40, 13);
            this.uxLabelStatus.TabIndex = 2;
            this.uxLabelStatus.Text = "Status:";
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Fecha:";
            //
            // uxFecha
            //
            this.uxFecha.Location = new System.Drawing.Point(50, 5);
            this.uxFecha.Name = "uxFecha";
            this.uxFecha.Size = new System.Drawing.Size(208, 20);
            this.uxFecha.TabIndex = 0;
            this.uxFecha.ValueChanged += new System.EventHandler(this.uxFecha_ValueChanged);
            //
            // FormVentaDiaria
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(810, 450);
            this.Controls.Add(this.reportViewer1);
            this.Controls.Add(this.panel1);
            this.Name = "FormVentaDiaria";
            this.Text = "Venta Diaria";
            this.Load += new System.EventHandler(this.FormVentaDiaria_Load);
            ((System.ComponentModel.ISupportInitialize)(this.VentaDiariaBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VentaDiaria)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}

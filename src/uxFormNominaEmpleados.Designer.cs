using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
namespace CarWash
{
    partial class uxFormNominaEmpleados
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource1 = new Microsoft.Reporting.WinForms.ReportDataSource();
            this.NominaEmpleadosBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.NominaEmpleadosDataSet = new CarWash.Reportes.NominaEmpleadosDataSet();
            this.uxPanelFiltro = new System.Windows.Forms.Panel();
            this.uxLabelFechaFinal = new System.Windows.Forms.Label();
            this.uxFechaFinal = new System.Windows.Forms.DateTimePicker();
            this.uxLabelFechaInicio = new System.Windows.Forms.Label();
            this.uxFechaInicio = new System.Windows.Forms.DateTimePicker();
            this.reportViewer1 = new Microsoft.Reporting.WinForms.ReportViewer();
            ((System.ComponentModel.ISupportInitialize)(this.NominaEmpleadosBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NominaEmpleadosDataSet)).BeginInit();
            this.uxPanelFiltro.SuspendLayout();
            this.SuspendLayout();
            // 
            // NominaEmpleadosBindingSource
            // 
            this.NominaEmpleadosBindingSource.DataMember = "NominaEmpleados";
            this.NominaEmpleadosBindingSource.DataSource = this.NominaEmpleadosDataSet;
            // 
            // NominaEmpleadosDataSet
            // 
            this.NominaEmpleadosDataSet.DataSetName = "NominaEmpleadosDataSet";
            this.NominaEmpleadosDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // uxPanelFiltro
            // 
            this.uxPanelFiltro.Controls.Add(this.uxLabelFechaFinal);
            this.uxPanelFiltro.Controls.Add(this.uxFechaFinal);
            this.uxPanelFiltro.Controls.Add(this.uxLabelFechaInicio);
            this.uxPanelFiltro.Controls.Add(this.uxFechaInicio);
            this.uxPanelFiltro.Dock = System.Windows.Forms.DockStyle.Top;
            this.uxPanelFiltro.Location = new System.Drawing.Point(0, 0);
            this.uxPanelFiltro.Name = "uxPanelFiltro";
            this.uxPanelFiltro.Size = new System.Drawing.Size(629, 35);
            this.uxPanelFiltro.TabIndex = 0;
            // 
            // uxLabelFechaFinal
            // 
            this.uxLabelFechaFinal.AutoSize = true;
            this.uxLabelFechaFinal.Location = new System.Drawing.Point(305, 12);
            this.uxLabelFechaFinal.Name = "uxLabelFechaFinal";
            this.uxLabelFechaFinal.Size = new System.Drawing.Size(65, 13);
            this.uxLabelFechaFinal.TabIndex = 4;
            this.uxLabelFechaFinal.Text = "Fecha Final:";
            // 
            // uxFechaFinal
            // 
            this.uxFechaFinal.Checked = false;
            this.uxFechaFinal.Location = new System.Drawing.Point(376, 9);
            this.uxFechaFinal.Name = "uxFechaFinal";
            this.uxFechaFinal.Size = new System.Drawing.Size(200, 20);
            this.uxFechaFinal.TabIndex = 3;
            this.uxFechaFinal.ValueChanged += new System.EventHandler(this.uxFechaFinal_ValueChanged);
            // 
            // uxLabelFechaInicio
            // 
            this.uxLabelFechaInicio.AutoSize = true;
            this.uxLabelFechaInicio.Location = new System.Drawing.Point(13, 12);
            this.uxLabelFechaInicio.Name = "uxLabelFechaInicio";
            this.uxLabelFechaInicio.Size = new System.Drawing.Size(83, 13);
            this.uxLabelFechaInicio.TabIndex = 2;
            this.uxLabelFechaInicio.Text = "Fecha de Inicio:";
            // 
            // uxFechaInicio
            // 
            this.uxFechaInicio.Checked = false;
            this.uxFechaInicio.Location = new System.Drawing.Point(99, 8);
            this.uxFechaInicio.Name = "uxFechaInicio";
            this.uxFechaInicio.Size = new System.Drawing.Size(200, 20);
            this.uxFechaInicio.TabIndex = 0;
            this.uxFechaInicio.ValueChanged += new System.EventHandler(this.uxFechaInicio_ValueChanged);
            // 
            // reportViewer1
            // 
            this.reportViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            reportDataSource1.Name = "NominaEmpleadosDataSet_NominaEmpleados";
            reportDataSource1.Value = this.NominaEmpleadosBindingSource;
            this.reportViewer1.LocalReport.DataSources.Add(reportDataSource1);
            this.reportViewer1.LocalReport.ReportEmbeddedResource = "CarWash.Reportes.NominaEmpleados.rdlc";
            this.reportViewer1.Location = new System.Drawing.Point(0, 35);
            this.reportViewer1.Name = "reportViewer1";
            this.reportViewer1.Size = new System.Drawing.Size(629, 390);
            this.reportViewer1.TabIndex = 1;
            // 
            // uxFormNominaEmpleados
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(629, 425);
            this.Controls.Add(this.reportViewer1);
            this.Controls.Add(this.uxPanelFiltro);
            this.Name = "uxFormNominaEmpleados";
            this.Text = "Nomina Empleados";
            this.Load += new System.EventHandler(this.FormNominaEmpleados_Load);
            ((System.ComponentModel.ISupportInitialize)(this.NominaEmpleadosBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NominaEmpleadosDataSet)).EndInit();
            this.uxPanelFiltro.ResumeLayout(false);
            this.uxPanelFiltro.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private Panel uxPanelFiltro;
        private DateTimePicker uxFechaInicio;
        private Label uxLabelFechaInicio;
        private ReportViewer reportViewer1;
        private BindingSource NominaEmpleadosBindingSource;
        private Reportes.NominaEmpleadosDataSet NominaEmpleadosDataSet;
        private Label uxLabelFechaFinal;
        private DateTimePicker uxFechaFinal;
    }
}

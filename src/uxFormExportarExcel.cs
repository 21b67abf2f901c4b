/*
 * Dialog that exports sales to Excel, either all records or only those within a chosen date range.
 * Aceptar loads the full VistaVentas view through its table adapter, applies any date filter in
 * memory, binds the result to a hidden grid and hands that grid to Venta.ExportarExcel. The grid's
 * columns map to view columns by DataPropertyName, so they decide what is exported. The two radio
 * buttons only enable or disable the panel holding the date pickers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DNet.Tools;
using CarWash.Reportes;
using System.Data.SqlClient;
using System.Data.OleDb;


namespace CarWash
{
    public class uxFormExportarExcel : Form
    {
        private System.ComponentModel.IContainer components;
        private RadioButton uxRadioButtonTodos;
        private RadioButton uxRadioButtonRangoFechas;
        private Label label1;
        private DateTimePicker uxFechaInicio;
        private DateTimePicker uxFechaFin;
        private Label uxLabelFechaInicio;
        private Label uxLabelFechaFin;
        private Panel uxPanelFechas;
        private Button uxButtonAceptar;
        private Button uxButtonCancelar;
        /// <summary>
        /// Never shown to the user; it exists only as the data source given to the export.
        /// </summary>
        private DataGridView uxDataGridViewVentas;
        private DataGridViewTextBoxColumn VentaID;
        private DataGridViewTextBoxColumn FechaVenta;
        private DataGridViewTextBoxColumn AnioVenta;
        private DataGridViewTextBoxColumn MesVenta;
        private DataGridViewTextBoxColumn Total;
        private DataGridViewTextBoxColumn TipoMembresia;
        private DataGridViewTextBoxColumn Servicio;
        private DataGridViewTextBoxColumn UsuarioVenta;
        private DataGridViewTextBoxColumn PrecioVenta;
        private DataGridViewTextBoxColumn PrecioLista;
        private DataGridViewTextBoxColumn DescuentoPorcentaje;
        private DataGridViewTextBoxColumn DescuentoEfectivo;
        private DataGridViewTextBoxColumn DescuentoPromocion;
        private DataGridViewTextBoxColumn DescuentoEspecial;
        private DataGridViewTextBoxColumn UsuarioAutorizo;
        private DataGridViewTextBoxColumn Promocion;
        private DataGridViewTextBoxColumn Departamento;
        private DataGridViewTextBoxColumn Categoria;
        private DataGridViewTextBoxColumn Matricula;
        private DataGridViewTextBoxColumn Marca;
        private DataGridViewTextBoxColumn Modelo;
        private DataGridViewTextBoxColumn Anio;
        private DataGridViewTextBoxColumn ClienteID;
        private DataGridViewTextBoxColumn _Nombre;
        private DataGridViewTextBoxColumn Apellidos;
        private DataGridViewTextBoxColumn SpaPesos;
        private DataGridViewTextBoxColumn FechaContrato;
        private DataGridViewTextBoxColumn SubtotalSpapesos;
        private DataGridViewTextBoxColumn SubtotalEfectivo;
        private DataGridViewTextBoxColumn FechaHoraVenta;
        private DataGridViewTextBoxColumn StatusVenta;
        private DataGridViewTextBoxColumn UsuarioCancelo;
        private DataGridViewTextBoxColumn DiaSemanaVenta;
        private DataGridViewTextBoxColumn HoraVenta;
        private DataGridViewTextBoxColumn Cumpleanios;
        private DataGridViewTextBoxColumn Email;
        private DataGridViewTextBoxColumn PagoEfectivo;
        private DataGridViewTextBoxColumn PagoSpaPesos;
        private DataGridViewTextBoxColumn PagoTotal;

        public uxFormExportarExcel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The button's DialogResult is OK, so a modally shown form closes after this handler
        /// returns, except after the no-records message, which keeps it open for other dates.
        /// </summary>
        private void uxButtonAceptar_Click(object sender, EventArgs e)
        {

            DataView dv = GetView();
            if (dv.Count <= 0)
            {
                Misc.MessageInfo("No hay registros, cambie las fechas o realice unas ventas.");
                this.DialogResult = DialogResult.None;
                return;
            }

            uxDataGridViewVentas.DataSource = dv;
            this.Cursor = Cursors.WaitCursor;
            // The wait cursor is shown only while the export runs.
            Venta.ExportarExcel(uxDataGridViewVentas, true);
            this.Cursor = Cursors.Default;

        }

        /// <summary>
        /// Always fills every row of VistaVentas from the database; the date range is applied
        /// afterwards on the DataView, not in SQL.
        /// </summary>
        private DataView GetView()
        {
            Vistas ds = new Vistas();
            Reportes.VistasTableAdapters.VistaVentasTableAdapter adapter = new Reportes.VistasTableAdapters.VistaVentasTableAdapter();
            adapter.Connection = new SqlConnection(Database.GetConnectionString);
            adapter.Fill(ds.VistaVentas);
            DataView dv = new DataView(ds.VistaVentas);
            if (uxRadioButtonRangoFechas.Checked)
            {
                // The "yyyy.MM.dd" format drops the time of day, so both bounds are midnight of
                // the chosen days and both ends are inclusive.
                dv.RowFilter = String.Format("FechaVenta >= #{0}# AND FechaVenta <= #{1}#",
                    uxFechaInicio.Value.ToString("yyyy.MM.dd"), uxFechaFin.Value.ToString("yyyy.MM.dd"));
            }
            
            
            return dv;
        }

           

        /// <summary>
        /// Both radio handlers set the panel state, so it stays in sync whichever button fires its
        /// event.
        /// </summary>
        private void uxRadioButtonTodos_CheckedChanged(object sender, EventArgs e)
        {
            uxPanelFechas.Enabled = !uxRadioButtonTodos.Checked;
        }

        private void uxRadioButtonRangoFechas_CheckedChanged(object sender, EventArgs e)
        {
            uxPanelFechas.Enabled = uxRadioButtonRangoFechas.Checked;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The range option starts checked, so the date panel starts enabled. Each grid column's
        /// DataPropertyName must match a column in VistaVentas for that value to be bound and
        /// exported.
        /// </summary>
        private void InitializeComponent()
        {
            this.uxRadioButtonTodos = new RadioButton();
            this.uxRadioButtonRangoFechas = new RadioButton();
            this.label1 = new Label();
            this.uxFechaInicio = new DateTimePicker();
            this.uxFechaFin = new DateTimePicker();
            this.uxLabelFechaInicio = new Label();
            this.uxLabelFechaFin = new Label();
            this.uxPanelFechas = new Panel();
            this.uxButtonAceptar = new Button();
            this.uxButtonCancelar = new Button();
            this.uxDataGridViewVentas = new DataGridView();
            this.VentaID = new DataGridViewTextBoxColumn();
            this.FechaVenta = new DataGridViewTextBoxColumn();
            this.AnioVenta = new DataGridViewTextBoxColumn();
            this.MesVenta = new DataGridViewTextBoxColumn();
            this.Total = new DataGridViewTextBoxColumn();
            this.TipoMembresia = new DataGridViewTextBoxColumn();
            this.Servicio = new DataGridViewTextBoxColumn();
            this.UsuarioVenta = new DataGridViewTextBoxColumn();
            this.PrecioVenta = new DataGridViewTextBoxColumn();
            this.PrecioLista = new DataGridViewTextBoxColumn();
            this.DescuentoPorcentaje = new DataGridViewTextBoxColumn();
            this.DescuentoEfectivo = new DataGridViewTextBoxColumn();
            this.DescuentoPromocion = new DataGridViewTextBoxColumn();
            this.DescuentoEspecial = new DataGridViewTextBoxColumn();
            this.UsuarioAutorizo = new DataGridViewTextBoxColumn();
            this.Promocion = new DataGridViewTextBoxColumn();
            this.Departamento = new DataGridViewTextBoxColumn();
            this.Categoria = new DataGridViewTextBoxColumn();
            this.Matricula = new DataGridViewTextBoxColumn();
            this.Marca = new DataGridViewTextBoxColumn();
            this.Modelo = new DataGridViewTextBoxColumn();
            this.Anio = new DataGridViewTextBoxColumn();
            this.ClienteID = new DataGridViewTextBoxColumn();
            this._Nombre = new DataGridViewTextBoxColumn();
            this.Apellidos = new DataGridViewTextBoxColumn();
            this.SpaPesos = new DataGridViewTextBoxColumn();
            this.FechaContrato = new DataGridViewTextBoxColumn();
            this.SubtotalSpapesos = new DataGridViewTextBoxColumn();
            this.SubtotalEfectivo = new DataGridViewTextBoxColumn();
            this.FechaHoraVenta = new DataGridViewTextBoxColumn();
            this.StatusVenta = new DataGridViewTextBoxColumn();
            this.UsuarioCancelo = new DataGridViewTextBoxColumn();
            this.DiaSemanaVenta = new DataGridViewTextBoxColumn();
            this.HoraVenta = new DataGridViewTextBoxColumn();
            this.Cumpleanios = new DataGridViewTextBoxColumn();
            this.Email = new DataGridViewTextBoxColumn();
            this.PagoEfectivo = new DataGridViewTextBoxColumn();
            this.PagoSpaPesos = new DataGridViewTextBoxColumn();
            this.PagoTotal = new DataGridViewTextBoxColumn();
            this.uxPanelFechas.SuspendLayout();
            ((ISupportInitialize)(this.uxDataGridViewVentas)).BeginInit();
            this.SuspendLayout();
            // 
            // uxRadioButtonTodos
            // 
            this.uxRadioButtonTodos.Location = new Point(12, 30);
            this.uxRadioButtonTodos.Name = "uxRadioButtonTodos";
            this.uxRadioButtonTodos.Size = new Size(260, 37);
            this.uxRadioButtonTodos.TabIndex = 0;
            this.uxRadioButtonTodos.Text = "&Todos los registros de la base (depende del número de registros puede demorar unos minutos)";
            this.uxRadioButtonTodos.UseVisualStyleBackColor = true;
            this.uxRadioButtonTodos.CheckedChanged += new EventHandler(this.uxRadioButtonTodos_CheckedChanged);
            // 
            // uxRadioButtonRangoFechas
            // 
            this.uxRadioButtonRangoFechas.Checked = true;
            this.uxRadioButtonRangoFechas.Location = new Point(12, 73);
            this.uxRadioButtonRangoFechas.Name = "uxRadioButtonRangoFechas";
            this.uxRadioButtonRangoFechas.Size = new Size(260, 22);
            this.uxRadioButtonRangoFechas.TabIndex = 1;
            this.uxRadioButtonRangoFechas.TabStop = true;
            this.uxRadioButtonRangoFechas.Text = "&Solo el rango que estoy especificando:";
            this.uxRadioButtonRangoFechas.UseVisualStyleBackColor = true;
            this.uxRadioButtonRangoFechas.CheckedChanged += new EventHandler(this.uxRadioButtonRangoFechas_CheckedChanged);
            // 
            // label1
            // 
            this.label1.Location = new Point(9, 9);
            this.label1.Name = "label1";
            this.label1.Size = new Size(263, 18);
            this.label1.TabIndex = 2;
            this.label1.Text = "Quiero exportar ...";
            // 
            // uxFechaInicio
            // 
            this.uxFechaInicio.Location = new Point(18, 25);
            this.uxFechaInicio.Name = "uxFechaInicio";
            this.uxFechaInicio.Size = new Size(200, 20);
            this.uxFechaInicio.TabIndex = 3;
            // 
            // uxFechaFin
            // 
            this.uxFechaFin.Location = new Point(18, 64);
            this.uxFechaFin.Name = "uxFechaFin";
            this.uxFechaFin.Size = new Size(200, 20);
            this.uxFechaFin.TabIndex = 4;
            // 
            // uxLabelFechaInicio
            // 
            this.uxLabelFechaInicio.AutoSize = true;
            this.uxLabelFechaInicio.Location = new Point(15, 9);
            this.uxLabelFechaInicio.Name = "uxLabelFechaInicio";
            this.uxLabelFechaInicio.Size = new Size(68, 13);
            this.uxLabelFechaInicio.TabIndex = 5;
            this.uxLabelFechaInicio.Text = "Fecha &Inicio:";
            // 
            // uxLabelFechaFin
            // 
            this.uxLabelFechaFin.AutoSize = true;
            this.uxLabelFechaFin.Location = new Point(15, 48);
            this.uxLabelFechaFin.Name = "uxLabelFechaFin";
            this.uxLabelFechaFin.Size = new Size(57, 13);
            this.uxLabelFechaFin.TabIndex = 6;
            this.uxLabelFechaFin.Text = "Fecha &Fin:";
            // 
            // uxPanelFechas
            // 
            this.uxPanelFechas.Controls.Add(this.uxDataGridViewVentas);
            this.uxPanelFechas.Controls.Add(this.uxFechaFin);
            this.uxPanelFechas.Controls.Add(this.uxLabelFechaFin);
            this.uxPanelFechas.Controls.Add(this.uxFechaInicio);
            this.uxPanelFechas.Controls.Add(this.uxLabelFechaInicio);
            this.uxPanelFechas.Location = new Point(12, 101);
            this.uxPanelFechas.Name = "uxPanelFechas";
            this.uxPanelFechas.Size = new Size(260, 99);
            this.uxPanelFechas.TabIndex = 7;
            // 
            // uxButtonAceptar
            // 
            this.uxButtonAceptar.DialogResult = DialogResult.OK;
            this.uxButtonAceptar.Location = new Point(197, 206);
            this.uxButtonAceptar.Name = "uxButtonAceptar";
            this.uxButtonAceptar.Size = new Size(75, 23);
            this.uxButtonAceptar.TabIndex = 8;
            this.uxButtonAceptar.Text = "Aceptar";
            this.uxButtonAceptar.UseVisualStyleBackColor = true;
            this.uxButtonAceptar.Click += new EventHandler(this.uxButtonAceptar_Click);
            // 
            // uxButtonCancelar
            // 
            this.uxButtonCancelar.DialogResult = DialogResult.Cancel;
            this.uxButtonCancelar.Location = new Point(116, 206);
            this.uxButtonCancelar.Name = "uxButtonCancelar";
            this.uxButtonCancelar.Size = new Size(75, 23);
            this.uxButtonCancelar.TabIndex = 9;
            this.uxButtonCancelar.Text = "&Cancelar";
            this.uxButtonCancelar.UseVisualStyleBackColor = true;
            // 
            // uxDataGridViewVentas
            // 
            this.uxDataGridViewVentas.AllowUserToAddRows = false;
            this.uxDataGridViewVentas.AllowUserToDeleteRows = false;
            this.uxDataGridViewVentas.AllowUserToResizeColumns = false;
            this.uxDataGridViewVentas.AllowUserToResizeRows = false;
            this.uxDataGridViewVentas.CausesValidation = false;
            this.uxDataGridViewVentas.CellBorderStyle = DataGridViewCellBorderStyle.Raised;
            this.uxDataGridViewVentas.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.uxDataGridViewVentas.Columns.AddRange(new DataGridViewColumn[] {
            this.VentaID,
            this.FechaVenta,
            this.AnioVenta,
            this.MesVenta,
            this.Total,
            this.TipoMembresia,
            this.Servicio,
            this.UsuarioVenta,
            this.PrecioVenta,
            this.PrecioLista,
            this.DescuentoPorcentaje,
            this.DescuentoEfectivo,
            this.DescuentoPromocion,
            this.DescuentoEspecial,
            this.UsuarioAutorizo,
            this.Promocion,
            this.Departamento,
            this.Categoria,
            this.Matricula,
            this.Marca,
            this.Modelo,
            this.Anio,
            this.ClienteID,
            this._Nombre,
            this.Apellidos,
            this.SpaPesos,
            this.FechaContrato,
            this.SubtotalSpapesos,
            this.SubtotalEfectivo,
            this.FechaHoraVenta,
            this.StatusVenta,
            this.UsuarioCancelo,
            this.DiaSemanaVenta,
            this.HoraVenta,
            this.Cumpleanios,
            this.Email,
            this.PagoEfectivo,
            this.PagoSpaPesos,
            this.PagoTotal});
            this.uxDataGridViewVentas.Location = new Point(0, 105);
            this.uxDataGridViewVentas.Name = "uxDataGridViewVentas";
            this.uxDataGridViewVentas.RowTemplate.Height = 39;
            this.uxDataGridViewVentas.Size = new Size(70, 23);
            this.uxDataGridViewVentas.TabIndex = 14;
            this.uxDataGridViewVentas.Visible = false;
            // 
            // VentaID
            // 
            this.VentaID.DataPropertyName = "VentaID";
            this.VentaID.HeaderText = "VentaID";
            this.VentaID.Name = "VentaID";
            // 
            // FechaVenta
            // 
            this.FechaVenta.DataPropertyName = "FechaVenta";
            this.FechaVenta.HeaderText = "FechaVenta";
            this.FechaVenta.Name = "FechaVenta";
            // 
            // AnioVenta
            // 
            this.AnioVenta.DataPropertyName = "AnioVenta";
            this.AnioVenta.HeaderText = "AnioVenta";
            this.AnioVenta.Name = "AnioVenta";
            // 
            // MesVenta
            // 
            this.MesVenta.DataPropertyName = "MesVenta";
            this.MesVenta.HeaderText = "MesVenta";
            this.MesVenta.Name = "MesVenta";
            // 
            // Total
            // 
            this.Total.DataPropertyName = "Total";
            this.Total.HeaderText = "Total";
            this.Total.Name = "Total";
            // 
            // TipoMembresia
            // 
            this.TipoMembresia.DataPropertyName = "TipoMembresia";
            this.TipoMembresia.HeaderText = "TipoMembreria";
            this.TipoMembresia.Name = "TipoMembresia";
            // 
            // Servicio
            // 
            this.Servicio.DataPropertyName = "Servicio";
            this.Servicio.HeaderText = "Servicio";
            this.Servicio.Name = "Servicio";
            // 
            // UsuarioVenta
            // 
            this.UsuarioVenta.DataPropertyName = "UsuarioVenta";
            this.UsuarioVenta.HeaderText = "UsuarioVenta";
            this.UsuarioVenta.Name = "UsuarioVenta";
            // 
            // PrecioVenta
            // 
            this.PrecioVenta.DataPropertyName = "PrecioVenta";
            this.PrecioVenta.HeaderText = "PrecioVenta";
            this.PrecioVenta.Name = "PrecioVenta";
            // 
            // PrecioLista
            // 
            this.PrecioLista.DataPropertyName = "PrecioLista";
            this.PrecioLista.HeaderText = "PrecioLista";
            this.PrecioLista.Name = "PrecioLista";
            // 
            // DescuentoPorcentaje
            // 
            this.DescuentoPorcentaje.DataPropertyName = "DescuentoPorcentaje";
            this.DescuentoPorcentaje.HeaderText = "DescuentoPorcentaje";
            this.DescuentoPorcentaje.Name = "DescuentoPorcentaje";
            // 
            // DescuentoEfectivo
            // 
            this.DescuentoEfectivo.DataPropertyName = "DescuentoEfectivo";
            this.DescuentoEfectivo.HeaderText = "DescuentoEfectivo";
            this.DescuentoEfectivo.Name = "DescuentoEfectivo";
            // 
            // DescuentoPromocion
            // 
            this.DescuentoPromocion.DataPropertyName = "DescuentoPromocion";
            this.DescuentoPromocion.HeaderText = "DescuentoPromocion";
            this.DescuentoPromocion.Name = "DescuentoPromocion";
            // 
            // DescuentoEspecial
            // 
            this.DescuentoEspecial.DataPropertyName = "DescuentoEspecial";
            this.DescuentoEspecial.HeaderText = "DescuentoEspecial";
            this.DescuentoEspecial.Name = "DescuentoEspecial";
            // 
            // UsuarioAutorizo
            // 
            this.UsuarioAutorizo.DataPropertyName = "UsuarioAutorizo";
            this.UsuarioAutorizo.HeaderText = "UsuarioAutorizo";
            this.UsuarioAutorizo.Name = "UsuarioAutorizo";
            // 
            // Promocion
            // 
            this.Promocion.DataPropertyName = "Promocion";
            this.Promocion.HeaderText = "Promocion";
            this.Promocion.Name = "Promocion";
            // 
            // Departamento
            // 
            this.Departamento.DataPropertyName = "Departamento";
            this.Departamento.HeaderText = "Departamento";
            this.Departamento.Name = "Departamento";
            // 
            // Categoria
            // 
            this.Categoria.DataPropertyName = "Categoria";
            this.Categoria.HeaderText = "Categoria";
            this.Categoria.Name = "Categoria";
            // 
            // Matricula
            // 
            this.Matricula.DataPropertyName = "Matricula";
            this.Matricula.HeaderText = "Matricula";
            this.Matricula.Name = "Matricula";
            // 
            // Marca
            // 
            this.Marca.DataPropertyName = "Marca";
            this.Marca.HeaderText = "Marca";
            this.Marca.Name = "Marca";
            // 
            // Modelo
            // 
            this.Modelo.DataPropertyName = "Modelo";
            this.Modelo.HeaderText = "Modelo";
            this.Modelo.Name = "Modelo";
            // 
            // Anio
            // 
            this.Anio.DataPropertyName = "Anio";
            this.Anio.HeaderText = "Anio";
            this.Anio.Name = "Anio";
            // 
            // ClienteID
            // 
            this.ClienteID.DataPropertyName = "ClienteID";
            this.ClienteID.HeaderText = "ClienteID";
            this.ClienteID.Name = "ClienteID";
            // 
            // _Nombre
            // 
            this._Nombre.DataPropertyName = "_Nombre";
            this._Nombre.Name = "_Nombre";
            // 
            // Apellidos
            // 
            this.Apellidos.DataPropertyName = "Apellidos";
            this.Apellidos.HeaderText = "Apellidos";
            this.Apellidos.Name = "Apellidos";
            // 
            // SpaPesos
            // 
            this.SpaPesos.DataPropertyName = "SpaPesos";
            this.SpaPesos.HeaderText = "SpaPesos";
            this.SpaPesos.Name = "SpaPesos";
            // 
            // FechaContrato
            // 
            this.FechaContrato.DataPropertyName = "FechaContrato";
            this.FechaContrato.HeaderText = "FechaContrato";
            this.FechaContrato.Name = "FechaContrato";
            // 
            // SubtotalSpapesos
            // 
            this.SubtotalSpapesos.DataPropertyName = "SubtotalSpapesos";
            this.SubtotalSpapesos.HeaderText = "SubtotalSpapesos";
            this.SubtotalSpapesos.Name = "SubtotalSpapesos";
            // 
            // SubtotalEfectivo
            // 
            this.SubtotalEfectivo.DataPropertyName = "SubtotalEfectivo";
            this.SubtotalEfectivo.HeaderText = "SubtotalEfectivo";
            this.SubtotalEfectivo.Name = "SubtotalEfectivo";
            // 
            // FechaHoraVenta
            // 
            this.FechaHoraVenta.DataPropertyName = "FechaHoraVenta";
            this.FechaHoraVenta.HeaderText = "FechaHoraVenta";
            this.FechaHoraVenta.Name = "FechaHoraVenta";
            // 
            // StatusVenta
            // 
            this.StatusVenta.DataPropertyName = "StatusVenta";
            this.StatusVenta.HeaderText = "StatusVenta";
            this.StatusVenta.Name = "StatusVenta";
            // 
            // UsuarioCancelo
            // 
            this.UsuarioCancelo.DataPropertyName = "UsuarioCancelo";
            this.UsuarioCancelo.HeaderText = "UsuarioCancelo";
            this.UsuarioCancelo.Name = "UsuarioCancelo";
            // 
            // DiaSemanaVenta
            // 
            this.DiaSemanaVenta.DataPropertyName = "DiaSemanaVenta";
            this.DiaSemanaVenta.HeaderText = "DiaSemanaVenta";
            this.DiaSemanaVenta.Name = "DiaSemanaVenta";
            // 
            // HoraVenta
            // 
            this.HoraVenta.DataPropertyName = "HoraVenta";
            this.HoraVenta.HeaderText = "HoraVenta";
            this.HoraVenta.Name = "HoraVenta";
            // 
            // Cumpleanios
            // 
            this.Cumpleanios.DataPropertyName = "Cumpleanios";
            this.Cumpleanios.HeaderText = "Cumpleanios";
            this.Cumpleanios.Name = "Cumpleanios";
            // 
            // Email
            // 
            this.Email.DataPropertyName = "Email";
            this.Email.HeaderText = "Email";
            this.Email.Name = "Email";
            // 
            // PagoEfectivo
            // 
            this.PagoEfectivo.DataPropertyName = "PagoEfectivo";
            this.PagoEfectivo.HeaderText = "PagoEfectivo";
            this.PagoEfectivo.Name = "PagoEfectivo";
            // 
            // PagoSpaPesos
            // 
            this.PagoSpaPesos.DataPropertyName = "PagoSpaPesos";
            this.PagoSpaPesos.HeaderText = "PagoSpaPesos";
            this.PagoSpaPesos.Name = "PagoSpaPesos";
            // 
            // PagoTotal
            // 
            this.PagoTotal.DataPropertyName = "PagoTotal";
            this.PagoTotal.HeaderText = "PagoTotal";
            this.PagoTotal.Name = "PagoTotal";
            // 
            // uxFormExportarExcel
            // 
            this.AcceptButton = this.uxButtonAceptar;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.uxButtonCancelar;
            this.ClientSize = new Size(284, 236);
            this.ControlBox = false;
            this.Controls.Add(this.uxButtonCancelar);
            this.Controls.Add(this.uxButtonAceptar);
            this.Controls.Add(this.uxPanelFechas);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.uxRadioButtonRangoFechas);
            this.Controls.Add(this.uxRadioButtonTodos);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "uxFormExportarExcel";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Exportar a Excel";
            this.uxPanelFechas.ResumeLayout(false);
            this.uxPanelFechas.PerformLayout();
            ((ISupportInitialize)(this.uxDataGridViewVentas)).EndInit();
            this.ResumeLayout(false);

        }
    }
}

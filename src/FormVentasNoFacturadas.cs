/*
 * Lists sales with no invoice UUID, each joined to its client, and lets the user tick sales and
 * invoice them. The database query runs on load and after each invoice. Changing the day, ticket
 * or client filter only rewrites RowFilter on the DataView already held by the binding source.
 * _total is a running sum kept up by checkbox clicks and reset to zero on every reload or
 * refilter. One button invoices the ticked sales for one client, after checking that every ticked
 * row has the same IdCliente. The other invoices them as general sales with client 0 and a total
 * summed from the grid.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace CarWash
{
    public class FormVentasNoFacturadas : Form
    {
        /// <summary>
        /// The sum of the Total of the rows ticked by clicks; the per-client invoice sends it as
        /// the invoice amount.
        /// </summary>
        private decimal _total = 0;
        private System.ComponentModel.IContainer components;
        private FlowLayoutPanel flowLayoutPanel1;
        private Label label1;
        private DateTimePicker uxDiaDateTimePicker;
        private Label label2;
        private TextBox uxTicketTextBox;
        private Label label3;
        private TextBox uxMembresiaTextBox;
        private BindingSource uxDatosBindingSource;
        private DataGridView uxVentasDataGridView;
        private FlowLayoutPanel flowLayoutPanel2;
        private Label uxTotalLabel;
        private Button GenerarDiaButton;
        private Button uxGenerarEnviarButton;
        private DataGridViewCheckBoxColumn Column1;
        private DataGridViewTextBoxColumn ID;
        private DataGridViewTextBoxColumn Cliente;
        private DataGridViewTextBoxColumn Servicios;
        private DataGridViewTextBoxColumn Fecha;
        private DataGridViewTextBoxColumn Total; 
        private ComboBox uxTipoPagoComboBox;
        private Label label4;
        private Label label5;
        private TextBox uxReferenciaTextBox;

        public FormVentasNoFacturadas()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Filter handlers pass false, so they only refilter the rows already loaded.
        /// </summary>
        private void uxDiaDateTimePicker_ValueChanged(object sender, EventArgs e)
        {
            CargarVentasNoFacturadas(false);
        }

        private void uxTicketTextBox_TextChanged(object sender, EventArgs e)
        {
            CargarVentasNoFacturadas(false);
        }

        private void uxMembresiaTextBox_TextChanged(object sender, EventArgs e)
        {
            CargarVentasNoFacturadas(false);
        }

        /// <summary>
        /// With false, the DataView must already be in the binding source, because there is no
        /// query to supply one.
        /// </summary>
        private void CargarVentasNoFacturadas(bool cargarDeBD)
        {
            DataView vistaDatos;

            if (cargarDeBD)
            {
                // The aliases ID, Cliente, IDCliente, Membresia, Fecha and Total are the names
                // that the grid columns, the filter expressions and the selection checks look up.
                string consulta = "select V.pkVenta as ID, C.Nombre + ' ' + C.Apellidos as Cliente, C.pkCliente as IDCliente, C.CodigoBarra as Membresia, V.Fecha as Fecha, V.Total as Total ";
                consulta = string.Format("{0}from Venta V inner join Cliente C on V.fkCliente = C.pkCliente where FacturaUUID is null", consulta);

                DNet.Tools.Database baseDatos = new DNet.Tools.Database();
                vistaDatos = baseDatos.GetView(consulta);
            }
            else
            {
                vistaDatos = (DataView)uxDatosBindingSource.DataSource;
            }

            string filtro = "";
            // The text matches a client's full name exactly or the start of a membership code.
            // Quotes are doubled for the expression literal, and in the LIKE part each of [ ] * %
            // is wrapped in brackets so it matches literally; e.g. A*1 gives Membresia like
            // 'A[*]1*'.
            if (!string.IsNullOrEmpty(uxMembresiaTextBox.Text))
            {
                filtro += string.Format("(Cliente = '{0}' or Membresia like '{1}*') ", uxMembresiaTextBox.Text.Replace("'", "''"),
                    System.Text.RegularExpressions.Regex.Replace(uxMembresiaTextBox.Text.Replace("'", "''"), @"[\[\]*%]", "[$0]"));
            }

            int ticket;
            // Text that is not a number adds no condition; "120" adds (ID >= 120), so that sale
            // and all later ones are shown.
            if (int.TryParse(uxTicketTextBox.Text, out ticket))
            {
                filtro = filtro + (!string.IsNullOrEmpty(filtro) ? "and " : "") + string.Format("(ID >= {0}) ", ticket);
            }

            // Compared with default(DateTime). The range is strict on both ends, from midnight of
            // the chosen day to the next midnight in MM/dd/yyyy form, so a sale stamped exactly at
            // midnight falls outside it.
            if (uxDiaDateTimePicker.Value != new DateTime())
            {
                filtro = filtro + (!string.IsNullOrEmpty(filtro) ? "and " : "") + string.Format("(Fecha > #{0}# and Fecha < #{1}#)", uxDiaDateTimePicker.Value.ToString("MM/dd/yyyy"), uxDiaDateTimePicker.Value.AddDays(1).ToString("MM/dd/yyyy"));
            }

            // Filtered after binding: Mono's BindingSource clears the RowFilter of a new DataView.
            uxDatosBindingSource.DataSource = vistaDatos;

            vistaDatos.RowFilter = filtro;

            // The visible rows may have changed, so the running sum starts again from zero.
            _total = 0;
            uxTotalLabel.Text = string.Format("Total de las ventas: {0:c} pesos", _total);
        }

        private void FormVentasNoFacturadas_Load(object sender, EventArgs e)
        {
            CargarVentasNoFacturadas(true);
            // Bound again now that the binding source has its list: under Mono the grid bound to
            // it while it had none keeps its cells empty.
            uxVentasDataGridView.DataSource = null;
            uxVentasDataGridView.DataSource = uxDatosBindingSource;
            // Sized after the data is bound, so the displayed dates determine the width.
            uxVentasDataGridView.AutoResizeColumn(Fecha.Index, DataGridViewAutoSizeColumnMode.DisplayedCellsExceptHeader);
            CargarTiposPagos();

            // A right margin of the form width minus the label width minus 20 pushes the label
            // across the rest of its flow row; e.g. a form 800 wide and a label 150 wide give 630.
            uxTotalLabel.Margin = new Padding(3, 0, Size.Width - uxTotalLabel.Size.Width - 20, 0);
        }

        private void CargarTiposPagos()
        {
            DNet.Tools.Database baseDatos = new DNet.Tools.Database();
            // Leaves out the payment type whose key is set in TipoPagoMonedero. The combo's
            // ValueMember is Nombre, so SelectedValue is the name that invoicing receives.
            DataView tiposPago = baseDatos.GetView("select Nombre from TipoPago where pkTipoPago <> " +  Properties.Settings.Default.TipoPagoMonedero);

            uxTipoPagoComboBox.DataSource = tiposPago;
        }

        /// <summary>
        /// Takes the client of the first ticked row, checks the rest against it, and invoices with
        /// _total. On success it clears the reference and requeries, so invoiced sales drop off the
        /// list. Only ApplicationException and its subclasses are caught and shown.
        /// </summary>
        private void uxGenerarEnviarButton_Click(object sender, EventArgs e)
        {
            int idClienteRelacionado = BuscarIdClienteRelacionado();

            List<int> idVentas;
            // False means a ticked row belongs to another client; true with an empty list means
            // nothing was ticked.
            if (ValidarSeleccionados(idClienteRelacionado, out idVentas))
            {
                if (idVentas.Count > 0)
                {
                    try
                    {
                        Venta.CrearFacturaVentas(idVentas, idClienteRelacionado, uxTipoPagoComboBox.SelectedValue.ToString(), false, _total, uxReferenciaTextBox.Text);

                        uxReferenciaTextBox.Text = "";

                        CargarVentasNoFacturadas(true);
                    }
                    catch (ApplicationException exAp)
                    {
                        DNet.Tools.TraceLog.Write(exAp.Message + " " + exAp.StackTrace);
                        DNet.Tools.Misc.MessageError(exAp.Message);
                    }
                }
                else
                {
                    DNet.Tools.Misc.MessageInfo("No ha seleccionado ninguna venta.");
                }
            }
            else
            {
                DNet.Tools.Misc.MessageInfo("Las ventas no tienen el mismo cliente");
            }
        }

        /// <summary>
        /// Returns false at the first ticked row whose IdCliente differs, leaving idVentas partly
        /// filled; the caller does not use it then.
        /// </summary>
        private bool ValidarSeleccionados(int idClient, out List<int> idVentas)
        {
            bool status;

            idVentas = new List<int>();

            foreach (DataGridViewRow renglon in uxVentasDataGridView.Rows)
            {
                // EditedFormattedValue counts a tick that has not been committed yet; a row whose
                // value does not parse as a bool is skipped.
                if (bool.TryParse(renglon.Cells["Column1"].EditedFormattedValue.ToString(), out status))
                {
                    if (status)
                    {
                        if (Convert.ToInt32(((DataRowView)renglon.DataBoundItem)["IdCliente"]) == idClient)
                        {
                            idVentas.Add(Convert.ToInt32(((DataRowView)renglon.DataBoundItem)["ID"]));
                        }
                        else
                        { 
                            return false;
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Returns 0 when no row is ticked; the list is empty then too, so no invoice is made.
        /// </summary>
        private int BuscarIdClienteRelacionado()
        {
            bool status;

            foreach (DataGridViewRow renglon in uxVentasDataGridView.Rows)
            {
                if (bool.TryParse(renglon.Cells["Column1"].EditedFormattedValue.ToString(), out status))
                {
                    if (status)
                    {
                        return Convert.ToInt32(((DataRowView)renglon.DataBoundItem)["IdCliente"]);
                    }
                }
            }

            return 0;
        }

        /// <summary>
        /// RowIndex is -1 for a header click, which has no data row to add up.
        /// </summary>
        private void uxVentasDataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
                SumaRestaTotal(e.RowIndex, e.ColumnIndex);
        }

        /// <summary>
        /// Runs for a content click in any column; only a checkbox cell parses as a bool, so other
        /// cells return early. A tick adds the row's Total and an untick subtracts it; e.g. ticking
        /// 50 and 30 gives 80, and unticking 30 leaves 50.
        /// </summary>
        private void SumaRestaTotal(int row, int column)
        {
            bool status;
            decimal miTotal = 0;
            
            if (!bool.TryParse(uxVentasDataGridView.Rows[row].Cells[column].EditedFormattedValue.ToString(), out status))
            {
                return;
            }

            // Parses the raw bound Value, not the currency text shown in the cell.
            if (!decimal.TryParse(uxVentasDataGridView.Rows[row].Cells["Total"].Value.ToString(), out miTotal))
            {
                return;
            }

            if (status)
            {
                _total += miTotal;
            }
            else
            {
                _total -= miTotal;
            }

            uxTotalLabel.Text = string.Format("Total de las ventas: {0:c} pesos", this._total);
        }

        private void GenerarDiaButton_Click(object sender, EventArgs e)
        {
            FacturarVentasGenerales();
        }

        /// <summary>
        /// Sends client 0 and true for the general-sale flag, with a total summed from the grid
        /// rather than _total.
        /// </summary>
        private void FacturarVentasGenerales()
        {
            /* 1 Recorrer para generar lista de reglones seleccionados
             * 2 Iterar lista para generar total 
             * 3 Generar factura con cliente = 0
             */

            decimal total = 0m;

            List<int> idVentas = CrearListaVentasGenerales(ref total);

            if (idVentas.Count > 0)
            {
                try
                {
                    Venta.CrearFacturaVentas(idVentas, 0, uxTipoPagoComboBox.SelectedValue.ToString(), true, total, uxReferenciaTextBox.Text);

                    uxReferenciaTextBox.Text = "";

                    CargarVentasNoFacturadas(true);
                }
                catch (ApplicationException exAp)
                {
                    DNet.Tools.TraceLog.Write(exAp.Message + " " + exAp.StackTrace);
                    DNet.Tools.Misc.MessageError(exAp.Message);
                }
            }
            else
            {
                DNet.Tools.Misc.MessageInfo("Todas las ventas generales seleccionadas han sido facturadas");
            }
        }

        private List<int> CrearListaVentasGenerales(ref decimal total)
        {
            List<int> idVentas = new List<int>();

            int idVenta;
            bool status;

            foreach (DataGridViewRow renglon in uxVentasDataGridView.Rows)
            {
                if (bool.TryParse(renglon.Cells["Column1"].EditedFormattedValue.ToString(), out status))
                {
                    if (status)
                    {
                        // The ID is read from the cell's formatted text; a row whose ID does not
                        // parse is not listed.
                        if (int.TryParse(renglon.Cells["ID"].EditedFormattedValue.ToString(), out idVenta))
                        {
                            idVentas.Add(idVenta);
                        }

                        // CleanMoney turns the currency-formatted text back into a number; the
                        // row's Total is added even when its ID did not parse.
                        total += DNet.Tools.Database.CleanMoney(renglon.Cells["Total"].EditedFormattedValue.ToString());
                    }
                }
            }

            return idVentas;
        }

        private void flowLayoutPanel2_Paint(object sender, PaintEventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// AutoGenerateColumns is false, so only the six columns added here appear. The checkbox
        /// column and Servicios have no DataPropertyName, so they are not filled from the query.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormVentasNoFacturadas));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.uxDiaDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.uxTicketTextBox = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.uxMembresiaTextBox = new System.Windows.Forms.TextBox();
            this.uxDatosBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.uxVentasDataGridView = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cliente = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Servicios = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Fecha = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Total = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.label4 = new System.Windows.Forms.Label();
            this.uxTipoPagoComboBox = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.uxReferenciaTextBox = new System.Windows.Forms.TextBox();
            this.GenerarDiaButton = new System.Windows.Forms.Button();
            this.uxGenerarEnviarButton = new System.Windows.Forms.Button();
            this.uxTotalLabel = new System.Windows.Forms.Label();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxDatosBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxVentasDataGridView)).BeginInit();
            this.flowLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.label1);
            this.flowLayoutPanel1.Controls.Add(this.uxDiaDateTimePicker);
            this.flowLayoutPanel1.Controls.Add(this.label2);
            this.flowLayoutPanel1.Controls.Add(this.uxTicketTextBox);
            this.flowLayoutPanel1.Controls.Add(this.label3);
            this.flowLayoutPanel1.Controls.Add(this.uxMembresiaTextBox);
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // uxDiaDateTimePicker
            // 
            resources.ApplyResources(this.uxDiaDateTimePicker, "uxDiaDateTimePicker");
            this.uxDiaDateTimePicker.Name = "uxDiaDateTimePicker";
            this.uxDiaDateTimePicker.ValueChanged += new System.EventHandler(this.uxDiaDateTimePicker_ValueChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // uxTicketTextBox
            // 
            resources.ApplyResources(this.uxTicketTextBox, "uxTicketTextBox");
            this.uxTicketTextBox.Name = "uxTicketTextBox";
            this.uxTicketTextBox.TextChanged += new System.EventHandler(this.uxTicketTextBox_TextChanged);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // uxMembresiaTextBox
            // 
            resources.ApplyResources(this.uxMembresiaTextBox, "uxMembresiaTextBox");
            this.uxMembresiaTextBox.Name = "uxMembresiaTextBox";
            this.uxMembresiaTextBox.TextChanged += new System.EventHandler(this.uxMembresiaTextBox_TextChanged);
            // 
            // uxDatosBindingSource
            // 
            this.uxDatosBindingSource.AllowNew = false;
            // 
            // uxVentasDataGridView
            // 
            this.uxVentasDataGridView.AllowUserToAddRows = false;
            this.uxVentasDataGridView.AllowUserToDeleteRows = false;
            this.uxVentasDataGridView.AutoGenerateColumns = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.uxVentasDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.uxVentasDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.ID,
            this.Cliente,
            this.Servicios,
            this.Fecha,
            this.Total});
            this.uxVentasDataGridView.DataSource = this.uxDatosBindingSource;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.uxVentasDataGridView.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.uxVentasDataGridView, "uxVentasDataGridView");
            this.uxVentasDataGridView.Name = "uxVentasDataGridView";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.uxVentasDataGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.uxVentasDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.uxVentasDataGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.uxVentasDataGridView_CellContentClick);
            // 
            // Column1
            // 
            this.Column1.FalseValue = "\"False\"";
            resources.ApplyResources(this.Column1, "Column1");
            this.Column1.Name = "Column1";
            this.Column1.TrueValue = "\"True\"";
            // 
            // ID
            // 
            this.ID.DataPropertyName = "ID";
            resources.ApplyResources(this.ID, "ID");
            this.ID.Name = "ID";
            this.ID.ReadOnly = true;
            // 
            // Cliente
            // 
            this.Cliente.DataPropertyName = "Cliente";
            resources.ApplyResources(this.Cliente, "Cliente");
            this.Cliente.Name = "Cliente";
            this.Cliente.ReadOnly = true;
            // 
            // Servicios
            // 
            this.Servicios.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.Servicios, "Servicios");
            this.Servicios.Name = "Servicios";
            this.Servicios.ReadOnly = true;
            // 
            // Fecha
            // 
            this.Fecha.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCellsExceptHeader;
            this.Fecha.DataPropertyName = "Fecha";
            resources.ApplyResources(this.Fecha, "Fecha");
            this.Fecha.Name = "Fecha";
            this.Fecha.ReadOnly = true;
            // 
            // Total
            // 
            this.Total.DataPropertyName = "Total";
            dataGridViewCellStyle4.Format = "C";
            dataGridViewCellStyle4.NullValue = "0";
            this.Total.DefaultCellStyle = dataGridViewCellStyle4;
            resources.ApplyResources(this.Total, "Total");
            this.Total.Name = "Total";
            this.Total.ReadOnly = true;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.label4);
            this.flowLayoutPanel2.Controls.Add(this.uxTipoPagoComboBox);
            this.flowLayoutPanel2.Controls.Add(this.label5);
            this.flowLayoutPanel2.Controls.Add(this.uxReferenciaTextBox);
            this.flowLayoutPanel2.Controls.Add(this.GenerarDiaButton);
            this.flowLayoutPanel2.Controls.Add(this.uxGenerarEnviarButton);
            this.flowLayoutPanel2.Controls.Add(this.uxTotalLabel);
            resources.ApplyResources(this.flowLayoutPanel2, "flowLayoutPanel2");
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // uxTipoPagoComboBox
            // 
            this.uxTipoPagoComboBox.DisplayMember = "Nombre";
            this.uxTipoPagoComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uxTipoPagoComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.uxTipoPagoComboBox, "uxTipoPagoComboBox");
            this.uxTipoPagoComboBox.Name = "uxTipoPagoComboBox";
            this.uxTipoPagoComboBox.ValueMember = "Nombre";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // uxReferenciaTextBox
            // 
            resources.ApplyResources(this.uxReferenciaTextBox, "uxReferenciaTextBox");
            this.uxReferenciaTextBox.Name = "uxReferenciaTextBox";
            // 
            // GenerarDiaButton
            // 
            resources.ApplyResources(this.GenerarDiaButton, "GenerarDiaButton");
            this.GenerarDiaButton.Name = "GenerarDiaButton";
            this.GenerarDiaButton.UseVisualStyleBackColor = true;
            this.GenerarDiaButton.Click += new System.EventHandler(this.GenerarDiaButton_Click);
            // 
            // uxGenerarEnviarButton
            // 
            resources.ApplyResources(this.uxGenerarEnviarButton, "uxGenerarEnviarButton");
            this.uxGenerarEnviarButton.Name = "uxGenerarEnviarButton";
            this.uxGenerarEnviarButton.UseVisualStyleBackColor = true;
            this.uxGenerarEnviarButton.Click += new System.EventHandler(this.uxGenerarEnviarButton_Click);
            // 
            // uxTotalLabel
            // 
            resources.ApplyResources(this.uxTotalLabel, "uxTotalLabel");
            this.uxTotalLabel.Name = "uxTotalLabel";
            // 
            // FormVentasNoFacturadas
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.uxVentasDataGridView);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.flowLayoutPanel2);
            this.Name = "FormVentasNoFacturadas";
            this.Load += new System.EventHandler(this.FormVentasNoFacturadas_Load);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxDatosBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxVentasDataGridView)).EndInit();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}

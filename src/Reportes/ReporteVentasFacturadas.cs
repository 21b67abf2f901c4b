/*
 * Invoiced sales report: the sales between two dates that carry an invoice UUID, with the
 * customer, the receiver RFC of the invoice and the amount, and their total.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using DNet.Tools;

namespace CarWash.Reportes
{
    public partial class ReporteVentasFacturadas : Form
    {
        public ReporteVentasFacturadas()
        {
            InitializeComponent();
            uxFechaInicio.Value = DateTime.Today;
            uxFechaFinal.Value = DateTime.Today;
        }

        private void ReporteVentasFacturadas_Load(object sender, EventArgs e)
        {
            ActualizarReporte();
        }

        private void ActualizarReporte()
        {
            Hashtable param = new Hashtable();
            param.Add("desde", uxFechaInicio.Value.Date);
            param.Add("hasta", uxFechaFinal.Value.Date.AddDays(1));
            DataView ventas = new Database().GetView(@"select V.pkVenta Folio, V.Fecha, isnull(C.Nombre,'') + ' ' + isnull(C.Apellidos,'') Cliente, F.RFC, V.FacturaUUID UUID, V.Total
                from Venta V inner join Cliente C on V.fkCliente = C.pkCliente left join Factura F on F.UUID = V.FacturaUUID
                where V.FacturaUUID is not null and V.Fecha >= @desde and V.Fecha < @hasta order by V.Fecha", param);
            uxVentas.DataSource = ventas;
            foreach (DataGridViewColumn columna in uxVentas.Columns)
                if (columna.ValueType == typeof(decimal)) columna.DefaultCellStyle.Format = "C2";
            // Sized to the formatted cells: under Mono AutoSizeColumnsMode leaves columns bound later at their header's width.
            uxVentas.AutoResizeColumns();
            uxLabelTotal.Text = string.Format("Ventas facturadas: {0}    Total: {1:C2}", ventas.Count,
                Database.NotNullDec(ventas.Table.Compute("Sum(Total)", "")));
        }

        private void uxFecha_ValueChanged(object sender, EventArgs e)
        {
            if (IsHandleCreated)
                ActualizarReporte();
        }
    }
}

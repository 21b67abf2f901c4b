/*
 * Sales report: every sale between two dates with its customer, plate, cashier, status and
 * amounts, and the total of the sales that were not cancelled.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using DNet.Tools;

namespace CarWash.Reportes
{
    public partial class FormVenta : Form
    {
        public FormVenta()
        {
            InitializeComponent();
            uxFechaInicio.Value = DateTime.Today;
            uxFechaFinal.Value = DateTime.Today;
        }

        private void FormVenta_Load(object sender, EventArgs e)
        {
            ActualizarReporte();
        }

        private void ActualizarReporte()
        {
            Hashtable param = new Hashtable();
            param.Add("desde", uxFechaInicio.Value.Date);
            param.Add("hasta", uxFechaFinal.Value.Date.AddDays(1));
            DataView ventas = new Database().GetView(@"select V.pkVenta Folio, V.Fecha, isnull(C.Nombre,'') + ' ' + isnull(C.Apellidos,'') Cliente, A.Matricula, U.Usuario,
                case V.fkStatus when 1 then 'Cobrada' when 2 then 'Cancelada' when 3 then 'Facturada' else 'Sin cobrar' end Estado, V.SubtotalEfectivo Efectivo, V.Total
                from Venta V inner join Cliente C on V.fkCliente = C.pkCliente inner join Auto A on V.fkAuto = A.pkAuto left join Usuario U on V.fkUsuario = U.pkUsuario
                where V.Fecha >= @desde and V.Fecha < @hasta order by V.Fecha", param);
            uxVentas.DataSource = ventas;
            foreach (DataGridViewColumn columna in uxVentas.Columns)
                if (columna.ValueType == typeof(decimal)) columna.DefaultCellStyle.Format = "C2";
            // Sized to the formatted cells: under Mono AutoSizeColumnsMode leaves columns bound later at their header's width.
            uxVentas.AutoResizeColumns();
            uxLabelTotal.Text = string.Format("Ventas: {0}    Total vendido: {1:C2}", ventas.Count,
                Database.NotNullDec(ventas.Table.Compute("Sum(Total)", "Estado <> 'Cancelada'")));
        }

        private void uxFecha_ValueChanged(object sender, EventArgs e)
        {
            if (IsHandleCreated)
                ActualizarReporte();
        }
    }
}

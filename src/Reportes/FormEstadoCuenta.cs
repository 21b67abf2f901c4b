/*
 * Statement of account of one customer: the wallet balance, the wallet movements (top-ups from
 * ClienteAbono and the sale movements from SpaPesosMovimiento) and the customer's sales.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using DNet.Tools;

namespace CarWash.Reportes
{
    public partial class FormEstadoCuenta : Form
    {
        private int _pkCliente;

        public FormEstadoCuenta(int pkCliente)
        {
            InitializeComponent();
            _pkCliente = pkCliente;
        }

        private void FormEstadoCuenta_Load(object sender, EventArgs e)
        {
            Database database = new Database();
            Hashtable param = new Hashtable();
            param.Add("pkCliente", _pkCliente);

            DataRowView cliente = database.GetRowView("select isnull(Nombre,'') + ' ' + isnull(Apellidos,'') Nombre, SpaPesos from Cliente where pkCliente = @pkCliente", param);
            if (cliente != null)
                uxLabelCliente.Text = string.Format("Cliente: {0}    Saldo del monedero: {1:C2}", cliente["Nombre"], Database.NotNullDec(cliente["SpaPesos"]));

            uxMovimientos.DataSource = database.GetView(@"select FechaMovimiento Fecha, 'Abono' Movimiento, null Folio, AbonoSpaPesos Importe, SaldoSpaPesos Saldo from ClienteAbono where fkCliente = @pkCliente
                union all
                select V.Fecha, case M.TipoMovimiento when 'I' then 'Ingreso' else 'Egreso' end, M.fkVenta, M.Efectivo, null from SpaPesosMovimiento M inner join Venta V on M.fkVenta = V.pkVenta where M.fkCliente = @pkCliente
                order by Fecha", param);
            uxVentas.DataSource = database.GetView(@"select V.pkVenta Folio, V.Fecha, A.Matricula,
                case V.fkStatus when 1 then 'Cobrada' when 2 then 'Cancelada' when 3 then 'Facturada' else 'Sin cobrar' end Estado, V.SubtotalEfectivo Efectivo, V.Total
                from Venta V inner join Auto A on V.fkAuto = A.pkAuto where V.fkCliente = @pkCliente order by V.Fecha", param);
        }

        /// <summary>
        /// Formats and sizes each grid's columns whenever it binds: under Mono the sales grid binds
        /// again when its tab is first shown, and AutoSizeColumnsMode leaves columns bound after it
        /// is set at their header's width.
        /// </summary>
        private void uxGrid_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            DataGridView grid = (DataGridView)sender;
            foreach (DataGridViewColumn columna in grid.Columns)
                if (columna.ValueType == typeof(decimal)) columna.DefaultCellStyle.Format = "C2";
            grid.AutoResizeColumns();
        }
    }
}

/*
 * Statement of account of one agreement: the agreement's wallet balance and its movements, the
 * top-ups from ConvenioAbono and the sale movements from SpaPesosMovimientoConvenio with the
 * customer of each sale.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using DNet.Tools;

namespace CarWash
{
    public partial class FormDetalleConvenio : Form
    {
        private int _pkConvenio;
        private string _nombre;

        public FormDetalleConvenio(int pkConvenio, string nombre)
        {
            InitializeComponent();
            _pkConvenio = pkConvenio;
            _nombre = nombre;
        }

        private void FormDetalleConvenio_Load(object sender, EventArgs e)
        {
            Database database = new Database();
            Hashtable param = new Hashtable();
            param.Add("pkConvenio", _pkConvenio);

            uxLabelConvenio.Text = string.Format("Convenio: {0}    Saldo: {1:C2}", _nombre,
                Database.NotNullDec(database.GetOne("select SpaPesos from Convenio where pkConvenio = @pkConvenio", param)));

            uxMovimientos.DataSource = database.GetView(@"select FechaMovimiento Fecha, 'Abono' Movimiento, null Folio, null Cliente, AbonoSpaPesos Importe, SaldoSpaPesos Saldo from ConvenioAbono where fkConvenio = @pkConvenio
                union all
                select V.Fecha, case M.TipoMovimiento when 'I' then 'Ingreso' else 'Egreso' end, M.fkVenta, isnull(C.Nombre,'') + ' ' + isnull(C.Apellidos,''), M.Efectivo, null
                from SpaPesosMovimientoConvenio M inner join Venta V on M.fkVenta = V.pkVenta inner join Cliente C on V.fkCliente = C.pkCliente where M.fkConvenio = @pkConvenio
                order by Fecha", param);
            foreach (DataGridViewColumn columna in uxMovimientos.Columns)
                if (columna.ValueType == typeof(decimal)) columna.DefaultCellStyle.Format = "C2";
            // Sized to the formatted cells: under Mono AutoSizeColumnsMode leaves columns bound later at their header's width.
            uxMovimientos.AutoResizeColumns();
        }
    }
}

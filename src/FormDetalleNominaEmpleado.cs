/*
 * Payroll detail of one employee for a period: each service line of the charged or invoiced
 * sales the employee worked on, with the commission it earns (Empleado.Comision percent of the
 * sale price), and the period's daily salary, commission and total pay.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using DNet.Tools;

namespace CarWash
{
    public partial class FormDetalleNominaEmpleado : Form
    {
        /// <summary>
        /// The default period is seven days ending today, both days included; if today is the 10th,
        /// the period is the 4th to the 10th, and the salary later counts 7 days.
        /// </summary>
        public FormDetalleNominaEmpleado()
        {
            InitializeComponent();
            // If these assignments raise uxFecha_ValueChanged, it does nothing yet because the
            // form has no handle, so the first report is built only once, in Load.
            uxFechaInicio.Value = DateTime.Today.AddDays(-6);
            uxFechaFinal.Value = DateTime.Today;
        }

        private void FormDetalleNominaEmpleado_Load(object sender, EventArgs e)
        {
            uxEmpleado.DisplayMember = "Nombre";
            uxEmpleado.ValueMember = "pkEmpleado";
            // The list is bound before ActualizarReporte runs, so SelectedValue already holds the
            // first employee in name order when the first report is built.
            uxEmpleado.DataSource = new Database().GetView("select pkEmpleado, isnull(Nombre,'') + ' ' + isnull(Apellidos,'') Nombre from Empleado order by Nombre");
            ActualizarReporte();
        }

        /// <summary>
        /// Rebuilds the grid and the totals from the database for the selected employee and dates.
        /// It is called on load, on a date change and on an employee change.
        /// </summary>
        private void ActualizarReporte()
        {
            Database database = new Database();
            Hashtable param = new Hashtable();
            param.Add("empleado", Database.NotNullInt(uxEmpleado.SelectedValue));
            param.Add("desde", uxFechaInicio.Value.Date);
            // One day is added and the query uses "<", so the whole final day counts: an end date
            // of the 10th keeps sales before the 11th at 00:00.
            param.Add("hasta", uxFechaFinal.Value.Date.AddDays(1));
            // Commission is worked out per line in SQL; a 150.00 line at 10 percent gives 150 * 10
            // / 100 = 15.00, and a null Comision gives 0.
            DataView detalle = database.GetView(@"select V.pkVenta Folio, V.Fecha, D.Nombre Departamento, S.Nombre Servicio, VD.PrecioVenta, VD.PrecioVenta * isnull(E.Comision,0) / 100 Comision
                from VentaDetalle VD inner join Venta V on VD.fkVenta = V.pkVenta inner join Servicio S on VD.fkServicio = S.pkServicio
                inner join Departamento D on VD.fkDepartamento = D.pkDepartamento inner join Empleado E on VD.fkEmpleado = E.pkEmpleado
                where VD.fkEmpleado = @empleado and V.fkStatus in (1,3) and V.Fecha >= @desde and V.Fecha < @hasta order by V.Fecha", param);
            uxDetalle.DataSource = detalle;
            foreach (DataGridViewColumn columna in uxDetalle.Columns)
                if (columna.ValueType == typeof(decimal)) columna.DefaultCellStyle.Format = "C2";
            // Sized to the formatted cells: under Mono AutoSizeColumnsMode leaves columns bound later at their header's width.
            uxDetalle.AutoResizeColumns();

            // The sum is taken over the table, which has the same rows as the view because the
            // view has no filter.
            decimal comision = Database.NotNullDec(detalle.Table.Compute("Sum(Comision)", ""));
            // The end date minus the start date, plus one, gives the days paid; Math.Max turns a
            // reversed range into 0 days. For the 4th to the 10th at 200.00 a day, 6 + 1 = 7 days
            // gives 1,400.00; for the 10th to the 8th, -2 + 1 = -1 becomes 0.
            decimal salario = Database.NotNullDec(database.GetOne("select SalarioDiario from Empleado where pkEmpleado = @empleado", param))
                * Math.Max(0, (uxFechaFinal.Value.Date - uxFechaInicio.Value.Date).Days + 1);
            // Servicios counts the service lines shown, not distinct sales.
            uxLabelTotal.Text = string.Format("Servicios: {0}    Salario: {1:C2}    Comisión: {2:C2}    Total: {3:C2}", detalle.Count, salario, comision, salario + comision);
        }

        private void uxFecha_ValueChanged(object sender, EventArgs e)
        {
            if (IsHandleCreated)
                ActualizarReporte();
        }

        /// <summary>
        /// SelectionChangeCommitted is raised by a user choice and not by binding the DataSource,
        /// so loading the list does not trigger an extra refresh.
        /// </summary>
        private void uxEmpleado_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ActualizarReporte();
        }
    }
}

/*
 * Typed DataSet of the payroll of a period: per active employee, the daily salary for every day
 * of the period plus the commission on the charged or invoiced services the employee did.
 */
using System;
using System.Data;

namespace CarWash.Reportes
{
    /// <summary>
    /// Holds a single table, NominaEmpleados, which NominaEmpleadosTableAdapter.Fill loads for a
    /// start and an end date.
    /// </summary>
    public class NominaEmpleadosDataSet : DataSet
    {
        public NominaEmpleadosDataSet()
        {
            DataSetName = "NominaEmpleadosDataSet";
            Tables.Add(new NominaEmpleadosDataTable());
        }

        public NominaEmpleadosDataTable NominaEmpleados
        {
            // The key must equal the name given to the table's base constructor. With any other
            // key the collection finds no table and the property returns null.
            get { return (NominaEmpleadosDataTable)Tables["NominaEmpleados"]; }
        }

        public class NominaEmpleadosDataTable : TablaTipada
        {
            public NominaEmpleadosDataTable() : base("NominaEmpleados")
            {
                // These column names are the same as the aliases in the adapter's select. Comision
                // is a whole percentage, which the query divides by 100.
                Columnas(typeof(int), "pkEmpleado", "Dias", "Comision", "Servicios");
                Columnas(typeof(string), "Empleado");
                Columnas(typeof(decimal), "SalarioDiario", "Salario", "VentaServicios", "ImporteComision", "Total");
            }
        }
    }
}

namespace CarWash.Reportes.NominaEmpleadosDataSetTableAdapters
{
    public class NominaEmpleadosTableAdapter : AdaptadorTabla
    {
        /// <summary>
        /// Computes one row per active employee. Dias is datediff + 1, so the 1st to the 15th gives
        /// 15, and Salario is SalarioDiario × Dias. ImporteComision is round(VentaServicios ×
        /// Comision / 100, 2), so 1200 at 10 gives 120.00, and Total adds it to Salario. Only lines
        /// of sales with fkStatus 1 or 3 are counted, up to the end of the fin day. The left join
        /// keeps employees with no services, at 0.
        /// </summary>
        public NominaEmpleadosTableAdapter() : base(
            "select e.pkEmpleado, isnull(e.Nombre, '') + ' ' + isnull(e.Apellidos, '') Empleado, " +
            "isnull(e.SalarioDiario, 0) SalarioDiario, datediff(day, @inicio, @fin) + 1 Dias, " +
            "isnull(e.SalarioDiario, 0) * (datediff(day, @inicio, @fin) + 1) Salario, " +
            "isnull(e.Comision, 0) Comision, isnull(s.Servicios, 0) Servicios, isnull(s.Venta, 0) VentaServicios, " +
            "round(isnull(s.Venta, 0) * isnull(e.Comision, 0) / 100, 2) ImporteComision, " +
            "isnull(e.SalarioDiario, 0) * (datediff(day, @inicio, @fin) + 1) + round(isnull(s.Venta, 0) * isnull(e.Comision, 0) / 100, 2) Total " +
            "from Empleado e " +
            "left join (select vd.fkEmpleado, count(*) Servicios, sum(vd.PrecioVenta) Venta from VentaDetalle vd " +
            "inner join Venta v on v.pkVenta = vd.fkVenta " +
            "where v.fkStatus in (1, 3) and v.Fecha >= @inicio and v.Fecha < dateadd(day, 1, @fin) " +
            "group by vd.fkEmpleado) s on s.fkEmpleado = e.pkEmpleado " +
            "where e.Activo = 1 " +
            "order by e.Nombre, e.Apellidos")
        {
        }

        public int Fill(NominaEmpleadosDataSet.NominaEmpleadosDataTable dataTable, DateTime inicio, DateTime fin)
        {
            // After the table, the arguments come in pairs: the parameter name, then its value.
            return Llenar(dataTable, "@inicio", inicio, "@fin", fin);
        }
    }
}

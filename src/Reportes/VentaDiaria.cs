/*
 * Typed DataSet of one day's sales: VentaDiaria (one row per payment, for the daily sales report,
 * filtered by status and payment type, 0 meaning all) and VentaDiariaSinPagos (one row per sale,
 * for the day's sales screen, filtered by status, -1 meaning all).
 */
using System;
using System.Data;

namespace CarWash.Reportes
{
    /// <summary>
    /// Holds two independent tables, each loaded by its own adapter.
    /// </summary>
    public class VentaDiaria : DataSet
    {
        public VentaDiaria()
        {
            DataSetName = "VentaDiaria";
            Tables.Add(new VentaDiariaDataTable());
            Tables.Add(new VentaDiariaSinPagosDataTable());
        }

        /// <summary>
        /// Named with a leading underscore because C# does not let a member share the name of its
        /// enclosing type, VentaDiaria. The table itself is still called "VentaDiaria".
        /// </summary>
        public VentaDiariaDataTable _VentaDiaria
        {
            get { return (VentaDiariaDataTable)Tables["VentaDiaria"]; }
        }

        public VentaDiariaSinPagosDataTable VentaDiariaSinPagos
        {
            get { return (VentaDiariaSinPagosDataTable)Tables["VentaDiariaSinPagos"]; }
        }

        public class VentaDiariaDataTable : TablaTipada
        {
            public VentaDiariaDataTable() : base("VentaDiaria")
            {
                // These column names are the same as the aliases in VentaDiariaTableAdapter's
                // select, so keep both in step when editing either one.
                Columnas(typeof(int), "pkVenta");
                Columnas(typeof(DateTime), "Fecha");
                Columnas(typeof(string), "Cliente", "Matricula", "Categoria", "Usuario", "Status", "TipoPago");
                Columnas(typeof(decimal), "Pago", "Total");
            }
        }

        public class VentaDiariaSinPagosDataTable : TablaTipada
        {
            /// <summary>
            /// The lowercase "total" matches the query's alias "v.Total total".
            /// </summary>
            public VentaDiariaSinPagosDataTable() : base("VentaDiariaSinPagos")
            {
                Columnas(typeof(int), "pkVenta", "fkStatus");
                Columnas(typeof(DateTime), "Fecha");
                Columnas(typeof(string), "Cliente", "Status", "Categoria", "Matricula", "Usuario", "UsuarioCancelo", "Empleado");
                Columnas(typeof(decimal), "SubTotalEfectivo", "SubTotalSpaPesos", "total");
            }
        }
    }
}

namespace CarWash.Reportes.VentaDiariaTableAdapters
{
    public class VentaDiariaTableAdapter : AdaptadorTabla
    {
        /// <summary>
        /// A sale gets one row per VentaPago. Paid with two payment types, it gives two rows, each
        /// with the whole Total but its own Pago. A sale with no payment gives one row with null
        /// TipoPago and Pago, but a non-zero tipoPago drops it. Because 0 here means every status,
        /// fkStatus 0 ('Sin cobrar') cannot be chosen on its own. A status outside 0 to 3 leaves
        /// Status null.
        /// </summary>
        public VentaDiariaTableAdapter() : base(
            "select v.pkVenta, v.Fecha, isnull(c.Nombre, '') + ' ' + isnull(c.Apellidos, '') Cliente, a.Matricula, cat.Nombre Categoria, " +
            "u.Usuario, case v.fkStatus when 0 then 'Sin cobrar' when 1 then 'Cobrada' when 2 then 'Cancelada' when 3 then 'Facturada' end Status, " +
            "tp.Nombre TipoPago, vp.Pago, v.Total " +
            "from Venta v " +
            "inner join Cliente c on c.pkCliente = v.fkCliente " +
            "inner join Auto a on a.pkAuto = v.fkAuto " +
            "left join Categoria cat on cat.pkCategoria = v.fkCategoria " +
            "left join Usuario u on u.pkUsuario = v.fkUsuario " +
            "left join VentaPago vp on vp.fkVenta = v.pkVenta " +
            "left join TipoPago tp on tp.pkTipoPago = vp.fkTipoPago " +
            "where v.Fecha >= @fecha and v.Fecha < dateadd(day, 1, @fecha) " +
            "and (@status = 0 or v.fkStatus = @status) and (@tipoPago = 0 or vp.fkTipoPago = @tipoPago) " +
            "order by v.pkVenta")
        {
        }

        /// <summary>
        /// The window runs from fecha to fecha plus one day, so fecha at midnight covers exactly
        /// that day. A time part on fecha shifts the whole window by that much.
        /// </summary>
        public int Fill(VentaDiaria.VentaDiariaDataTable dataTable, DateTime fecha, int status, int tipoPago)
        {
            return Llenar(dataTable, "@fecha", fecha, "@status", status, "@tipoPago", tipoPago);
        }
    }

    public class VentaDiariaSinPagosTableAdapter : AdaptadorTabla
    {
        /// <summary>
        /// Gives one row per sale with no payment join. Empleado is the max of the names on the
        /// sale's lines: with two employees it shows the one that sorts last, and with no lines it
        /// is null. UsuarioCancelo stays null unless fkUsuarioCancelo is set. Using -1 to mean
        /// every status lets 0 select only the unpaid sales.
        /// </summary>
        public VentaDiariaSinPagosTableAdapter() : base(
            "select v.pkVenta, isnull(c.Nombre, '') + ' ' + isnull(c.Apellidos, '') Cliente, " +
            "case v.fkStatus when 0 then 'Sin cobrar' when 1 then 'Cobrada' when 2 then 'Cancelada' when 3 then 'Facturada' end Status, " +
            "cat.Nombre Categoria, a.Matricula, u.Usuario, v.Fecha, v.SubtotalEfectivo SubTotalEfectivo, v.SubtotalSpapesos SubTotalSpaPesos, " +
            "v.Total total, v.fkStatus, uc.Usuario UsuarioCancelo, " +
            "(select max(isnull(e.Nombre, '') + ' ' + isnull(e.Apellidos, '')) from VentaDetalle vd " +
            "inner join Empleado e on e.pkEmpleado = vd.fkEmpleado where vd.fkVenta = v.pkVenta) Empleado " +
            "from Venta v " +
            "inner join Cliente c on c.pkCliente = v.fkCliente " +
            "inner join Auto a on a.pkAuto = v.fkAuto " +
            "left join Categoria cat on cat.pkCategoria = v.fkCategoria " +
            "left join Usuario u on u.pkUsuario = v.fkUsuario " +
            "left join Usuario uc on uc.pkUsuario = v.fkUsuarioCancelo " +
            "where v.Fecha >= @fecha and v.Fecha < dateadd(day, 1, @fecha) and (@status = -1 or v.fkStatus = @status) " +
            "order by v.pkVenta")
        {
        }

        public int Fill(VentaDiaria.VentaDiariaSinPagosDataTable dataTable, DateTime fecha, int status)
        {
            // Same name/value pairing as the other adapters; the day window works as in
            // VentaDiariaTableAdapter.Fill.
            return Llenar(dataTable, "@fecha", fecha, "@status", status);
        }
    }
}

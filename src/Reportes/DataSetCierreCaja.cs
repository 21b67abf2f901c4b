/*
 * Typed DataSet of the cash closing report, all since the register was opened: cancelled sales
 * (any user), and the charged or invoiced sales of one user per department and per payment type.
 */
using System;
using System.Data;

namespace CarWash.Reportes
{
    /// <summary>
    /// Each table is created with the name its property looks it up by. If a table's name changed,
    /// the matching property would no longer find it.
    /// </summary>
    public class DataSetCierreCaja : DataSet
    {
        public DataSetCierreCaja()
        {
            DataSetName = "DataSetCierreCaja";
            Tables.Add(new VentasCanceladasCierreDataTable());
            Tables.Add(new DepartamentoCierreDataTable());
            Tables.Add(new TipoPagoCierreDataTable());
        }

        /// <summary>
        /// This property and the two below look their table up by name and cast it to its typed
        /// class.
        /// </summary>
        public VentasCanceladasCierreDataTable VentasCanceladasCierre
        {
            get { return (VentasCanceladasCierreDataTable)Tables["VentasCanceladasCierre"]; }
        }

        public DepartamentoCierreDataTable DepartamentoCierre
        {
            get { return (DepartamentoCierreDataTable)Tables["DepartamentoCierre"]; }
        }

        public TipoPagoCierreDataTable TipoPagoCierre
        {
            get { return (TipoPagoCierreDataTable)Tables["TipoPagoCierre"]; }
        }

        /// <summary>
        /// The column names must match the aliases in VentasCanceladasCierreTableAdapter's select
        /// so that Fill puts each value in its column.
        /// </summary>
        public class VentasCanceladasCierreDataTable : TablaTipada
        {
            public VentasCanceladasCierreDataTable() : base("VentasCanceladasCierre")
            {
                Columnas(typeof(int), "pkVenta");
                Columnas(typeof(DateTime), "Fecha");
                Columnas(typeof(string), "Matricula", "UsuarioCancelo", "JustificacionCancelacion");
                Columnas(typeof(decimal), "Total");
            }
        }

        public class DepartamentoCierreDataTable : TablaTipada
        {
            public DepartamentoCierreDataTable() : base("DepartamentoCierre")
            {
                Columnas(typeof(string), "Departamento");
                Columnas(typeof(int), "Servicios");
                Columnas(typeof(decimal), "Total");
            }
        }

        public class TipoPagoCierreDataTable : TablaTipada
        {
            public TipoPagoCierreDataTable() : base("TipoPagoCierre")
            {
                Columnas(typeof(int), "ID");
                Columnas(typeof(string), "TipoPago");
                Columnas(typeof(decimal), "Total");
            }
        }
    }
}

namespace CarWash.Reportes.DataSetCierreCajaTableAdapters
{
    public class VentasCanceladasCierreTableAdapter : AdaptadorTabla
    {
        /// <summary>
        /// Status 2 selects cancelled sales from every user. The left join keeps a sale with no
        /// cancelling user, leaving UsuarioCancelo null. The inner join on Auto leaves out a sale
        /// with no car.
        /// </summary>
        public VentasCanceladasCierreTableAdapter() : base(
            "select v.pkVenta, v.Fecha, a.Matricula, uc.Usuario UsuarioCancelo, v.JustificacionCancelacion, v.Total " +
            "from Venta v " +
            "inner join Auto a on a.pkAuto = v.fkAuto " +
            "left join Usuario uc on uc.pkUsuario = v.fkUsuarioCancelo " +
            "where v.fkStatus = 2 and v.Fecha >= @desde " +
            "order by v.pkVenta")
        {
        }

        /// <summary>
        /// desde is inclusive, with no upper bound. Because ClearBeforeFill starts true, each call
        /// replaces the table's rows, and the result is the number of rows added.
        /// </summary>
        public int Fill(DataSetCierreCaja.VentasCanceladasCierreDataTable dataTable, DateTime desde)
        {
            return Llenar(dataTable, "@desde", desde);
        }
    }

    public class DepartamentoCierreTableAdapter : AdaptadorTabla
    {
        /// <summary>
        /// This gives one row per department with at least one line; count(*) counts sale lines,
        /// not sales. A department with no lines in the period has no row.
        /// </summary>
        public DepartamentoCierreTableAdapter() : base(
            "select d.Nombre Departamento, count(*) Servicios, sum(vd.PrecioVenta) Total " +
            "from VentaDetalle vd " +
            "inner join Venta v on v.pkVenta = vd.fkVenta " +
            "inner join Departamento d on d.pkDepartamento = vd.fkDepartamento " +
            "where v.fkStatus in (1, 3) and v.Fecha >= @desde and v.fkUsuario = @fkUsuario " +
            "group by d.Nombre order by d.Nombre")
        {
        }

        /// <summary>
        /// Only sales of fkUsuario from desde onward are counted.
        /// </summary>
        public int Fill(DataSetCierreCaja.DepartamentoCierreDataTable dataTable, DateTime desde, int fkUsuario)
        {
            return Llenar(dataTable, "@desde", desde, "@fkUsuario", fkUsuario);
        }
    }

    public class TipoPagoCierreTableAdapter : AdaptadorTabla
    {
        /// <summary>
        /// The correlated subquery gives every payment type a row, ordered by ID. isnull makes a
        /// type with no payments show 0 instead of null.
        /// </summary>
        public TipoPagoCierreTableAdapter() : base(
            "select tp.pkTipoPago ID, tp.Nombre TipoPago, " +
            "(select isnull(sum(vp.Pago), 0) from VentaPago vp inner join Venta v on v.pkVenta = vp.fkVenta " +
            "where vp.fkTipoPago = tp.pkTipoPago and v.fkStatus in (1, 3) and v.Fecha >= @desde and v.fkUsuario = @fkUsuario) Total " +
            "from TipoPago tp order by tp.pkTipoPago")
        {
        }

        /// <summary>
        /// This uses the same bounds as DepartamentoCierreTableAdapter.Fill, so both tables
        /// describe the same sales.
        /// </summary>
        public int Fill(DataSetCierreCaja.TipoPagoCierreDataTable dataTable, DateTime desde, int fkUsuario)
        {
            return Llenar(dataTable, "@desde", desde, "@fkUsuario", fkUsuario);
        }
    }
}

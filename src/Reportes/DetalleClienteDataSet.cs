/*
 * Typed DataSet of a customer's history for the sale screen: the lines of the customer's sales
 * (not those still being charged) between two dates, both days included.
 */
using System;
using System.Data;

namespace CarWash.Reportes
{
    public class DetalleClienteDataSet : DataSet
    {
        public DetalleClienteDataSet()
        {
            DataSetName = "DetalleClienteDataSet";
            // The table is created as "DetalleCliente", the name the property below looks it up
            // by.
            Tables.Add(new DetalleClienteDataTable());
        }

        public DetalleClienteDataTable DetalleCliente
        {
            get { return (DetalleClienteDataTable)Tables["DetalleCliente"]; }
        }

        /// <summary>
        /// The column names match the aliases in DetalleClienteTableAdapter's select so that Fill
        /// maps each value.
        /// </summary>
        public class DetalleClienteDataTable : TablaTipada
        {
            public DetalleClienteDataTable() : base("DetalleCliente")
            {
                Columnas(typeof(int), "pkVenta");
                Columnas(typeof(DateTime), "Fecha");
                Columnas(typeof(string), "Matricula", "Departamento", "Servicio", "Status");
                Columnas(typeof(decimal), "PrecioVenta");
            }
        }
    }
}

namespace CarWash.Reportes.DetalleClienteDataSetTableAdapters
{
    public class DetalleClienteTableAdapter : AdaptadorTabla
    {
        public DetalleClienteTableAdapter() : base(
            "select v.pkVenta, v.Fecha, a.Matricula, d.Nombre Departamento, s.Nombre Servicio, " +
            "case v.fkStatus when 1 then 'Cobrada' when 2 then 'Cancelada' when 3 then 'Facturada' end Status, vd.PrecioVenta " +
            "from Venta v " +
            "inner join Auto a on a.pkAuto = v.fkAuto " +
            "inner join VentaDetalle vd on vd.fkVenta = v.pkVenta " +
            "inner join Servicio s on s.pkServicio = vd.fkServicio " +
            "inner join Departamento d on d.pkDepartamento = vd.fkDepartamento " +
            "where v.fkCliente = @pkCliente and v.fkStatus <> 0 and v.Fecha >= @desde and v.Fecha < dateadd(day, 1, @hasta) " +
            "order by v.Fecha desc, vd.pkVentaDetalle")
        {
        }

        public int Fill(DetalleClienteDataSet.DetalleClienteDataTable dataTable, DateTime desde, DateTime hasta, int pkCliente)
        {
            // Parameters go to Llenar as name and value pairs, so a name must never be left
            // without its value.
            return Llenar(dataTable, "@desde", desde, "@hasta", hasta, "@pkCliente", pkCliente);
        }
    }
}

/*
 * Typed DataSet over the sales views: VistaVentas (one row per sale line, for the Excel export)
 * and VentaContador (the sales since a date in folio order, for the ticket's folio).
 */
using System;
using System.Collections;
using System.Data;

namespace CarWash.Reportes
{
    /// <summary>
    /// Each table is filled by its own adapter in the VistasTableAdapters namespace.
    /// </summary>
    public class Vistas : DataSet
    {
        public Vistas()
        {
            DataSetName = "Vistas";
            Tables.Add(new VistaVentasDataTable());
            Tables.Add(new VentaContadorDataTable());
        }

        public VistaVentasDataTable VistaVentas
        {
            get { return (VistaVentasDataTable)Tables["VistaVentas"]; }
        }

        public VentaContadorDataTable VentaContador
        {
            get { return (VentaContadorDataTable)Tables["VentaContador"]; }
        }

        public class VistaVentasDataTable : TablaTipada
        {
            public VistaVentasDataTable() : base("VistaVentas")
            {
                // These names must match the view's columns, because the adapter selects *.
                // "_Nombre" is kept exactly as it stands.
                Columnas(typeof(int), "VentaID", "AnioVenta", "MesVenta", "Anio", "ClienteID", "DiaSemanaVenta", "HoraVenta");
                Columnas(typeof(DateTime), "FechaVenta", "FechaContrato", "FechaHoraVenta");
                Columnas(typeof(decimal), "Total", "PrecioVenta", "PrecioLista", "DescuentoPorcentaje", "DescuentoEfectivo",
                    "DescuentoPromocion", "DescuentoEspecial", "SpaPesos", "SubtotalSpapesos", "SubtotalEfectivo",
                    "PagoEfectivo", "PagoSpaPesos", "PagoTotal");
                Columnas(typeof(string), "TipoMembresia", "Servicio", "UsuarioVenta", "UsuarioAutorizo", "Promocion",
                    "Departamento", "Categoria", "Matricula", "Marca", "Modelo", "_Nombre", "Apellidos", "StatusVenta",
                    "UsuarioCancelo", "Cumpleanios", "Email");
            }
        }

        /// <summary>
        /// Implementing IEnumerable lets callers run foreach over the table itself. Each item is a
        /// VentaContadorRow because of the two overrides below.
        /// </summary>
        public class VentaContadorDataTable : TablaTipada, IEnumerable
        {
            public VentaContadorDataTable() : base("VentaContador")
            {
                Columnas(typeof(int), "pkVenta");
            }

            public IEnumerator GetEnumerator()
            {
                return Rows.GetEnumerator();
            }

            protected override Type GetRowType()
            {
                // Must name the same type that NewRowFromBuilder builds.
                return typeof(VentaContadorRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                // The DataTable calls this for every row it creates, including rows loaded by a
                // fill, so each row in Rows is a VentaContadorRow.
                return new VentaContadorRow(builder);
            }
        }

        public class VentaContadorRow : DataRow
        {
            /// <summary>
            /// Built only by the table through its DataRowBuilder, never directly by callers.
            /// </summary>
            internal VentaContadorRow(DataRowBuilder builder) : base(builder)
            {
            }

            public int pkVenta
            {
                // Uses an unboxing cast, so a DBNull in the column throws InvalidCastException
                // instead of returning 0.
                get { return (int)this["pkVenta"]; }
            }
        }
    }
}

namespace CarWash.Reportes.VistasTableAdapters
{
    public class VistaVentasTableAdapter : AdaptadorTabla
    {
        /// <summary>
        /// Selects every column of the view, so VistaVentasDataTable's columns have to follow the
        /// view's.
        /// </summary>
        public VistaVentasTableAdapter() : base("select * from VistaVentas")
        {
        }

        public int Fill(Vistas.VistaVentasDataTable dataTable)
        {
            return Llenar(dataTable);
        }
    }

    public class VentaContadorTableAdapter : AdaptadorTabla
    {
        /// <summary>
        /// Returns the sales from fecha on, in ascending pkVenta. A sale's position gives its count
        /// since fecha: with 501, 502 and 505, sale 505 is the third.
        /// </summary>
        public VentaContadorTableAdapter() : base("select pkVenta from Venta where Fecha >= @fecha order by pkVenta")
        {
        }

        public int Fill(Vistas.VentaContadorDataTable dataTable, DateTime fecha)
        {
            // Passes the single name/value pair for @fecha.
            return Llenar(dataTable, "@fecha", fecha);
        }
    }
}

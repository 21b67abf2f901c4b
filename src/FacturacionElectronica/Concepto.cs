/*
 * Holds one invoice line as text. FELFacturador joins its six values, in declaration order, into
 * one pipe-delimited entry.
 */
namespace CarWash.FacturacionElectronica
{
    public class Concepto
    {
        public string Cantidad { get; set; }
        public string Unidad { get; set; }
        public string NoIdentificacion { get; set; }
        public string Descripcion { get; set; }
        public string ValorUnitario { get; set; }
        public string Importe { get; set; }
    }
}

/*
 * Tax line as text. Retained taxes are sent without Tasa; the other tax lists include it.
 */
namespace CarWash.FacturacionElectronica
{
    public class Impuesto
    {
        public string NombreImpuesto { get; set; }
        public string ClaveImpuesto { get; set; }
        public string Tasa { get; set; }
        public string Importe { get; set; }
    }
}

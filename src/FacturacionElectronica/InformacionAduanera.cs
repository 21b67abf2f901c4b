/*
 * Customs entry, sent as |Numero|Fecha|Aduana|. A null entry sends an empty string.
 */
namespace CarWash.FacturacionElectronica
{
    public class InformacionAduanera
    {
        public string Numero { get; set; }
        public string Fecha { get; set; }
        public string Aduana { get; set; }
    }
}

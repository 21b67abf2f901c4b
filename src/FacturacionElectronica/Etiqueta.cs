/*
 * Name-value pair sent to the stamping service as |Nombre|Valor|.
 */
namespace CarWash.FacturacionElectronica 
{
    public class Etiqueta
    {
        public string Nombre { get; set; }
        public string Valor { get; set; }
    }
}

/*
 * Service credentials, sent as RFC, Cuenta and Password ahead of each remote call's other
 * arguments.
 */
namespace CarWash.FacturacionElectronica 
{
    public class Usuario
    {
        public string RFC { get; set; }
        public string Cuenta { get; set; }
        public string Password { get; set; }
    }
}

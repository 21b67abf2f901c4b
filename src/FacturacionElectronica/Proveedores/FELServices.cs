/*
 * Namespace of the invoicing provider's service reference, imported by FELFacturador; the proxy
 * types themselves are in CarWash.FacturacionElectronica, beside ConexionRemota32SoapClient.
 */
namespace CarWash.FacturacionElectronica.Proveedores.FELServices {
    
    internal static class Referencia {
    }
}

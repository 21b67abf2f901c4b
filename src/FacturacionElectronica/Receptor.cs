/*
 * Receiver data as text. FELFacturador sends all sixteen properties in declaration order, and
 * GuardarDB stores the RFC with the invoice UUID.
 */
namespace CarWash.FacturacionElectronica
{
    public class Receptor
    {
        public string NombreCliente { get; set; }
        public string Contacto { get; set; }
        public string Telefono { get; set; }
        public string Email { get; set; }
        /// <summary>
        /// This value is both sent to the service and written to the Factura table when the invoice
        /// is saved.
        /// </summary>
        public string RFC { get; set; }
        public string NombreReceptor { get; set; }
        public string CalleReceptor { get; set; }
        public string NoExterior { get; set; }
        public string NoInterior { get; set; }
        public string Colonia { get; set; }
        public string Localidad { get; set; }
        public string Referencia { get; set; }
        public string Municipio { get; set; }
        public string Estado { get; set; }
        public string Pais { get; set; }
        public string CodigoPostal { get; set; }
    }
}

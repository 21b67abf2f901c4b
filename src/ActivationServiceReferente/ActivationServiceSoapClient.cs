/*
 * WCF client of the activation service. Built with the parameterless constructor, it takes the
 * address and binding of the app.config endpoint whose contract is
 * ActivationServiceReferente.ActivationServiceSoap.
 */
namespace CarWash.ActivationServiceReferente {
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class ActivationServiceSoapClient : global::System.ServiceModel.ClientBase<ActivationServiceSoap>, ActivationServiceSoap {
        
        public ActivationServiceSoapClient() {
        }
        
        /// <summary>
        /// Sends the whole message over the channel that ClientBase builds for the configured
        /// endpoint. Communication errors and SOAP faults come out of this call as exceptions,
        /// before any Body is read.
        /// </summary>
        ValidarLicenciaResponse ActivationServiceSoap.ValidarLicencia(ValidarLicenciaRequest request) {
            return base.Channel.ValidarLicencia(request);
        }
        
        public bool ValidarLicencia(string email, string macAddress) {
            ValidarLicenciaRequest inValue = new ValidarLicenciaRequest();
            inValue.Body = new ValidarLicenciaRequestBody();
            inValue.Body.email = email;
            inValue.Body.macAddress = macAddress;
            // The cast is needed because the message-level overload is an explicit interface
            // member, reachable only through an ActivationServiceSoap reference. The call blocks
            // until the reply arrives.
            ValidarLicenciaResponse retVal = ((ActivationServiceSoap)(this)).ValidarLicencia(inValue);
            return retVal.Body.ValidarLicenciaResult;
        }
        
        ActivarLicenciaResponse ActivationServiceSoap.ActivarLicencia(ActivarLicenciaRequest request) {
            return base.Channel.ActivarLicencia(request);
        }
        
        /// <summary>
        /// Packs the six arguments into the request body. Because each body field has
        /// EmitDefaultValue=false, a null argument is left out of the XML instead of being sent as
        /// an empty element.
        /// </summary>
        public Cliente ActivarLicencia(string nombre, string email, string telefono, string claveActivacion, string macAddress, string version) {
            ActivarLicenciaRequest inValue = new ActivarLicenciaRequest();
            inValue.Body = new ActivarLicenciaRequestBody();
            inValue.Body.nombre = nombre;
            inValue.Body.email = email;
            inValue.Body.telefono = telefono;
            inValue.Body.claveActivacion = claveActivacion;
            inValue.Body.macAddress = macAddress;
            inValue.Body.version = version;
            ActivarLicenciaResponse retVal = ((ActivationServiceSoap)(this)).ActivarLicencia(inValue);
            // When the response carries no result element this is null, so callers have to check
            // it before use.
            return retVal.Body.ActivarLicenciaResult;
        }
    }
}

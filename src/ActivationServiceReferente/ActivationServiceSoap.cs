/*
 * Declares the SOAP contract that WCF uses for license checks: ValidarLicencia and ActivarLicencia
 * each send one request message and return one response message. Both are blocking calls with no
 * Begin/End pair, so a caller that needs asynchronous use must run them on its own thread.
 */
namespace CarWash.ActivationServiceReferente {
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ServiceModel.ServiceContractAttribute(Namespace="http://www.elbedex.example/clientes/ActivationService.asmx", ConfigurationName="ActivationServiceReferente.ActivationServiceSoap")]
    public interface ActivationServiceSoap {
        [global::System.ServiceModel.OperationContractAttribute(Action="http://www.elbedex.example/clientes/ActivationService.asmx/ValidarLicencia", ReplyAction="*")]
        ValidarLicenciaResponse ValidarLicencia(ValidarLicenciaRequest request);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://www.elbedex.example/clientes/ActivationService.asmx/ActivarLicencia", ReplyAction="*")]
        ActivarLicenciaResponse ActivarLicencia(ActivarLicenciaRequest request);
    }
}

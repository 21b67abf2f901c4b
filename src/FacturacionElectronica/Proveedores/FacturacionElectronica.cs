/*
 * Declares an invoicing interface and the SOAP contract that WCF uses to call a remote invoicing
 * service. IFacturador takes a whole Comprobante to generate an invoice. Its other operations
 * address an existing invoice by a Usuario and a uuid string. ConexionRemota32Soap maps each
 * remote call to a SOAP action with its own request and response message types. Each remote
 * operation appears both as a blocking call and as a Begin/End pair, and a caller chooses one
 * style per call.
 */
namespace CarWash.FacturacionElectronica.Proveedores {
    
    /// <summary>
    /// Every operation returns void, so no result or status comes back through a return value.
    /// </summary>
    public interface IFacturador {
        
        void Generar(Comprobante comprobante);
        
        void GenerarCodigoBidimensional(Usuario usuario, string uuid);
        
        void Cancelar(Usuario usuario, string uuid);
        
        void Enviar(Usuario usuario, string uuid, string email);
    }
}

namespace CarWash.FacturacionElectronica {
    
    /// <summary>
    /// ConfigurationName must match the contract name of a client endpoint in the application
    /// configuration, or WCF finds no endpoint when a client for this contract is built from
    /// configuration.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ServiceModel.ServiceContractAttribute(Namespace="https://www.fel.mx/ConexionRemotaCFDI", ConfigurationName="FacturacionElectronica.ConexionRemota32Soap")]
    public interface ConexionRemota32Soap {
        /// <summary>
        /// ReplyAction="*" makes WCF accept a reply with any SOAP action instead of checking it,
        /// and the request and response wrapper types carry the message body.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="https://www.fel.mx/ConexionRemotaCFDI/GenerarCFDIv32", ReplyAction="*")]
        GenerarCFDIv32Response GenerarCFDIv32(GenerarCFDIv32Request request);
        
        /// <summary>
        /// AsyncPattern=true with the same Action as the blocking method makes WCF treat this
        /// Begin/End pair as another form of one operation rather than a separate message. The
        /// callback runs when the reply arrives, and asyncState comes back through the
        /// IAsyncResult.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="https://www.fel.mx/ConexionRemotaCFDI/GenerarCFDIv32", ReplyAction="*")]
        global::System.IAsyncResult BeginGenerarCFDIv32(GenerarCFDIv32Request request, global::System.AsyncCallback callback, object asyncState);
        
        /// <summary>
        /// Blocks until the reply has arrived and rethrows any fault from the call; it must be
        /// called once, with the IAsyncResult that BeginGenerarCFDIv32 returned.
        /// </summary>
        GenerarCFDIv32Response EndGenerarCFDIv32(global::System.IAsyncResult result);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="https://www.fel.mx/ConexionRemotaCFDI/GenerarCodigoBidimensional", ReplyAction="*")]
        GenerarCodigoBidimensionalResponse GenerarCodigoBidimensional(GenerarCodigoBidimensionalRequest request);
        
        [global::System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="https://www.fel.mx/ConexionRemotaCFDI/GenerarCodigoBidimensional", ReplyAction="*")]
        global::System.IAsyncResult BeginGenerarCodigoBidimensional(GenerarCodigoBidimensionalRequest request, global::System.AsyncCallback callback, object asyncState);
        
        GenerarCodigoBidimensionalResponse EndGenerarCodigoBidimensional(global::System.IAsyncResult result);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="https://www.fel.mx/ConexionRemotaCFDI/CancelarCFDI", ReplyAction="*")]
        CancelarCFDIResponse CancelarCFDI(CancelarCFDIRequest request);
        
        [global::System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="https://www.fel.mx/ConexionRemotaCFDI/CancelarCFDI", ReplyAction="*")]
        global::System.IAsyncResult BeginCancelarCFDI(CancelarCFDIRequest request, global::System.AsyncCallback callback, object asyncState);
        
        CancelarCFDIResponse EndCancelarCFDI(global::System.IAsyncResult result);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="https://www.fel.mx/ConexionRemotaCFDI/EnviarCFDI", ReplyAction="*")]
        EnviarCFDIResponse EnviarCFDI(EnviarCFDIRequest request);
        
        [global::System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="https://www.fel.mx/ConexionRemotaCFDI/EnviarCFDI", ReplyAction="*")]
        global::System.IAsyncResult BeginEnviarCFDI(EnviarCFDIRequest request, global::System.AsyncCallback callback, object asyncState);
        
        EnviarCFDIResponse EndEnviarCFDI(global::System.IAsyncResult result);
        
        /// <summary>
        /// ObtenerPDF and ObtenerNumeroCreditos exist only on this contract and have no counterpart
        /// in IFacturador.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="https://www.fel.mx/ConexionRemotaCFDI/ObtenerPDF", ReplyAction="*")]
        ObtenerPDFResponse ObtenerPDF(ObtenerPDFRequest request);
        
        [global::System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="https://www.fel.mx/ConexionRemotaCFDI/ObtenerPDF", ReplyAction="*")]
        global::System.IAsyncResult BeginObtenerPDF(ObtenerPDFRequest request, global::System.AsyncCallback callback, object asyncState);
        
        ObtenerPDFResponse EndObtenerPDF(global::System.IAsyncResult result);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="https://www.fel.mx/ConexionRemotaCFDI/ObtenerNumeroCreditos", ReplyAction="*")]
        ObtenerNumeroCreditosResponse ObtenerNumeroCreditos(ObtenerNumeroCreditosRequest request);
        
        [global::System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="https://www.fel.mx/ConexionRemotaCFDI/ObtenerNumeroCreditos", ReplyAction="*")]
        global::System.IAsyncResult BeginObtenerNumeroCreditos(ObtenerNumeroCreditosRequest request, global::System.AsyncCallback callback, object asyncState);
        
        ObtenerNumeroCreditosResponse EndObtenerNumeroCreditos(global::System.IAsyncResult result);
    }
}

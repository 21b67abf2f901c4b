/*
 * Declares the SOAP contract that WCF uses to exchange customer and agreement data with a remote
 * service. Every operation is a blocking call, and all but QuedanClientes send and receive wrapper
 * message types.
 */
namespace CarWash.SyncData {
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ServiceModel.ServiceContractAttribute(Namespace="http://www.elbedex.example/sucursal/", ConfigurationName="SyncData.SyncClientesSoap")]
    public interface SyncClientesSoap {
        
        /// <summary>
        /// QuedanClientes takes no arguments and returns a bare bool rather than a response
        /// wrapper, so its reply carries only that one value.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://www.elbedex.example/sucursal/QuedanClientes", ReplyAction="*")]
        bool QuedanClientes();
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://www.elbedex.example/sucursal/GetClientesNuevos", ReplyAction="*")]
        GetClientesNuevosResponse GetClientesNuevos(GetClientesNuevosRequest request);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://www.elbedex.example/sucursal/GetConveniosNuevos", ReplyAction="*")]
        GetConveniosNuevosResponse GetConveniosNuevos(GetConveniosNuevosRequest request);
        
        /// <summary>
        /// The Get operations and the Sincronizar operations are separate calls with their own
        /// message types, and this contract imposes no order between them.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://www.elbedex.example/sucursal/SincronizarConvenios", ReplyAction="*")]
        SincronizarConveniosResponse SincronizarConvenios(SincronizarConveniosRequest request);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://www.elbedex.example/sucursal/SincronizarClientes", ReplyAction="*")]
        SincronizarClientesResponse SincronizarClientes(SincronizarClientesRequest request);
    }
}

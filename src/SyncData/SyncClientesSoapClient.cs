/*
 * WCF client of the branch synchronisation service. Built with the parameterless constructor, it
 * takes the address and binding of the app.config endpoint whose contract is
 * SyncData.SyncClientesSoap.
 */
namespace CarWash.SyncData {
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class SyncClientesSoapClient : global::System.ServiceModel.ClientBase<SyncClientesSoap>, SyncClientesSoap {
        
        public SyncClientesSoapClient() {
        }
        
        /// <summary>
        /// Calls the service operation directly through the channel, with no request or response
        /// wrapper, unlike the other operations here. A communication error or service fault
        /// arrives as an exception from the channel, not as false.
        /// </summary>
        public bool QuedanClientes() {
            return base.Channel.QuedanClientes();
        }
        
        /// <summary>
        /// Explicit interface implementation, reachable only through a SyncClientesSoap reference.
        /// It forwards the wrapped request message unchanged; the public overload below builds that
        /// message.
        /// </summary>
        GetClientesNuevosResponse SyncClientesSoap.GetClientesNuevos(GetClientesNuevosRequest request) {
            return base.Channel.GetClientesNuevos(request);
        }
        
        /// <summary>
        /// Puts the branch id and start date into a request body, sends it through the explicit
        /// implementation above and returns the string result unwrapped from the response body.
        /// </summary>
        public string GetClientesNuevos(int sucursalId, global::System.DateTime desde) {
            GetClientesNuevosRequest inValue = new GetClientesNuevosRequest();
            inValue.Body = new GetClientesNuevosRequestBody();
            inValue.Body.sucursalId = sucursalId;
            inValue.Body.desde = desde;
            // The cast is required because an explicit interface member cannot be called through
            // the class type.
            GetClientesNuevosResponse retVal = ((SyncClientesSoap)(this)).GetClientesNuevos(inValue);
            return retVal.Body.GetClientesNuevosResult;
        }
        
        GetConveniosNuevosResponse SyncClientesSoap.GetConveniosNuevos(GetConveniosNuevosRequest request) {
            return base.Channel.GetConveniosNuevos(request);
        }
        
        /// <summary>
        /// Same wrapping and unwrapping as GetClientesNuevos, applied to the convenios operation
        /// with the same two arguments.
        /// </summary>
        public string GetConveniosNuevos(int sucursalId, global::System.DateTime desde) {
            GetConveniosNuevosRequest inValue = new GetConveniosNuevosRequest();
            inValue.Body = new GetConveniosNuevosRequestBody();
            inValue.Body.sucursalId = sucursalId;
            inValue.Body.desde = desde;
            GetConveniosNuevosResponse retVal = ((SyncClientesSoap)(this)).GetConveniosNuevos(inValue);
            return retVal.Body.GetConveniosNuevosResult;
        }
        
        SincronizarConveniosResponse SyncClientesSoap.SincronizarConvenios(SincronizarConveniosRequest request) {
            return base.Channel.SincronizarConvenios(request);
        }
        
        /// <summary>
        /// Wraps the xml text in a request body and returns the boolean the service answers. The
        /// text is passed on as given, so a null or empty string is sent unchanged.
        /// </summary>
        public bool SincronizarConvenios(string xml) {
            SincronizarConveniosRequest inValue = new SincronizarConveniosRequest();
            inValue.Body = new SincronizarConveniosRequestBody();
            inValue.Body.xml = xml;
            SincronizarConveniosResponse retVal = ((SyncClientesSoap)(this)).SincronizarConvenios(inValue);
            return retVal.Body.SincronizarConveniosResult;
        }
        
        SincronizarClientesResponse SyncClientesSoap.SincronizarClientes(SincronizarClientesRequest request) {
            return base.Channel.SincronizarClientes(request);
        }
        
        /// <summary>
        /// Same pattern as SincronizarConvenios, for the clientes operation: one xml string in, the
        /// service's boolean out.
        /// </summary>
        public bool SincronizarClientes(string xml) {
            SincronizarClientesRequest inValue = new SincronizarClientesRequest();
            inValue.Body = new SincronizarClientesRequestBody();
            inValue.Body.xml = xml;
            SincronizarClientesResponse retVal = ((SyncClientesSoap)(this)).SincronizarClientes(inValue);
            return retVal.Body.SincronizarClientesResult;
        }
    }
}

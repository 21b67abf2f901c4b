/*
 * Lets the rest of the program call a remote SOAP invoicing service in three ways: blocking, as a
 * Begin/End pair, or as an Async call that raises a completion event. Every public method packs
 * its arguments into a request object's Body and hands it to the channel through an explicit
 * interface member. It then returns only the result array from the response Body. The Async path
 * runs through the base class InvokeAsync, which calls a private OnBegin helper with the arguments
 * in an object array, then the OnEnd helper, and then posts the OnCompleted helper back to raise
 * the event.
 */
namespace CarWash.FacturacionElectronica {
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ConexionRemota32SoapClient : System.ServiceModel.ClientBase<ConexionRemota32Soap>, ConexionRemota32Soap {
        
        /// <summary>
        /// Begin step handed to InvokeAsync. It stays null until the first GenerarCFDIv32Async call
        /// builds it, and that same instance is reused for every later call on this client.
        /// </summary>
        private System.ServiceModel.ClientBase<ConexionRemota32Soap>.BeginOperationDelegate onBeginGenerarCFDIv32Delegate;
        
        /// <summary>
        /// End step that InvokeAsync calls once the reply arrives. Whatever array it returns
        /// becomes the Results of the completion arguments.
        /// </summary>
        private System.ServiceModel.ClientBase<ConexionRemota32Soap>.EndOperationDelegate onEndGenerarCFDIv32Delegate;
        
        /// <summary>
        /// Completion step that InvokeAsync posts to the synchronization context captured when the
        /// Async call began. When that call starts on a Windows Forms UI thread, the
        /// GenerarCFDIv32Completed event is therefore raised on that UI thread.
        /// </summary>
        private System.Threading.SendOrPostCallback onGenerarCFDIv32CompletedDelegate;
        
        /// <summary>
        /// Each of the other five operations keeps the same trio of begin, end and completion
        /// delegates, built lazily by its own Async method and shared by all of that operation's
        /// Async calls on this instance.
        /// </summary>
        private System.ServiceModel.ClientBase<ConexionRemota32Soap>.BeginOperationDelegate onBeginGenerarCodigoBidimensionalDelegate;
        
        private System.ServiceModel.ClientBase<ConexionRemota32Soap>.EndOperationDelegate onEndGenerarCodigoBidimensionalDelegate;
        
        private System.Threading.SendOrPostCallback onGenerarCodigoBidimensionalCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ConexionRemota32Soap>.BeginOperationDelegate onBeginCancelarCFDIDelegate;
        
        private System.ServiceModel.ClientBase<ConexionRemota32Soap>.EndOperationDelegate onEndCancelarCFDIDelegate;
        
        private System.Threading.SendOrPostCallback onCancelarCFDICompletedDelegate;
        
        private System.ServiceModel.ClientBase<ConexionRemota32Soap>.BeginOperationDelegate onBeginEnviarCFDIDelegate;
        
        private System.ServiceModel.ClientBase<ConexionRemota32Soap>.EndOperationDelegate onEndEnviarCFDIDelegate;
        
        private System.Threading.SendOrPostCallback onEnviarCFDICompletedDelegate;
        
        private System.ServiceModel.ClientBase<ConexionRemota32Soap>.BeginOperationDelegate onBeginObtenerPDFDelegate;
        
        private System.ServiceModel.ClientBase<ConexionRemota32Soap>.EndOperationDelegate onEndObtenerPDFDelegate;
        
        private System.Threading.SendOrPostCallback onObtenerPDFCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ConexionRemota32Soap>.BeginOperationDelegate onBeginObtenerNumeroCreditosDelegate;
        
        private System.ServiceModel.ClientBase<ConexionRemota32Soap>.EndOperationDelegate onEndObtenerNumeroCreditosDelegate;
        
        private System.Threading.SendOrPostCallback onObtenerNumeroCreditosCompletedDelegate;
        
        /// <remarks/>
        public event System.EventHandler<GenerarCFDIv32CompletedEventArgs> GenerarCFDIv32Completed;
        
        /// <remarks/>
        public event System.EventHandler<GenerarCodigoBidimensionalCompletedEventArgs> GenerarCodigoBidimensionalCompleted;
        
        /// <remarks/>
        public event System.EventHandler<CancelarCFDICompletedEventArgs> CancelarCFDICompleted;
        
        /// <remarks/>
        public event System.EventHandler<EnviarCFDICompletedEventArgs> EnviarCFDICompleted;
        
        /// <remarks/>
        public event System.EventHandler<ObtenerPDFCompletedEventArgs> ObtenerPDFCompleted;
        
        /// <remarks/>
        public event System.EventHandler<ObtenerNumeroCreditosCompletedEventArgs> ObtenerNumeroCreditosCompleted;
        
        /// <remarks/>
        public ConexionRemota32SoapClient() {
        }
        
        /// <remarks/>
        public ConexionRemota32SoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        /// <remarks/>
        public ConexionRemota32SoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <remarks/>
        public ConexionRemota32SoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <remarks/>
        public ConexionRemota32SoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        /// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        GenerarCFDIv32Response ConexionRemota32Soap.GenerarCFDIv32(GenerarCFDIv32Request request) {
            // Sends the whole wrapped request over the channel that ClientBase builds from the
            // endpoint chosen in the constructor. The channel opens on first use, and a transport
            // failure or SOAP fault arrives here as a thrown exception, not as a value in the
            // response.
            return base.Channel.GenerarCFDIv32(request);
        }
        
        /// <remarks/>
        public ArrayOfString GenerarCFDIv32(ArrayOfString datosUsuario, ArrayOfString datosReceptor, ArrayOfString datosCFDI, ArrayOfString etiquetas, ArrayOfString conceptos, ArrayOfString informacionAduanera, ArrayOfString retenciones, ArrayOfString traslados, ArrayOfString retencionesLocales, ArrayOfString trasladosLocales) {
            // The blocking overload fills one Body field per argument, so the ten arrays must be
            // passed in the service's section order; all share the ArrayOfString type, so a
            // swapped pair still compiles and is sent.
            GenerarCFDIv32Request inValue = new GenerarCFDIv32Request();
            inValue.Body = new GenerarCFDIv32RequestBody();
            inValue.Body.datosUsuario = datosUsuario;
            inValue.Body.datosReceptor = datosReceptor;
            inValue.Body.datosCFDI = datosCFDI;
            inValue.Body.etiquetas = etiquetas;
            inValue.Body.conceptos = conceptos;
            inValue.Body.informacionAduanera = informacionAduanera;
            inValue.Body.retenciones = retenciones;
            inValue.Body.traslados = traslados;
            inValue.Body.retencionesLocales = retencionesLocales;
            inValue.Body.trasladosLocales = trasladosLocales;
            // The cast is needed because explicit interface members can only be reached through
            // the interface type. Without it, the call would resolve to this public overload
            // again.
            GenerarCFDIv32Response retVal = ((ConexionRemota32Soap)(this)).GenerarCFDIv32(inValue);
            // Only the result array reaches the caller. How its elements are laid out, and how
            // success or failure shows in them, is decided by the service and not checked here.
            return retVal.Body.GenerarCFDIv32Result;
        }
        
        /// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ConexionRemota32Soap.BeginGenerarCFDIv32(GenerarCFDIv32Request request, System.AsyncCallback callback, object asyncState) {
            // Returns at once. The callback runs when the reply arrives, on a thread chosen by
            // WCF, not the caller's thread, and asyncState comes back on the returned
            // IAsyncResult.
            return base.Channel.BeginGenerarCFDIv32(request, callback, asyncState);
        }
        
        /// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGenerarCFDIv32(ArrayOfString datosUsuario, ArrayOfString datosReceptor, ArrayOfString datosCFDI, ArrayOfString etiquetas, ArrayOfString conceptos, ArrayOfString informacionAduanera, ArrayOfString retenciones, ArrayOfString traslados, ArrayOfString retencionesLocales, ArrayOfString trasladosLocales, System.AsyncCallback callback, object asyncState) {
            // Same packing as the blocking GenerarCFDIv32. The callback and asyncState are passed
            // through untouched, so the caller can recover its own state when it calls
            // EndGenerarCFDIv32.
            GenerarCFDIv32Request inValue = new GenerarCFDIv32Request();
            inValue.Body = new GenerarCFDIv32RequestBody();
            inValue.Body.datosUsuario = datosUsuario;
            inValue.Body.datosReceptor = datosReceptor;
            inValue.Body.datosCFDI = datosCFDI;
            inValue.Body.etiquetas = etiquetas;
            inValue.Body.conceptos = conceptos;
            inValue.Body.informacionAduanera = informacionAduanera;
            inValue.Body.retenciones = retenciones;
            inValue.Body.traslados = traslados;
            inValue.Body.retencionesLocales = retencionesLocales;
            inValue.Body.trasladosLocales = trasladosLocales;
            return ((ConexionRemota32Soap)(this)).BeginGenerarCFDIv32(inValue, callback, asyncState);
        }
        
        /// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        GenerarCFDIv32Response ConexionRemota32Soap.EndGenerarCFDIv32(System.IAsyncResult result) {
            // Must be given the IAsyncResult from the matching Begin call. It blocks until the
            // reply arrives if it has not yet, and it rethrows any failure of the call.
            return base.Channel.EndGenerarCFDIv32(result);
        }
        
        /// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public ArrayOfString EndGenerarCFDIv32(System.IAsyncResult result) {
            GenerarCFDIv32Response retVal = ((ConexionRemota32Soap)(this)).EndGenerarCFDIv32(result);
            // Unwraps the body exactly as the blocking method does, so the blocking and Begin/End
            // paths give callers the same array.
            return retVal.Body.GenerarCFDIv32Result;
        }
        
        /// <summary>
        /// The indexes 0 to 9 must follow the order of the array built in GenerarCFDIv32Async.
        /// Because every element has the same type, a swap here would pass the casts and send data
        /// in the wrong sections.
        /// </summary>
        private System.IAsyncResult OnBeginGenerarCFDIv32(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ArrayOfString datosUsuario = ((ArrayOfString)(inValues[0]));
            ArrayOfString datosReceptor = ((ArrayOfString)(inValues[1]));
            ArrayOfString datosCFDI = ((ArrayOfString)(inValues[2]));
            ArrayOfString etiquetas = ((ArrayOfString)(inValues[3]));
            ArrayOfString conceptos = ((ArrayOfString)(inValues[4]));
            ArrayOfString informacionAduanera = ((ArrayOfString)(inValues[5]));
            ArrayOfString retenciones = ((ArrayOfString)(inValues[6]));
            ArrayOfString traslados = ((ArrayOfString)(inValues[7]));
            ArrayOfString retencionesLocales = ((ArrayOfString)(inValues[8]));
            ArrayOfString trasladosLocales = ((ArrayOfString)(inValues[9]));
            // Reuses the public Begin overload, so the Async path builds its request through the
            // same packing code as the Begin/End path.
            return this.BeginGenerarCFDIv32(datosUsuario, datosReceptor, datosCFDI, etiquetas, conceptos, informacionAduanera, retenciones, traslados, retencionesLocales, trasladosLocales, callback, asyncState);
        }
        
        private object[] OnEndGenerarCFDIv32(System.IAsyncResult result) {
            // Runs inside InvokeAsync's own completion handling. An exception thrown here is
            // caught there and reported through the Error of the completion event.
            ArrayOfString retVal = this.EndGenerarCFDIv32(result);
            // A one-element array is returned because InvokeAsync carries the outcome as an object
            // array. Element 0 is the result array from the service.
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// With no subscriber this does nothing, so the result and any error of that call are
        /// dropped without notice.
        /// </summary>
        private void OnGenerarCFDIv32Completed(object state) {
            if ((this.GenerarCFDIv32Completed != null)) {
                // The state is the base class argument object. It carries the Results array from
                // OnEndGenerarCFDIv32, or an Error if the begin or end step threw.
                System.ServiceModel.ClientBase<ConexionRemota32Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ConexionRemota32Soap>.InvokeAsyncCompletedEventArgs)(state));
                // Copies Results, Error, Cancelled and UserState into the typed arguments
                // unchanged. A handler learns of a failed call only through Error.
                this.GenerarCFDIv32Completed(this, new GenerarCFDIv32CompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GenerarCFDIv32Async(ArrayOfString datosUsuario, ArrayOfString datosReceptor, ArrayOfString datosCFDI, ArrayOfString etiquetas, ArrayOfString conceptos, ArrayOfString informacionAduanera, ArrayOfString retenciones, ArrayOfString traslados, ArrayOfString retencionesLocales, ArrayOfString trasladosLocales) {
            // Passes a null user state, so a handler cannot use UserState to tell apart two
            // overlapping GenerarCFDIv32 calls.
            this.GenerarCFDIv32Async(datosUsuario, datosReceptor, datosCFDI, etiquetas, conceptos, informacionAduanera, retenciones, traslados, retencionesLocales, trasladosLocales, null);
        }
        
        /// <remarks/>
        public void GenerarCFDIv32Async(ArrayOfString datosUsuario, ArrayOfString datosReceptor, ArrayOfString datosCFDI, ArrayOfString etiquetas, ArrayOfString conceptos, ArrayOfString informacionAduanera, ArrayOfString retenciones, ArrayOfString traslados, ArrayOfString retencionesLocales, ArrayOfString trasladosLocales, object userState) {
            // The three delegates are created on the first Async call and kept. Later calls
            // allocate only the argument array below.
            if ((this.onBeginGenerarCFDIv32Delegate == null)) {
                this.onBeginGenerarCFDIv32Delegate = new System.ServiceModel.ClientBase<ConexionRemota32Soap>.BeginOperationDelegate(this.OnBeginGenerarCFDIv32);
            }
            if ((this.onEndGenerarCFDIv32Delegate == null)) {
                this.onEndGenerarCFDIv32Delegate = new System.ServiceModel.ClientBase<ConexionRemota32Soap>.EndOperationDelegate(this.OnEndGenerarCFDIv32);
            }
            if ((this.onGenerarCFDIv32CompletedDelegate == null)) {
                this.onGenerarCFDIv32CompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGenerarCFDIv32Completed);
            }
            // InvokeAsync starts the call and returns without waiting. The order of this array is
            // the order in which OnBeginGenerarCFDIv32 reads it back by index.
            base.InvokeAsync(this.onBeginGenerarCFDIv32Delegate, new object[] {
                        datosUsuario,
                        datosReceptor,
                        datosCFDI,
                        etiquetas,
                        conceptos,
                        informacionAduanera,
                        retenciones,
                        traslados,
                        retencionesLocales,
                        trasladosLocales}, this.onEndGenerarCFDIv32Delegate, this.onGenerarCFDIv32CompletedDelegate, userState);
        }
        
        /// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        GenerarCodigoBidimensionalResponse ConexionRemota32Soap.GenerarCodigoBidimensional(GenerarCodigoBidimensionalRequest request) {
            // Same channel forwarding as for GenerarCFDIv32, but with the two-field request for
            // the two-dimensional code.
            return base.Channel.GenerarCodigoBidimensional(request);
        }
        
        /// <remarks/>
        public ArrayOfString GenerarCodigoBidimensional(ArrayOfString datosUsuario, string UUID) {
            // Only the user data and the UUID of an already issued invoice are sent. The UUID
            // string is passed as given, with no format check on this side.
            GenerarCodigoBidimensionalRequest inValue = new GenerarCodigoBidimensionalRequest();
            inValue.Body = new GenerarCodigoBidimensionalRequestBody();
            inValue.Body.datosUsuario = datosUsuario;
            inValue.Body.UUID = UUID;
            // Goes through the explicit interface member for the same reason as GenerarCFDIv32:
            // the channel takes and returns the wrapped message types.
            GenerarCodigoBidimensionalResponse retVal = ((ConexionRemota32Soap)(this)).GenerarCodigoBidimensional(inValue);
            // The code arrives inside the returned string array. Its encoding and position in the
            // array are set by the service.
            return retVal.Body.GenerarCodigoBidimensionalResult;
        }
        
        /// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ConexionRemota32Soap.BeginGenerarCodigoBidimensional(GenerarCodigoBidimensionalRequest request, System.AsyncCallback callback, object asyncState) {
            // Returns immediately. The callback and asyncState work as for BeginGenerarCFDIv32.
            return base.Channel.BeginGenerarCodigoBidimensional(request, callback, asyncState);
        }
        
        /// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGenerarCodigoBidimensional(ArrayOfString datosUsuario, string UUID, System.AsyncCallback callback, object asyncState) {
            // Builds the same request as the blocking call. An End call is still required to
            // collect the reply or an error.
            GenerarCodigoBidimensionalRequest inValue = new GenerarCodigoBidimensionalRequest();
            inValue.Body = new GenerarCodigoBidimensionalRequestBody();
            inValue.Body.datosUsuario = datosUsuario;
            inValue.Body.UUID = UUID;
            return ((ConexionRemota32Soap)(this)).BeginGenerarCodigoBidimensional(inValue, callback, asyncState);
        }
        
        /// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        GenerarCodigoBidimensionalResponse ConexionRemota32Soap.EndGenerarCodigoBidimensional(System.IAsyncResult result) {
            // Needs the IAsyncResult from BeginGenerarCodigoBidimensional. Passing one from
            // another operation's Begin call is not supported by WCF's End methods.
            return base.Channel.EndGenerarCodigoBidimensional(result);
        }
        
        /// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public ArrayOfString EndGenerarCodigoBidimensional(System.IAsyncResult result) {
            GenerarCodigoBidimensionalResponse retVal = ((ConexionRemota32Soap)(this)).EndGenerarCodigoBidimensional(result);
            // Same unwrapping as the blocking GenerarCodigoBidimensional.
            return retVal.Body.GenerarCodigoBidimensionalResult;
        }
        
        /// <summary>
        /// Index 0 is the user data and index 1 the UUID, matching the array built in
        /// GenerarCodigoBidimensionalAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGenerarCodigoBidimensional(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ArrayOfString datosUsuario = ((ArrayOfString)(inValues[0]));
            // The cast to string also accepts null, so a null UUID reaches the service rather than
            // failing here.
            string UUID = ((string)(inValues[1]));
            return this.BeginGenerarCodigoBidimensional(datosUsuario, UUID, callback, asyncState);
        }
        
        private object[] OnEndGenerarCodigoBidimensional(System.IAsyncResult result) {
            // Wraps the result as the single element of Results for the completion event.
            ArrayOfString retVal = this.EndGenerarCodigoBidimensional(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raised through the context captured at the Async call. With no subscriber, the result
        /// and any error are discarded.
        /// </summary>
        private void OnGenerarCodigoBidimensionalCompleted(object state) {
            if ((this.GenerarCodigoBidimensionalCompleted != null)) {
                System.ServiceModel.ClientBase<ConexionRemota32Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ConexionRemota32Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.GenerarCodigoBidimensionalCompleted(this, new GenerarCodigoBidimensionalCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GenerarCodigoBidimensionalAsync(ArrayOfString datosUsuario, string UUID) {
            // Null user state, as in the shorter GenerarCFDIv32Async overload.
            this.GenerarCodigoBidimensionalAsync(datosUsuario, UUID, null);
        }
        
        /// <remarks/>
        public void GenerarCodigoBidimensionalAsync(ArrayOfString datosUsuario, string UUID, object userState) {
            // Lazily builds and caches the begin, end and completion delegates for this operation,
            // in the same way as GenerarCFDIv32Async.
            if ((this.onBeginGenerarCodigoBidimensionalDelegate == null)) {
                this.onBeginGenerarCodigoBidimensionalDelegate = new System.ServiceModel.ClientBase<ConexionRemota32Soap>.BeginOperationDelegate(this.OnBeginGenerarCodigoBidimensional);
            }
            if ((this.onEndGenerarCodigoBidimensionalDelegate == null)) {
                this.onEndGenerarCodigoBidimensionalDelegate = new System.ServiceModel.ClientBase<ConexionRemota32Soap>.EndOperationDelegate(this.OnEndGenerarCodigoBidimensional);
            }
            if ((this.onGenerarCodigoBidimensionalCompletedDelegate == null)) {
                this.onGenerarCodigoBidimensionalCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGenerarCodigoBidimensionalCompleted);
            }
            // Argument order here fixes the indexes read in OnBeginGenerarCodigoBidimensional.
            base.InvokeAsync(this.onBeginGenerarCodigoBidimensionalDelegate, new object[] {
                        datosUsuario,
                        UUID}, this.onEndGenerarCodigoBidimensionalDelegate, this.onGenerarCodigoBidimensionalCompletedDelegate, userState);
        }
        
        /// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        CancelarCFDIResponse ConexionRemota32Soap.CancelarCFDI(CancelarCFDIRequest request) {
            // Forwards the cancellation request unchanged to the channel.
            return base.Channel.CancelarCFDI(request);
        }
        
        /// <remarks/>
        public ArrayOfString CancelarCFDI(ArrayOfString datosUsuario, ArrayOfString ListaACancelar) {
            // ListaACancelar is sent as given. An empty or null list is not rejected here and
            // still costs a round trip to the service.
            CancelarCFDIRequest inValue = new CancelarCFDIRequest();
            inValue.Body = new CancelarCFDIRequestBody();
            inValue.Body.datosUsuario = datosUsuario;
            inValue.Body.ListaACancelar = ListaACancelar;
            // A fault raised by the service comes back as an exception from this call, not as an
            // entry in the result array.
            CancelarCFDIResponse retVal = ((ConexionRemota32Soap)(this)).CancelarCFDI(inValue);
            // The service decides how the result array reports each entry of the list.
            return retVal.Body.CancelarCFDIResult;
        }
        
        /// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ConexionRemota32Soap.BeginCancelarCFDI(CancelarCFDIRequest request, System.AsyncCallback callback, object asyncState) {
            // Starts the cancellation without waiting. Completion is collected through
            // EndCancelarCFDI.
            return base.Channel.BeginCancelarCFDI(request, callback, asyncState);
        }
        
        /// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCancelarCFDI(ArrayOfString datosUsuario, ArrayOfString ListaACancelar, System.AsyncCallback callback, object asyncState) {
            // Same two-field packing as the blocking CancelarCFDI.
            CancelarCFDIRequest inValue = new CancelarCFDIRequest();
            inValue.Body = new CancelarCFDIRequestBody();
            inValue.Body.datosUsuario = datosUsuario;
            inValue.Body.ListaACancelar = ListaACancelar;
            return ((ConexionRemota32Soap)(this)).BeginCancelarCFDI(inValue, callback, asyncState);
        }
        
        /// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        CancelarCFDIResponse ConexionRemota32Soap.EndCancelarCFDI(System.IAsyncResult result) {
            // Blocks until the reply is in if called early, and rethrows a failed call.
            return base.Channel.EndCancelarCFDI(result);
        }
        
        /// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public ArrayOfString EndCancelarCFDI(System.IAsyncResult result) {
            CancelarCFDIResponse retVal = ((ConexionRemota32Soap)(this)).EndCancelarCFDI(result);
            // Returns the same array the blocking CancelarCFDI would.
            return retVal.Body.CancelarCFDIResult;
        }
        
        /// <summary>
        /// Index 0 is the user data and index 1 the list, both ArrayOfString, so swapping them in
        /// CancelarCFDIAsync would not be caught by the casts.
        /// </summary>
        private System.IAsyncResult OnBeginCancelarCFDI(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ArrayOfString datosUsuario = ((ArrayOfString)(inValues[0]));
            ArrayOfString ListaACancelar = ((ArrayOfString)(inValues[1]));
            return this.BeginCancelarCFDI(datosUsuario, ListaACancelar, callback, asyncState);
        }
        
        private object[] OnEndCancelarCFDI(System.IAsyncResult result) {
            // The result becomes the only element of the completion Results.
            ArrayOfString retVal = this.EndCancelarCFDI(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// A cancellation whose outcome nobody subscribed to finishes silently. The service call
        /// still happens either way.
        /// </summary>
        private void OnCancelarCFDICompleted(object state) {
            if ((this.CancelarCFDICompleted != null)) {
                System.ServiceModel.ClientBase<ConexionRemota32Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ConexionRemota32Soap>.InvokeAsyncCompletedEventArgs)(state));
                // The handler receives the caller's UserState, which can be used to match the
                // reply to the cancellation that was started.
                this.CancelarCFDICompleted(this, new CancelarCFDICompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void CancelarCFDIAsync(ArrayOfString datosUsuario, ArrayOfString ListaACancelar) {
            // Null user state, so overlapping cancellations cannot be told apart by UserState.
            this.CancelarCFDIAsync(datosUsuario, ListaACancelar, null);
        }
        
        /// <remarks/>
        public void CancelarCFDIAsync(ArrayOfString datosUsuario, ArrayOfString ListaACancelar, object userState) {
            // Builds the three CancelarCFDI delegates on the first call only.
            if ((this.onBeginCancelarCFDIDelegate == null)) {
                this.onBeginCancelarCFDIDelegate = new System.ServiceModel.ClientBase<ConexionRemota32Soap>.BeginOperationDelegate(this.OnBeginCancelarCFDI);
            }
            if ((this.onEndCancelarCFDIDelegate == null)) {
                this.onEndCancelarCFDIDelegate = new System.ServiceModel.ClientBase<ConexionRemota32Soap>.EndOperationDelegate(this.OnEndCancelarCFDI);
            }
            if ((this.onCancelarCFDICompletedDelegate == null)) {
                this.onCancelarCFDICompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCancelarCFDICompleted);
            }
            // The user data goes first and the list second, which is the order OnBeginCancelarCFDI
            // expects.
            base.InvokeAsync(this.onBeginCancelarCFDIDelegate, new object[] {
                        datosUsuario,
                        ListaACancelar}, this.onEndCancelarCFDIDelegate, this.onCancelarCFDICompletedDelegate, userState);
        }
        
        /// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        EnviarCFDIResponse ConexionRemota32Soap.EnviarCFDI(EnviarCFDIRequest request) {
            // Forwards the email request to the channel unchanged.
            return base.Channel.EnviarCFDI(request);
        }
        
        /// <remarks/>
        public ArrayOfString EnviarCFDI(ArrayOfString datosUsuario, string UUID, string email) {
            // The UUID picks the invoice and email the destination. Neither is checked on this
            // side, so a malformed address is reported only by the service.
            EnviarCFDIRequest inValue = new EnviarCFDIRequest();
            inValue.Body = new EnviarCFDIRequestBody();
            inValue.Body.datosUsuario = datosUsuario;
            inValue.Body.UUID = UUID;
            inValue.Body.email = email;
            // A communication failure throws from here before any response body exists to read.
            EnviarCFDIResponse retVal = ((ConexionRemota32Soap)(this)).EnviarCFDI(inValue);
            // Whether the mail was accepted can be read only from the returned array, as the
            // service fills it.
            return retVal.Body.EnviarCFDIResult;
        }
        
        /// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ConexionRemota32Soap.BeginEnviarCFDI(EnviarCFDIRequest request, System.AsyncCallback callback, object asyncState) {
            // Starts sending without waiting. The reply is picked up through EndEnviarCFDI.
            return base.Channel.BeginEnviarCFDI(request, callback, asyncState);
        }
        
        /// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginEnviarCFDI(ArrayOfString datosUsuario, string UUID, string email, System.AsyncCallback callback, object asyncState) {
            // Three fields are packed, as in the blocking EnviarCFDI.
            EnviarCFDIRequest inValue = new EnviarCFDIRequest();
            inValue.Body = new EnviarCFDIRequestBody();
            inValue.Body.datosUsuario = datosUsuario;
            inValue.Body.UUID = UUID;
            inValue.Body.email = email;
            return ((ConexionRemota32Soap)(this)).BeginEnviarCFDI(inValue, callback, asyncState);
        }
        
        /// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        EnviarCFDIResponse ConexionRemota32Soap.EndEnviarCFDI(System.IAsyncResult result) {
            // Must pair with the IAsyncResult from BeginEnviarCFDI.
            return base.Channel.EndEnviarCFDI(result);
        }
        
        /// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public ArrayOfString EndEnviarCFDI(System.IAsyncResult result) {
            EnviarCFDIResponse retVal = ((ConexionRemota32Soap)(this)).EndEnviarCFDI(result);
            // Unwraps the body in the same way as the blocking path.
            return retVal.Body.EnviarCFDIResult;
        }
        
        /// <summary>
        /// Indexes 0, 1 and 2 are user data, UUID and email. Both strings share a type, so their
        /// order must match EnviarCFDIAsync exactly.
        /// </summary>
        private System.IAsyncResult OnBeginEnviarCFDI(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ArrayOfString datosUsuario = ((ArrayOfString)(inValues[0]));
            string UUID = ((string)(inValues[1]));
            string email = ((string)(inValues[2]));
            return this.BeginEnviarCFDI(datosUsuario, UUID, email, callback, asyncState);
        }
        
        private object[] OnEndEnviarCFDI(System.IAsyncResult result) {
            // Packs the result for the completion event's Results.
            ArrayOfString retVal = this.EndEnviarCFDI(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// No subscriber means the outcome of the send, including an error, is not seen anywhere.
        /// </summary>
        private void OnEnviarCFDICompleted(object state) {
            if ((this.EnviarCFDICompleted != null)) {
                System.ServiceModel.ClientBase<ConexionRemota32Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ConexionRemota32Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.EnviarCFDICompleted(this, new EnviarCFDICompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void EnviarCFDIAsync(ArrayOfString datosUsuario, string UUID, string email) {
            // Null user state, as in the other short Async overloads.
            this.EnviarCFDIAsync(datosUsuario, UUID, email, null);
        }
        
        /// <remarks/>
        public void EnviarCFDIAsync(ArrayOfString datosUsuario, string UUID, string email, object userState) {
            // Builds the EnviarCFDI delegates once per client instance.
            if ((this.onBeginEnviarCFDIDelegate == null)) {
                this.onBeginEnviarCFDIDelegate = new System.ServiceModel.ClientBase<ConexionRemota32Soap>.BeginOperationDelegate(this.OnBeginEnviarCFDI);
            }
            if ((this.onEndEnviarCFDIDelegate == null)) {
                this.onEndEnviarCFDIDelegate = new System.ServiceModel.ClientBase<ConexionRemota32Soap>.EndOperationDelegate(this.OnEndEnviarCFDI);
            }
            if ((this.onEnviarCFDICompletedDelegate == null)) {
                this.onEnviarCFDICompletedDelegate = new System.Threading.SendOrPostCallback(this.OnEnviarCFDICompleted);
            }
            // UUID precedes email here, and OnBeginEnviarCFDI relies on that order.
            base.InvokeAsync(this.onBeginEnviarCFDIDelegate, new object[] {
                        datosUsuario,
                        UUID,
                        email}, this.onEndEnviarCFDIDelegate, this.onEnviarCFDICompletedDelegate, userState);
        }
        
        /// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        ObtenerPDFResponse ConexionRemota32Soap.ObtenerPDF(ObtenerPDFRequest request) {
            // Forwards the PDF request to the channel unchanged.
            return base.Channel.ObtenerPDF(request);
        }
        
        /// <remarks/>
        public ArrayOfString ObtenerPDF(ArrayOfString datosUsuario, string UUID) {
            // The invoice is picked by its UUID alone, together with the user data.
            ObtenerPDFRequest inValue = new ObtenerPDFRequest();
            inValue.Body = new ObtenerPDFRequestBody();
            inValue.Body.datosUsuario = datosUsuario;
            inValue.Body.UUID = UUID;
            ObtenerPDFResponse retVal = ((ConexionRemota32Soap)(this)).ObtenerPDF(inValue);
            // The PDF comes back inside a string array. How it is encoded and which element holds
            // it are set by the service.
            return retVal.Body.ObtenerPDFResult;
        }
        
        /// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ConexionRemota32Soap.BeginObtenerPDF(ObtenerPDFRequest request, System.AsyncCallback callback, object asyncState) {
            // Starts the download without waiting. A large reply does not block the calling
            // thread.
            return base.Channel.BeginObtenerPDF(request, callback, asyncState);
        }
        
        /// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginObtenerPDF(ArrayOfString datosUsuario, string UUID, System.AsyncCallback callback, object asyncState) {
            // Same two-field packing as the blocking ObtenerPDF.
            ObtenerPDFRequest inValue = new ObtenerPDFRequest();
            inValue.Body = new ObtenerPDFRequestBody();
            inValue.Body.datosUsuario = datosUsuario;
            inValue.Body.UUID = UUID;
            return ((ConexionRemota32Soap)(this)).BeginObtenerPDF(inValue, callback, asyncState);
        }
        
        /// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        ObtenerPDFResponse ConexionRemota32Soap.EndObtenerPDF(System.IAsyncResult result) {
            // Needs the IAsyncResult from BeginObtenerPDF. It blocks until the whole reply is in.
            return base.Channel.EndObtenerPDF(result);
        }
        
        /// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public ArrayOfString EndObtenerPDF(System.IAsyncResult result) {
            ObtenerPDFResponse retVal = ((ConexionRemota32Soap)(this)).EndObtenerPDF(result);
            // Same unwrapping as the blocking ObtenerPDF.
            return retVal.Body.ObtenerPDFResult;
        }
        
        /// <summary>
        /// Index 0 is the user data and index 1 the UUID, following ObtenerPDFAsync.
        /// </summary>
        private System.IAsyncResult OnBeginObtenerPDF(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ArrayOfString datosUsuario = ((ArrayOfString)(inValues[0]));
            string UUID = ((string)(inValues[1]));
            return this.BeginObtenerPDF(datosUsuario, UUID, callback, asyncState);
        }
        
        private object[] OnEndObtenerPDF(System.IAsyncResult result) {
            // The downloaded array becomes element 0 of the completion Results.
            ArrayOfString retVal = this.EndObtenerPDF(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// With no subscriber, the downloaded PDF data and any error are discarded.
        /// </summary>
        private void OnObtenerPDFCompleted(object state) {
            if ((this.ObtenerPDFCompleted != null)) {
                System.ServiceModel.ClientBase<ConexionRemota32Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ConexionRemota32Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.ObtenerPDFCompleted(this, new ObtenerPDFCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void ObtenerPDFAsync(ArrayOfString datosUsuario, string UUID) {
            // Null user state, as in the other short overloads.
            this.ObtenerPDFAsync(datosUsuario, UUID, null);
        }
        
        /// <remarks/>
        public void ObtenerPDFAsync(ArrayOfString datosUsuario, string UUID, object userState) {
            // Builds the ObtenerPDF delegates on first use and keeps them for later calls.
            if ((this.onBeginObtenerPDFDelegate == null)) {
                this.onBeginObtenerPDFDelegate = new System.ServiceModel.ClientBase<ConexionRemota32Soap>.BeginOperationDelegate(this.OnBeginObtenerPDF);
            }
            if ((this.onEndObtenerPDFDelegate == null)) {
                this.onEndObtenerPDFDelegate = new System.ServiceModel.ClientBase<ConexionRemota32Soap>.EndOperationDelegate(this.OnEndObtenerPDF);
            }
            if ((this.onObtenerPDFCompletedDelegate == null)) {
                this.onObtenerPDFCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnObtenerPDFCompleted);
            }
            // The argument order sets the indexes read in OnBeginObtenerPDF.
            base.InvokeAsync(this.onBeginObtenerPDFDelegate, new object[] {
                        datosUsuario,
                        UUID}, this.onEndObtenerPDFDelegate, this.onObtenerPDFCompletedDelegate, userState);
        }
        
        /// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        ObtenerNumeroCreditosResponse ConexionRemota32Soap.ObtenerNumeroCreditos(ObtenerNumeroCreditosRequest request) {
            // Forwards the credit query to the channel unchanged.
            return base.Channel.ObtenerNumeroCreditos(request);
        }
        
        /// <remarks/>
        public ArrayOfString ObtenerNumeroCreditos(ArrayOfString datosUsuario) {
            // Only the user data is sent. It identifies the account whose remaining credits the
            // service reports.
            ObtenerNumeroCreditosRequest inValue = new ObtenerNumeroCreditosRequest();
            inValue.Body = new ObtenerNumeroCreditosRequestBody();
            inValue.Body.datosUsuario = datosUsuario;
            ObtenerNumeroCreditosResponse retVal = ((ConexionRemota32Soap)(this)).ObtenerNumeroCreditos(inValue);
            // The count comes back as text inside the array, and any numeric parsing is left to
            // the caller.
            return retVal.Body.ObtenerNumeroCreditosResult;
        }
        
        /// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ConexionRemota32Soap.BeginObtenerNumeroCreditos(ObtenerNumeroCreditosRequest request, System.AsyncCallback callback, object asyncState) {
            // Starts the credit query without waiting.
            return base.Channel.BeginObtenerNumeroCreditos(request, callback, asyncState);
        }
        
        /// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginObtenerNumeroCreditos(ArrayOfString datosUsuario, System.AsyncCallback callback, object asyncState) {
            // Single-field packing, as in the blocking ObtenerNumeroCreditos.
            ObtenerNumeroCreditosRequest inValue = new ObtenerNumeroCreditosRequest();
            inValue.Body = new ObtenerNumeroCreditosRequestBody();
            inValue.Body.datosUsuario = datosUsuario;
            return ((ConexionRemota32Soap)(this)).BeginObtenerNumeroCreditos(inValue, callback, asyncState);
        }
        
        /// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        ObtenerNumeroCreditosResponse ConexionRemota32Soap.EndObtenerNumeroCreditos(System.IAsyncResult result) {
            // Must pair with the IAsyncResult from BeginObtenerNumeroCreditos, and rethrows a
            // failed call.
            return base.Channel.EndObtenerNumeroCreditos(result);
        }
        
        /// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public ArrayOfString EndObtenerNumeroCreditos(System.IAsyncResult result) {
            ObtenerNumeroCreditosResponse retVal = ((ConexionRemota32Soap)(this)).EndObtenerNumeroCreditos(result);
            // Same unwrapping as the blocking ObtenerNumeroCreditos.
            return retVal.Body.ObtenerNumeroCreditosResult;
        }
        
        private System.IAsyncResult OnBeginObtenerNumeroCreditos(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // The only argument sits at index 0 of the array built in ObtenerNumeroCreditosAsync.
            ArrayOfString datosUsuario = ((ArrayOfString)(inValues[0]));
            return this.BeginObtenerNumeroCreditos(datosUsuario, callback, asyncState);
        }
        
        private object[] OnEndObtenerNumeroCreditos(System.IAsyncResult result) {
            // Packs the credit result as the single completion Result.
            ArrayOfString retVal = this.EndObtenerNumeroCreditos(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// As with the other operations, the result is lost when no handler is attached.
        /// </summary>
        private void OnObtenerNumeroCreditosCompleted(object state) {
            if ((this.ObtenerNumeroCreditosCompleted != null)) {
                System.ServiceModel.ClientBase<ConexionRemota32Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ConexionRemota32Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.ObtenerNumeroCreditosCompleted(this, new ObtenerNumeroCreditosCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void ObtenerNumeroCreditosAsync(ArrayOfString datosUsuario) {
            // Null user state, so concurrent credit queries cannot be told apart by UserState.
            this.ObtenerNumeroCreditosAsync(datosUsuario, null);
        }
        
        /// <remarks/>
        public void ObtenerNumeroCreditosAsync(ArrayOfString datosUsuario, object userState) {
            // Builds the ObtenerNumeroCreditos delegates once and reuses them on later calls.
            if ((this.onBeginObtenerNumeroCreditosDelegate == null)) {
                this.onBeginObtenerNumeroCreditosDelegate = new System.ServiceModel.ClientBase<ConexionRemota32Soap>.BeginOperationDelegate(this.OnBeginObtenerNumeroCreditos);
            }
            if ((this.onEndObtenerNumeroCreditosDelegate == null)) {
                this.onEndObtenerNumeroCreditosDelegate = new System.ServiceModel.ClientBase<ConexionRemota32Soap>.EndOperationDelegate(this.OnEndObtenerNumeroCreditos);
            }
            if ((this.onObtenerNumeroCreditosCompletedDelegate == null)) {
                this.onObtenerNumeroCreditosCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnObtenerNumeroCreditosCompleted);
            }
            // A one-element argument array is still needed, because the begin delegate always
            // receives its inputs as an object array.
            base.InvokeAsync(this.onBeginObtenerNumeroCreditosDelegate, new object[] {
                        datosUsuario}, this.onEndObtenerNumeroCreditosDelegate, this.onObtenerNumeroCreditosCompletedDelegate, userState);
        }
    }
}

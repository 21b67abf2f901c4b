/*
 * Request, response and completion-event types of the ConexionRemota32Soap operations. Each
 * message wraps one body element named after the operation (or operation + "Response"), whose
 * children are the parameters or the single ...Result array. Only EnviarCFDI's completion result
 * is read (FELFacturador).
 */
namespace CarWash.FacturacionElectronica {
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GenerarCFDIv32Request {
        
        /// <summary>
        /// IsWrapped=false makes this member the only child of the SOAP body: an element named
        /// GenerarCFDIv32 in the ConexionRemotaCFDI namespace. Every request and response class in
        /// this file follows the same single-member pattern.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Name="GenerarCFDIv32", Namespace="https://www.fel.mx/ConexionRemotaCFDI", Order=0)]
        public GenerarCFDIv32RequestBody Body;
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="https://www.fel.mx/ConexionRemotaCFDI")]
    public partial class GenerarCFDIv32RequestBody {
        
        /// <summary>
        /// Each of the ten parameters is an ArrayOfString. EmitDefaultValue=false leaves a null
        /// list out of the XML, while an empty list is still written as an empty element.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public ArrayOfString datosUsuario;
        
        /// <summary>
        /// Order values 0 to 9 set the sequence of elements, so datosReceptor always follows
        /// datosUsuario in the serialised body.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public ArrayOfString datosReceptor;
        
        /// <summary>
        /// datosCFDI is third, and the strings inside each list keep their list order, written as
        /// repeated string elements.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public ArrayOfString datosCFDI;
        
        /// <summary>
        /// etiquetas and conceptos follow at Order 3 and 4. For example, a list with two strings is
        /// written as two string child elements inside etiquetas.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public ArrayOfString etiquetas;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public ArrayOfString conceptos;
        
        /// <summary>
        /// If left null, informacionAduanera and each later list vanish from the XML rather than
        /// appear as empty elements.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public ArrayOfString informacionAduanera;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public ArrayOfString retenciones;
        
        /// <summary>
        /// traslados sits at Order 7, right after retenciones.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public ArrayOfString traslados;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public ArrayOfString retencionesLocales;
        
        /// <summary>
        /// trasladosLocales closes the sequence at Order 9, so when it is set the body ends with
        /// this element.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
        public ArrayOfString trasladosLocales;
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GenerarCFDIv32Response {
        
        /// <summary>
        /// The reply body child is GenerarCFDIv32Response, the operation name plus Response, in the
        /// same namespace.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Name="GenerarCFDIv32Response", Namespace="https://www.fel.mx/ConexionRemotaCFDI", Order=0)]
        public GenerarCFDIv32ResponseBody Body;
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="https://www.fel.mx/ConexionRemotaCFDI")]
    public partial class GenerarCFDIv32ResponseBody {
        
        /// <summary>
        /// If the reply has no GenerarCFDIv32Result element, the field stays null because the
        /// member is not marked required.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public ArrayOfString GenerarCFDIv32Result;
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GenerarCFDIv32CompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// The constructor hands exception, cancelled and userState to AsyncCompletedEventArgs but
        /// does not keep results. These args therefore expose only Error, Cancelled and UserState.
        /// </summary>
        public GenerarCFDIv32CompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GenerarCodigoBidimensionalRequest {
        
        /// <summary>
        /// Request element GenerarCodigoBidimensional, with the same namespace and single-member
        /// layout as the others.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Name="GenerarCodigoBidimensional", Namespace="https://www.fel.mx/ConexionRemotaCFDI", Order=0)]
        public GenerarCodigoBidimensionalRequestBody Body;
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="https://www.fel.mx/ConexionRemotaCFDI")]
    public partial class GenerarCodigoBidimensionalRequestBody {
        
        /// <summary>
        /// datosUsuario comes first as a list of strings and is dropped from the XML when null.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public ArrayOfString datosUsuario;
        
        /// <summary>
        /// UUID is a plain string rather than an ArrayOfString. It is written second, and a null
        /// UUID is omitted.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string UUID;
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GenerarCodigoBidimensionalResponse {
        
        /// <summary>
        /// Reply element GenerarCodigoBidimensionalResponse in the service namespace.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Name="GenerarCodigoBidimensionalResponse", Namespace="https://www.fel.mx/ConexionRemotaCFDI", Order=0)]
        public GenerarCodigoBidimensionalResponseBody Body;
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="https://www.fel.mx/ConexionRemotaCFDI")]
    public partial class GenerarCodigoBidimensionalResponseBody {
        
        /// <summary>
        /// Result list of the GenerarCodigoBidimensionalResponse element, null when the reply lacks
        /// it.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public ArrayOfString GenerarCodigoBidimensionalResult;
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GenerarCodigoBidimensionalCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Like the other completion args without a Result property, results is passed in here but
        /// not stored.
        /// </summary>
        public GenerarCodigoBidimensionalCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class CancelarCFDIRequest {
        
        /// <summary>
        /// CancelarCFDI request element; its body carries two lists and no UUID string.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Name="CancelarCFDI", Namespace="https://www.fel.mx/ConexionRemotaCFDI", Order=0)]
        public CancelarCFDIRequestBody Body;
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="https://www.fel.mx/ConexionRemotaCFDI")]
    public partial class CancelarCFDIRequestBody {
        
        /// <summary>
        /// datosUsuario precedes ListaACancelar at Order 0 and 1. Both are string lists, and each
        /// is omitted when null.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public ArrayOfString datosUsuario;
        
        /// <summary>
        /// ListaACancelar keeps its casing as the element name, because a data member with no Name
        /// takes the field name. Renaming the field therefore renames the element.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public ArrayOfString ListaACancelar;
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class CancelarCFDIResponse {
        
        /// <summary>
        /// Reply element CancelarCFDIResponse, matched by name and namespace.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Name="CancelarCFDIResponse", Namespace="https://www.fel.mx/ConexionRemotaCFDI", Order=0)]
        public CancelarCFDIResponseBody Body;
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="https://www.fel.mx/ConexionRemotaCFDI")]
    public partial class CancelarCFDIResponseBody {
        
        /// <summary>
        /// CancelarCFDIResult is the only child of CancelarCFDIResponse and stays null if the reply
        /// omits it.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public ArrayOfString CancelarCFDIResult;
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class CancelarCFDICompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// results is not kept here, so a handler for this operation sees only Error, Cancelled and
        /// UserState.
        /// </summary>
        public CancelarCFDICompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class EnviarCFDIRequest {
        
        /// <summary>
        /// EnviarCFDI request: one body element holding datosUsuario, UUID and email, in that
        /// order.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Name="EnviarCFDI", Namespace="https://www.fel.mx/ConexionRemotaCFDI", Order=0)]
        public EnviarCFDIRequestBody Body;
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="https://www.fel.mx/ConexionRemotaCFDI")]
    public partial class EnviarCFDIRequestBody {
        
        /// <summary>
        /// datosUsuario has the same string-list layout as in the other requests, and null drops
        /// the element.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public ArrayOfString datosUsuario;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string UUID;
        
        /// <summary>
        /// email is third and, like UUID, is a single string omitted when null.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string email;
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class EnviarCFDIResponse {
        
        /// <summary>
        /// EnviarCFDIResponse is the element the reply body is matched against.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Name="EnviarCFDIResponse", Namespace="https://www.fel.mx/ConexionRemotaCFDI", Order=0)]
        public EnviarCFDIResponseBody Body;
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="https://www.fel.mx/ConexionRemotaCFDI")]
    public partial class EnviarCFDIResponseBody {
        
        /// <summary>
        /// Null when the EnviarCFDIResponse element has no EnviarCFDIResult child.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public ArrayOfString EnviarCFDIResult;
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class EnviarCFDICompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Unlike the other completion args here, this constructor keeps results, so the reply list
        /// can be read later through Result.
        /// </summary>
        public EnviarCFDICompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            // Stored as given, without checks; Result decides when it may be read.
            this.results = results;
        }
        
        /// <summary>
        /// Holds the completed call's outputs, and index 0 is read as the ArrayOfString reply.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// Result is the only way these args hand out the reply list.
        /// </summary>
        public ArrayOfString Result {
            get {
                // RaiseExceptionIfNecessary throws a TargetInvocationException wrapping Error when
                // the call failed, and an InvalidOperationException when it was cancelled. Result
                // therefore never returns after a failed or cancelled call, so check Error and
                // Cancelled first to avoid the throw.
                base.RaiseExceptionIfNecessary();
                // The cast expects results[0] to be an ArrayOfString or null. A null or empty
                // results array throws here, after the error check has passed.
                return ((ArrayOfString)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ObtenerPDFRequest {
        
        [global::System.ServiceModel.MessageBodyMemberAttribute(Name="ObtenerPDF", Namespace="https://www.fel.mx/ConexionRemotaCFDI", Order=0)]
        public ObtenerPDFRequestBody Body;
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="https://www.fel.mx/ConexionRemotaCFDI")]
    public partial class ObtenerPDFRequestBody {
        
        /// <summary>
        /// datosUsuario then UUID, the same two-member body as GenerarCodigoBidimensional; both are
        /// omitted when null.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public ArrayOfString datosUsuario;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string UUID;
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ObtenerPDFResponse {
        
        /// <summary>
        /// ObtenerPDFResponse reply element, in the same namespace.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Name="ObtenerPDFResponse", Namespace="https://www.fel.mx/ConexionRemotaCFDI", Order=0)]
        public ObtenerPDFResponseBody Body;
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="https://www.fel.mx/ConexionRemotaCFDI")]
    public partial class ObtenerPDFResponseBody {
        
        /// <summary>
        /// ObtenerPDFResult arrives as a string list like every other result, and is null when
        /// absent.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public ArrayOfString ObtenerPDFResult;
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ObtenerPDFCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Only the base completion data survives, and no Result property exists for ObtenerPDF.
        /// </summary>
        public ObtenerPDFCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ObtenerNumeroCreditosRequest {
        
        /// <summary>
        /// ObtenerNumeroCreditos has the smallest body in this file: one list.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Name="ObtenerNumeroCreditos", Namespace="https://www.fel.mx/ConexionRemotaCFDI", Order=0)]
        public ObtenerNumeroCreditosRequestBody Body;
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="https://www.fel.mx/ConexionRemotaCFDI")]
    public partial class ObtenerNumeroCreditosRequestBody {
        
        /// <summary>
        /// This is the sole parameter; if it is null, the ObtenerNumeroCreditos element is sent
        /// with no children.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public ArrayOfString datosUsuario;
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ObtenerNumeroCreditosResponse {
        
        /// <summary>
        /// Reply element ObtenerNumeroCreditosResponse.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Name="ObtenerNumeroCreditosResponse", Namespace="https://www.fel.mx/ConexionRemotaCFDI", Order=0)]
        public ObtenerNumeroCreditosResponseBody Body;
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="https://www.fel.mx/ConexionRemotaCFDI")]
    public partial class ObtenerNumeroCreditosResponseBody {
        
        /// <summary>
        /// Null when the reply lacks ObtenerNumeroCreditosResult.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public ArrayOfString ObtenerNumeroCreditosResult;
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ObtenerNumeroCreditosCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Like the other completion args without Result, it forwards exception, cancelled and
        /// userState to the base and keeps no results.
        /// </summary>
        public ObtenerNumeroCreditosCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
}

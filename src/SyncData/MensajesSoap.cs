/*
 * Request and response messages of the branch synchronisation service. Each message wraps one
 * body element named after the operation (or operation + "Response"), whose children are the
 * parameters or the single ...Result value.
 */
namespace CarWash.SyncData {
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetClientesNuevosRequest {
        
        /// <summary>
        /// With IsWrapped=false the message class adds no wrapper of its own. This member is
        /// written as the body element itself, named after the operation, so Name and Namespace
        /// must equal the service's or the call does not match.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Name="GetClientesNuevos", Namespace="http://www.elbedex.example/sucursal/", Order=0)]
        public GetClientesNuevosRequestBody Body;
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.elbedex.example/sucursal/")]
    public partial class GetClientesNuevosRequestBody {
        
        /// <summary>
        /// Order puts sucursalId first and desde second inside the body element. Unlike the string
        /// members, this int is always written, even when 0.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int sucursalId;
        
        /// <summary>
        /// Written as xs:dateTime. A Utc value carries Z, a Local one its offset, and an
        /// Unspecified one no offset, so the Kind decides how the service reads the instant.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public global::System.DateTime desde;
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetClientesNuevosResponse {
        
        /// <summary>
        /// Its element name is the operation plus "Response" and must be exactly that, or the reply
        /// body is not read into this member.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Name="GetClientesNuevosResponse", Namespace="http://www.elbedex.example/sucursal/", Order=0)]
        public GetClientesNuevosResponseBody Body;
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.elbedex.example/sucursal/")]
    public partial class GetClientesNuevosResponseBody {
        
        /// <summary>
        /// With EmitDefaultValue=false, a null string sends no element at all. On reading, a
        /// missing element leaves the field null, so callers must expect null.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string GetClientesNuevosResult;
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetConveniosNuevosRequest {
        
        /// <summary>
        /// Same body-element pattern as GetClientesNuevos, under the GetConveniosNuevos operation
        /// name.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Name="GetConveniosNuevos", Namespace="http://www.elbedex.example/sucursal/", Order=0)]
        public GetConveniosNuevosRequestBody Body;
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.elbedex.example/sucursal/")]
    public partial class GetConveniosNuevosRequestBody {
        
        /// <summary>
        /// Same parameter order as the clientes request: sucursalId first, always written.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int sucursalId;
        
        /// <summary>
        /// Second parameter. Its DateTime Kind sets the offset sent, as for the clientes request.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public global::System.DateTime desde;
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetConveniosNuevosResponse {
        
        /// <summary>
        /// Reply element for GetConveniosNuevos; its name must match exactly for the reply to be
        /// read.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Name="GetConveniosNuevosResponse", Namespace="http://www.elbedex.example/sucursal/", Order=0)]
        public GetConveniosNuevosResponseBody Body;
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.elbedex.example/sucursal/")]
    public partial class GetConveniosNuevosResponseBody {
        
        /// <summary>
        /// Null when the service sends no element, since defaults are neither written nor filled
        /// in.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string GetConveniosNuevosResult;
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SincronizarConveniosRequest {
        
        /// <summary>
        /// The request element for SincronizarConvenios carries a single string parameter.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Name="SincronizarConvenios", Namespace="http://www.elbedex.example/sucursal/", Order=0)]
        public SincronizarConveniosRequestBody Body;
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.elbedex.example/sucursal/")]
    public partial class SincronizarConveniosRequestBody {
        
        /// <summary>
        /// Sent as the text of one element, so any XML markup inside the string is escaped, not
        /// nested. A null string omits the element.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string xml;
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SincronizarConveniosResponse {
        
        /// <summary>
        /// Reply element for SincronizarConvenios.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Name="SincronizarConveniosResponse", Namespace="http://www.elbedex.example/sucursal/", Order=0)]
        public SincronizarConveniosResponseBody Body;
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.elbedex.example/sucursal/")]
    public partial class SincronizarConveniosResponseBody {
        
        /// <summary>
        /// Without EmitDefaultValue=false a false result is still sent. A missing element leaves
        /// the field at false, so false alone does not show that the service answered.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public bool SincronizarConveniosResult;
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SincronizarClientesRequest {
        
        /// <summary>
        /// The request element for SincronizarClientes carries a single string parameter.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Name="SincronizarClientes", Namespace="http://www.elbedex.example/sucursal/", Order=0)]
        public SincronizarClientesRequestBody Body;
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.elbedex.example/sucursal/")]
    public partial class SincronizarClientesRequestBody {
        
        /// <summary>
        /// As for convenios, the string travels escaped as element text, and a null string omits
        /// the element.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string xml;
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SincronizarClientesResponse {
        
        /// <summary>
        /// Reply element for SincronizarClientes; the name must match exactly.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Name="SincronizarClientesResponse", Namespace="http://www.elbedex.example/sucursal/", Order=0)]
        public SincronizarClientesResponseBody Body;
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.elbedex.example/sucursal/")]
    public partial class SincronizarClientesResponseBody {
        
        /// <summary>
        /// Defaults to false when the reply has no element, the same as an explicit false.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public bool SincronizarClientesResult;
    }
}

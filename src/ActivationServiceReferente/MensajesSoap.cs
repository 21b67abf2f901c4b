/*
 * Request and response messages of the activation service's two operations. Each message wraps
 * one body element named after the operation (or operation + "Response"), whose children are the
 * parameters or the single ...Result value.
 */
namespace CarWash.ActivationServiceReferente {
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ValidarLicenciaRequest {
        
        /// <summary>
        /// With IsWrapped=false no outer element is added for the message class, so this member is
        /// the body's only child, named ValidarLicencia in the service namespace. Changing Name or
        /// Namespace changes the XML the service receives.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Name="ValidarLicencia", Namespace="http://www.elbedex.example/clientes/ActivationService.asmx", Order=0)]
        public ValidarLicenciaRequestBody Body;
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.elbedex.example/clientes/ActivationService.asmx")]
    public partial class ValidarLicenciaRequestBody {
        
        /// <summary>
        /// EmitDefaultValue=false drops a null email from the body instead of writing a nil
        /// element, and Order puts it ahead of macAddress.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string email;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string macAddress;
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ValidarLicenciaResponse {
        
        /// <summary>
        /// The reply body is matched by this element name and namespace, which follow the request's
        /// pattern with Response appended.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Name="ValidarLicenciaResponse", Namespace="http://www.elbedex.example/clientes/ActivationService.asmx", Order=0)]
        public ValidarLicenciaResponseBody Body;
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.elbedex.example/clientes/ActivationService.asmx")]
    public partial class ValidarLicenciaResponseBody {
        
        /// <summary>
        /// Unlike the request fields this has no EmitDefaultValue=false. If the reply omits the
        /// element, the field keeps its default false, which reads the same as an explicit false.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public bool ValidarLicenciaResult;
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ActivarLicenciaRequest {
        
        /// <summary>
        /// Wrapped in an ActivarLicencia element in the service namespace, like the ValidarLicencia
        /// request.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Name="ActivarLicencia", Namespace="http://www.elbedex.example/clientes/ActivationService.asmx", Order=0)]
        public ActivarLicenciaRequestBody Body;
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.elbedex.example/clientes/ActivationService.asmx")]
    public partial class ActivarLicenciaRequestBody {
        
        /// <summary>
        /// Order 0 to 5 fixes the element sequence nombre, email, telefono, claveActivacion,
        /// macAddress, version in the request, and each field drops out of the XML when null.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string nombre;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string email;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string telefono;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string claveActivacion;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string macAddress;
        
        /// <summary>
        /// version is the last element. For example, with only version null, the body carries the
        /// other five elements in their order.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string version;
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ActivarLicenciaResponse {
        
        [global::System.ServiceModel.MessageBodyMemberAttribute(Name="ActivarLicenciaResponse", Namespace="http://www.elbedex.example/clientes/ActivationService.asmx", Order=0)]
        public ActivarLicenciaResponseBody Body;
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.elbedex.example/clientes/ActivationService.asmx")]
    public partial class ActivarLicenciaResponseBody {
        
        /// <summary>
        /// A reply without this element leaves the result null, which ActivarLicencia in the client
        /// passes straight back to its caller.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public Cliente ActivarLicenciaResult;
    }
}

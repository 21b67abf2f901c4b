/*
 * Licence record of the activation service: the program keeps one as Licencia.Cliente and the
 * service's ActivarLicencia answers with one (or with none). TipoLicencia is the licence kind as
 * a number, compared with the int constants Licencia.EnumTipoVersion and LicenseType.
 */
namespace CarWash.ActivationServiceReferente {
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="Cliente", Namespace="http://www.elbedex.example/clientes/ActivationService.asmx")]
    public partial class Cliente {
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string Email { get; set; }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string ClaveActivacion { get; set; }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=2)]
        public global::System.DateTime FechaActivacion { get; set; }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=3)]
        public global::System.DateTime FechaAuditoria { get; set; }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=4)]
        public bool CopiaActiva { get; set; }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=5)]
        public int TipoLicencia { get; set; }
    }
}

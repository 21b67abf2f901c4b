/*
 * The string list that every ConexionRemota32Soap operation sends and answers with, serialised as
 * <ArrayOfString><string>…</string>…</ArrayOfString> in the service's namespace.
 */
namespace CarWash.FacturacionElectronica {
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.CollectionDataContractAttribute(Name="ArrayOfString", Namespace="https://www.fel.mx/ConexionRemotaCFDI", ItemName="string")]
    public class ArrayOfString : global::System.Collections.Generic.List<string> {
    }
}

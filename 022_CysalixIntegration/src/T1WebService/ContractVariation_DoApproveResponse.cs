namespace Cysalix.Integration.T1WebService {
    using System.Diagnostics;
    using System.Xml.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TechnologyOneCorp.com/T1.W1.Public/Services")]
    public partial class ContractVariation_DoApproveResponse : ResponseBase {
    }
}

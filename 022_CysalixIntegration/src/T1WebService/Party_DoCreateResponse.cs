using System.Xml.Serialization;

namespace Cysalix.Integration.T1WebService
{
/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://TechnologyOneCorp.com/T1.W1.Public/Services")]
public class Party_DoCreateResponse : ResponseBase {
    private string partyProfileNameField;
    private string partyNbrField;

    public Party_DoCreateResponse() {
        this.partyNbrField = "";
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string PartyProfileName {
        get {
            return this.partyProfileNameField;
        }
        set {
            this.partyProfileNameField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    [System.ComponentModel.DefaultValueAttribute("")]
    public string PartyNbr {
        get {
            return this.partyNbrField;
        }
        set {
            this.partyNbrField = value;
        }
    }
}
}

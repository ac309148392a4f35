using System.Xml.Serialization;

namespace Cysalix.Integration.T1WebService
{
/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://TechnologyOneCorp.com/T1.W1.Public/Services")]
public class Task_DoCreateResponse : ResponseBase {
    private string taskNumberField;
    private string taskNumberInternalField;

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string TaskNumber {
        get {
            return this.taskNumberField;
        }
        set {
            this.taskNumberField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string TaskNumberInternal {
        get {
            return this.taskNumberInternalField;
        }
        set {
            this.taskNumberInternalField = value;
        }
    }
}
}

namespace Cysalix.Integration.T1WebService {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TechnologyOneCorp.com/T1.W1.Public/Services")]
    public class AttributeField : AttributeBase {
        private string subjectToVariationField;
        
        public AttributeField() {
            this.subjectToVariationField = "";
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string SubjectToVariation {
            get {
                return this.subjectToVariationField;
            }
            set {
                this.subjectToVariationField = value;
            }
        }
    }
}

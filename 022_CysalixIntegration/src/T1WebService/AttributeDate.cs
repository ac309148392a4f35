namespace Cysalix.Integration.T1WebService {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TechnologyOneCorp.com/T1.W1.Public/Services")]
    public class AttributeDate : AttributeBase {
        private string enableRenewDateField;
        
        private string enableExpiryDateField;
        
        public AttributeDate() {
            this.enableRenewDateField = "";
            this.enableExpiryDateField = "";
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string EnableRenewDate {
            get {
                return this.enableRenewDateField;
            }
            set {
                this.enableRenewDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string EnableExpiryDate {
            get {
                return this.enableExpiryDateField;
            }
            set {
                this.enableExpiryDateField = value;
            }
        }
    }
}

namespace Cysalix.Integration.T1WebService {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TechnologyOneCorp.com/T1.W1.Public/Services")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AttributeStatusList))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AttributeCompletionControl))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AttributeField))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AttributeDate))]
    public abstract class AttributeBase : EntityChildBase {
        private string attributeNameField;
        
        private string attributeNameDescriptionField;
        
        private string enableField;
        
        private string levelField;
        
        public AttributeBase() {
            this.attributeNameField = "";
            this.attributeNameDescriptionField = "";
            this.enableField = "";
            this.levelField = "";
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string AttributeName {
            get {
                return this.attributeNameField;
            }
            set {
                this.attributeNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string AttributeNameDescription {
            get {
                return this.attributeNameDescriptionField;
            }
            set {
                this.attributeNameDescriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Enable {
            get {
                return this.enableField;
            }
            set {
                this.enableField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Level {
            get {
                return this.levelField;
            }
            set {
                this.levelField = value;
            }
        }
    }
}

namespace Cysalix.Integration.T1WebService {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TechnologyOneCorp.com/T1.W1.Public/Services")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AttributeBase))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AttributeStatusList))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AttributeCompletionControl))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AttributeField))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AttributeDate))]
    public class EntityChildBase : DataItemBase {
        private string sysKeyField;
        
        /// <remarks/>
        public string SysKey {
            get {
                return this.sysKeyField;
            }
            set {
                this.sysKeyField = value;
            }
        }
    }
}

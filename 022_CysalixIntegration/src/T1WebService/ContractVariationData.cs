namespace Cysalix.Integration.T1WebService {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TechnologyOneCorp.com/T1.W1.Public/Services")]
    public class ContractVariationData {
        
        private ContractVariationHeaderData headerField;
        
        private ContractVariationUserFieldsData userFieldField;
        
        private ContractProfileData contractProfileField;
        
        private ContractScheduleHeaderData[] schedulesField;
        
        private bool loadedField;
        
        private bool templateField;
        
        private bool skipValidationField;
        
        public ContractVariationData() {
            this.loadedField = false;
            this.templateField = false;
            this.skipValidationField = false;
        }
        
        /// <remarks/>
        public ContractVariationHeaderData Header {
            get {
                return this.headerField;
            }
            set {
                this.headerField = value;
            }
        }
        
        /// <remarks/>
        public ContractVariationUserFieldsData UserField {
            get {
                return this.userFieldField;
            }
            set {
                this.userFieldField = value;
            }
        }
        
        /// <remarks/>
        public ContractProfileData ContractProfile {
            get {
                return this.contractProfileField;
            }
            set {
                this.contractProfileField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("ScheduleHeader")]
        public ContractScheduleHeaderData[] Schedules {
            get {
                return this.schedulesField;
            }
            set {
                this.schedulesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool Loaded {
            get {
                return this.loadedField;
            }
            set {
                this.loadedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool Template {
            get {
                return this.templateField;
            }
            set {
                this.templateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool SkipValidation {
            get {
                return this.skipValidationField;
            }
            set {
                this.skipValidationField = value;
            }
        }
    }
}

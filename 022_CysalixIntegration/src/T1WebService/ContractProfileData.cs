namespace Cysalix.Integration.T1WebService {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TechnologyOneCorp.com/T1.W1.Public/Services")]
    public class ContractProfileData {
        
        private ContractProfileHeaderData headerField;
        
        private ChartData chartDataField;
        
        private TemplateContractData[] templateContractsField;
        
        private ContractProfileUserFieldData[] contractUserfieldsField;
        
        private ContractProfileUserFieldData[] contractPartyUserfieldsField;
        
        private ContractProfileUserFieldData[] scheduleUserfieldsField;
        
        private ContractProfileUserFieldData[] scheduleItemUserfieldsField;
        
        private ContractProfileDocumentDefnData[] documentDefnsField;
        
        private bool isReferencedField;
        
        private bool loadedField;
        
        public ContractProfileData() {
            this.isReferencedField = false;
            this.loadedField = false;
        }
        
        /// <remarks/>
        public ContractProfileHeaderData Header {
            get {
                return this.headerField;
            }
            set {
                this.headerField = value;
            }
        }
        
        /// <remarks/>
        public ChartData ChartData {
            get {
                return this.chartDataField;
            }
            set {
                this.chartDataField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("TemplateContract")]
        public TemplateContractData[] TemplateContracts {
            get {
                return this.templateContractsField;
            }
            set {
                this.templateContractsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("ContractProfileUserField")]
        public ContractProfileUserFieldData[] ContractUserfields {
            get {
                return this.contractUserfieldsField;
            }
            set {
                this.contractUserfieldsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("ContractProfileUserField")]
        public ContractProfileUserFieldData[] ContractPartyUserfields {
            get {
                return this.contractPartyUserfieldsField;
            }
            set {
                this.contractPartyUserfieldsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("ContractProfileUserField")]
        public ContractProfileUserFieldData[] ScheduleUserfields {
            get {
                return this.scheduleUserfieldsField;
            }
            set {
                this.scheduleUserfieldsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("ContractProfileUserField")]
        public ContractProfileUserFieldData[] ScheduleItemUserfields {
            get {
                return this.scheduleItemUserfieldsField;
            }
            set {
                this.scheduleItemUserfieldsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("ContractProfileDocumentDefn")]
        public ContractProfileDocumentDefnData[] DocumentDefns {
            get {
                return this.documentDefnsField;
            }
            set {
                this.documentDefnsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool IsReferenced {
            get {
                return this.isReferencedField;
            }
            set {
                this.isReferencedField = value;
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
    }
}

namespace Cysalix.Integration.T1WebService {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TechnologyOneCorp.com/T1.W1.Public/Services")]
    public class ContractScheduleData : ContractScheduleHeaderData {
        
        private ScheduleUserfieldsData userfieldsField;
        
        private ContractScheduleItemData[] scheduleItemsField;
        
        /// <remarks/>
        public ScheduleUserfieldsData Userfields {
            get {
                return this.userfieldsField;
            }
            set {
                this.userfieldsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("ScheduleItems")]
        public ContractScheduleItemData[] ScheduleItems {
            get {
                return this.scheduleItemsField;
            }
            set {
                this.scheduleItemsField = value;
            }
        }
    }
}

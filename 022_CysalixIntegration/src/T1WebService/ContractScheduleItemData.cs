namespace Cysalix.Integration.T1WebService {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TechnologyOneCorp.com/T1.W1.Public/Services")]
    public class ContractScheduleItemData : ContractScheduleItemBaseData {
        
        private string workSystemDescriptionField;
        
        private string taskNbrDescriptionField;
        
        private string mileStnScheduleNumberDescrField;
        
        private string mileStnScheduleItemSeqNbrDescrField;
        
        private string activityCodeDescriptionField;
        
        private string resourceGrpCodeDescriptionField;
        
        private string resourceCodeDescriptionField;
        
        private string purchCtrctProfileNameDescrField;
        
        private string purchCtrctNumberDescrField;
        
        private string purchScheduleSeqNumberDescrField;
        
        private string purchScheduleNumberDescrField;
        
        private string billingWrkshtNameField;
        
        private string billingWrkshtUserField;
        
        private int billingWrkshtItemField;
        
        private string revenueItemTypeDescriptionField;
        
        private string revenueItemCodeDescriptionField;
        
        private string revenueLdgCodeDescriptionField;
        
        private string revenueAccountDescriptionField;
        
        private string costLedgerDescriptionField;
        
        private string costAccountDescriptionField;
        
        private string costResourceGroupDescriptionField;
        
        private string costResourceDescriptionField;
        
        private string fundAccountDescriptionField;
        
        private string retntHeldLdgCodeDescriptionField;
        
        private string retntHeldAccountDescriptionField;
        
        private string retntReleaseLdgCodeDescriptionField;
        
        private string retntReleaseAccountDescriptionField;
        
        private string processingGroupNameField;
        
        private string retntHeldChartNameField;
        
        private string revenueLdgNameField;
        
        private string revenueChartNameField;
        
        private string costChartNameField;
        
        private bool costChartIsWOInterfaceField;
        
        private string costLedgerNameField;
        
        private string retntHeldLdgNameField;
        
        private string retntReleaseChartNameField;
        
        private string retntReleaseLdgNameField;
        
        private string createUserField;
        
        private string createDateField;
        
        private string createTimeField;
        
        private string createDateTimeField;
        
        private string createNodeField;
        
        private string createWindowField;
        
        private string lastModUserField;
        
        private string lastModDateField;
        
        private string lastModTimeField;
        
        private string lastModDateTimeField;
        
        private string lastModNodeField;
        
        private string lastModWindowField;
        
        private int versField;
        
        private bool loadedField;
        
        public ContractScheduleItemData() {
            this.workSystemDescriptionField = "";
            this.taskNbrDescriptionField = "";
            this.mileStnScheduleNumberDescrField = "";
            this.mileStnScheduleItemSeqNbrDescrField = "";
            this.activityCodeDescriptionField = "";
            this.resourceGrpCodeDescriptionField = "";
            this.resourceCodeDescriptionField = "";
            this.purchCtrctProfileNameDescrField = "";
            this.purchCtrctNumberDescrField = "";
            this.purchScheduleSeqNumberDescrField = "";
            this.purchScheduleNumberDescrField = "";
            this.billingWrkshtNameField = "";
            this.billingWrkshtUserField = "";
            this.billingWrkshtItemField = 0;
            this.revenueItemTypeDescriptionField = "";
            this.revenueItemCodeDescriptionField = "";
            this.revenueLdgCodeDescriptionField = "";
            this.revenueAccountDescriptionField = "";
            this.costLedgerDescriptionField = "";
            this.costAccountDescriptionField = "";
            this.costResourceGroupDescriptionField = "";
            this.costResourceDescriptionField = "";
            this.fundAccountDescriptionField = "";
            this.retntHeldLdgCodeDescriptionField = "";
            this.retntHeldAccountDescriptionField = "";
            this.retntReleaseLdgCodeDescriptionField = "";
            this.retntReleaseAccountDescriptionField = "";
            this.processingGroupNameField = "";
            this.retntHeldChartNameField = "";
            this.revenueLdgNameField = "";
            this.revenueChartNameField = "";
            this.costChartNameField = "";
            this.costChartIsWOInterfaceField = false;
            this.costLedgerNameField = "";
            this.retntHeldLdgNameField = "";
            this.retntReleaseChartNameField = "";
            this.retntReleaseLdgNameField = "";
            this.createWindowField = "";
            this.lastModWindowField = "";
            this.loadedField = false;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string WorkSystemDescription {
            get {
                return this.workSystemDescriptionField;
            }
            set {
                this.workSystemDescriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string TaskNbrDescription {
            get {
                return this.taskNbrDescriptionField;
            }
            set {
                this.taskNbrDescriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string MileStnScheduleNumberDescr {
            get {
                return this.mileStnScheduleNumberDescrField;
            }
            set {
                this.mileStnScheduleNumberDescrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string MileStnScheduleItemSeqNbrDescr {
            get {
                return this.mileStnScheduleItemSeqNbrDescrField;
            }
            set {
                this.mileStnScheduleItemSeqNbrDescrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string ActivityCodeDescription {
            get {
                return this.activityCodeDescriptionField;
            }
            set {
                this.activityCodeDescriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string ResourceGrpCodeDescription {
            get {
                return this.resourceGrpCodeDescriptionField;
            }
            set {
                this.resourceGrpCodeDescriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string ResourceCodeDescription {
            get {
                return this.resourceCodeDescriptionField;
            }
            set {
                this.resourceCodeDescriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string PurchCtrctProfileNameDescr {
            get {
                return this.purchCtrctProfileNameDescrField;
            }
            set {
                this.purchCtrctProfileNameDescrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string PurchCtrctNumberDescr {
            get {
                return this.purchCtrctNumberDescrField;
            }
            set {
                this.purchCtrctNumberDescrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string PurchScheduleSeqNumberDescr {
            get {
                return this.purchScheduleSeqNumberDescrField;
            }
            set {
                this.purchScheduleSeqNumberDescrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string PurchScheduleNumberDescr {
            get {
                return this.purchScheduleNumberDescrField;
            }
            set {
                this.purchScheduleNumberDescrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string BillingWrkshtName {
            get {
                return this.billingWrkshtNameField;
            }
            set {
                this.billingWrkshtNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string BillingWrkshtUser {
            get {
                return this.billingWrkshtUserField;
            }
            set {
                this.billingWrkshtUserField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(int), "0")]
        public int BillingWrkshtItem {
            get {
                return this.billingWrkshtItemField;
            }
            set {
                this.billingWrkshtItemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string RevenueItemTypeDescription {
            get {
                return this.revenueItemTypeDescriptionField;
            }
            set {
                this.revenueItemTypeDescriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string RevenueItemCodeDescription {
            get {
                return this.revenueItemCodeDescriptionField;
            }
            set {
                this.revenueItemCodeDescriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string RevenueLdgCodeDescription {
            get {
                return this.revenueLdgCodeDescriptionField;
            }
            set {
                this.revenueLdgCodeDescriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string RevenueAccountDescription {
            get {
                return this.revenueAccountDescriptionField;
            }
            set {
                this.revenueAccountDescriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string CostLedgerDescription {
            get {
                return this.costLedgerDescriptionField;
            }
            set {
                this.costLedgerDescriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string CostAccountDescription {
            get {
                return this.costAccountDescriptionField;
            }
            set {
                this.costAccountDescriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string CostResourceGroupDescription {
            get {
                return this.costResourceGroupDescriptionField;
            }
            set {
                this.costResourceGroupDescriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string CostResourceDescription {
            get {
                return this.costResourceDescriptionField;
            }
            set {
                this.costResourceDescriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string FundAccountDescription {
            get {
                return this.fundAccountDescriptionField;
            }
            set {
                this.fundAccountDescriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string RetntHeldLdgCodeDescription {
            get {
                return this.retntHeldLdgCodeDescriptionField;
            }
            set {
                this.retntHeldLdgCodeDescriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string RetntHeldAccountDescription {
            get {
                return this.retntHeldAccountDescriptionField;
            }
            set {
                this.retntHeldAccountDescriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string RetntReleaseLdgCodeDescription {
            get {
                return this.retntReleaseLdgCodeDescriptionField;
            }
            set {
                this.retntReleaseLdgCodeDescriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string RetntReleaseAccountDescription {
            get {
                return this.retntReleaseAccountDescriptionField;
            }
            set {
                this.retntReleaseAccountDescriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string ProcessingGroupName {
            get {
                return this.processingGroupNameField;
            }
            set {
                this.processingGroupNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string RetntHeldChartName {
            get {
                return this.retntHeldChartNameField;
            }
            set {
                this.retntHeldChartNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string RevenueLdgName {
            get {
                return this.revenueLdgNameField;
            }
            set {
                this.revenueLdgNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string RevenueChartName {
            get {
                return this.revenueChartNameField;
            }
            set {
                this.revenueChartNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string CostChartName {
            get {
                return this.costChartNameField;
            }
            set {
                this.costChartNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool CostChartIsWOInterface {
            get {
                return this.costChartIsWOInterfaceField;
            }
            set {
                this.costChartIsWOInterfaceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string CostLedgerName {
            get {
                return this.costLedgerNameField;
            }
            set {
                this.costLedgerNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string RetntHeldLdgName {
            get {
                return this.retntHeldLdgNameField;
            }
            set {
                this.retntHeldLdgNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string RetntReleaseChartName {
            get {
                return this.retntReleaseChartNameField;
            }
            set {
                this.retntReleaseChartNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string RetntReleaseLdgName {
            get {
                return this.retntReleaseLdgNameField;
            }
            set {
                this.retntReleaseLdgNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CreateUser {
            get {
                return this.createUserField;
            }
            set {
                this.createUserField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CreateDate {
            get {
                return this.createDateField;
            }
            set {
                this.createDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CreateTime {
            get {
                return this.createTimeField;
            }
            set {
                this.createTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CreateDateTime {
            get {
                return this.createDateTimeField;
            }
            set {
                this.createDateTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CreateNode {
            get {
                return this.createNodeField;
            }
            set {
                this.createNodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string CreateWindow {
            get {
                return this.createWindowField;
            }
            set {
                this.createWindowField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string LastModUser {
            get {
                return this.lastModUserField;
            }
            set {
                this.lastModUserField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string LastModDate {
            get {
                return this.lastModDateField;
            }
            set {
                this.lastModDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string LastModTime {
            get {
                return this.lastModTimeField;
            }
            set {
                this.lastModTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string LastModDateTime {
            get {
                return this.lastModDateTimeField;
            }
            set {
                this.lastModDateTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string LastModNode {
            get {
                return this.lastModNodeField;
            }
            set {
                this.lastModNodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string LastModWindow {
            get {
                return this.lastModWindowField;
            }
            set {
                this.lastModWindowField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Vers {
            get {
                return this.versField;
            }
            set {
                this.versField = value;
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

namespace Cysalix.Integration.T1WebService {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TechnologyOneCorp.com/T1.W1.Public/Services")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ContractScheduleData))]
    public class ContractScheduleHeaderData : ContractScheduleBaseData {
        
        private string contractNumberDescriptionField;
        
        private string scheduleNumberField;
        
        private string workSystemDescrField;
        
        private string itemTypeDescrField;
        
        private string companyDescrField;
        
        private string catalogueDescrField;

        private string partyProfileDescrField;
        
        private string partyDescrField;
        
        private string dfltRevenueItemTypeDescrField;
        
        private string dfltRevenueItemCodeDescrField;
        
        private string dfltRevenueLdgCodeDescrField;
        
        private string dfltRevenueAccountDescrField;
        
        private string dfltRevenueLdgNameField;
        
        private string accruedRevenueRecogChartNameField;
        
        private string accruedRevenueRecogLdgCodeDescrField;
        
        private string accruedRevenueRecogLdgNameField;
        
        private string accruedRevenueRecogAccountDescrField;
        
        private string accruedRevenueInvChartNameField;
        
        private string accruedRevenueInvLdgCodeDescrField;
        
        private string accruedRevenueInvLdgNameField;
        
        private string accruedRevenueInvAccountDescrField;
        
        private string defaultCostChartNameField;
        
        private string defaultCostLedgerNameField;
        
        private bool defaultCostChartIsWOInterfaceField;
        
        private string defaultCostLedgerDescriptionField;
        
        private string defaultCostAccountDescriptionField;
        
        private string defaultCostResourceGroupDescriptionField;
        
        private string defaultCostResourceDescriptionField;
        
        private string retntHeldLdgCodeDescrField;
        
        private string retntHeldAccountDescrField;
        
        private string retntReleaseLdgCodeDescrField;
        
        private string retntReleaseAccountDescrField;
        
        private string billingWrkshtIndField;
        
        private string billingWrkshtNameField;
        
        private string billingWrkshtUserField;
        
        private string retntReleaseLdgNameField;
        
        private string retntReleaseChartNameField;
        
        private string dfltRevenueChartNameField;
        
        private string retntHeldChartNameField;
        
        private string retntHeldLdgNameField;
        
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
        
        public ContractScheduleHeaderData() {
            this.contractNumberDescriptionField = "";
            this.scheduleNumberField = "";
            this.workSystemDescrField = "";
            this.itemTypeDescrField = "";
            this.companyDescrField = "";
            this.catalogueDescrField = "";
            this.partyProfileDescrField = "";
            this.partyDescrField = "";
            this.dfltRevenueItemTypeDescrField = "";
            this.dfltRevenueItemCodeDescrField = "";
            this.dfltRevenueLdgCodeDescrField = "";
            this.dfltRevenueAccountDescrField = "";
            this.dfltRevenueLdgNameField = "";
            this.accruedRevenueRecogChartNameField = "";
            this.accruedRevenueRecogLdgCodeDescrField = "";
            this.accruedRevenueRecogLdgNameField = "";
            this.accruedRevenueRecogAccountDescrField = "";
            this.accruedRevenueInvChartNameField = "";
            this.accruedRevenueInvLdgCodeDescrField = "";
            this.accruedRevenueInvLdgNameField = "";
            this.accruedRevenueInvAccountDescrField = "";
            this.defaultCostChartNameField = "";
            this.defaultCostLedgerNameField = "";
            this.defaultCostChartIsWOInterfaceField = false;
            this.defaultCostLedgerDescriptionField = "";
            this.defaultCostAccountDescriptionField = "";
            this.defaultCostResourceGroupDescriptionField = "";
            this.defaultCostResourceDescriptionField = "";
            this.retntHeldLdgCodeDescrField = "";
            this.retntHeldAccountDescrField = "";
            this.retntReleaseLdgCodeDescrField = "";
            this.retntReleaseAccountDescrField = "";
            this.billingWrkshtIndField = "";
            this.billingWrkshtNameField = "";
            this.billingWrkshtUserField = "";
            this.retntReleaseLdgNameField = "";
            this.retntReleaseChartNameField = "";
            this.dfltRevenueChartNameField = "";
            this.retntHeldChartNameField = "";
            this.retntHeldLdgNameField = "";
            this.createWindowField = "";
            this.lastModWindowField = "";
            this.loadedField = false;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string ContractNumberDescription {
            get {
                return this.contractNumberDescriptionField;
            }
            set {
                this.contractNumberDescriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string ScheduleNumber {
            get {
                return this.scheduleNumberField;
            }
            set {
                this.scheduleNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string WorkSystemDescr {
            get {
                return this.workSystemDescrField;
            }
            set {
                this.workSystemDescrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string ItemTypeDescr {
            get {
                return this.itemTypeDescrField;
            }
            set {
                this.itemTypeDescrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string CompanyDescr {
            get {
                return this.companyDescrField;
            }
            set {
                this.companyDescrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string CatalogueDescr {
            get {
                return this.catalogueDescrField;
            }
            set {
                this.catalogueDescrField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string PartyProfileDescr {
            get {
                return this.partyProfileDescrField;
            }
            set {
                this.partyProfileDescrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string PartyDescr {
            get {
                return this.partyDescrField;
            }
            set {
                this.partyDescrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string DfltRevenueItemTypeDescr {
            get {
                return this.dfltRevenueItemTypeDescrField;
            }
            set {
                this.dfltRevenueItemTypeDescrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string DfltRevenueItemCodeDescr {
            get {
                return this.dfltRevenueItemCodeDescrField;
            }
            set {
                this.dfltRevenueItemCodeDescrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string DfltRevenueLdgCodeDescr {
            get {
                return this.dfltRevenueLdgCodeDescrField;
            }
            set {
                this.dfltRevenueLdgCodeDescrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string DfltRevenueAccountDescr {
            get {
                return this.dfltRevenueAccountDescrField;
            }
            set {
                this.dfltRevenueAccountDescrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string DfltRevenueLdgName {
            get {
                return this.dfltRevenueLdgNameField;
            }
            set {
                this.dfltRevenueLdgNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string AccruedRevenueRecogChartName {
            get {
                return this.accruedRevenueRecogChartNameField;
            }
            set {
                this.accruedRevenueRecogChartNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string AccruedRevenueRecogLdgCodeDescr {
            get {
                return this.accruedRevenueRecogLdgCodeDescrField;
            }
            set {
                this.accruedRevenueRecogLdgCodeDescrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string AccruedRevenueRecogLdgName {
            get {
                return this.accruedRevenueRecogLdgNameField;
            }
            set {
                this.accruedRevenueRecogLdgNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string AccruedRevenueRecogAccountDescr {
            get {
                return this.accruedRevenueRecogAccountDescrField;
            }
            set {
                this.accruedRevenueRecogAccountDescrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string AccruedRevenueInvChartName {
            get {
                return this.accruedRevenueInvChartNameField;
            }
            set {
                this.accruedRevenueInvChartNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string AccruedRevenueInvLdgCodeDescr {
            get {
                return this.accruedRevenueInvLdgCodeDescrField;
            }
            set {
                this.accruedRevenueInvLdgCodeDescrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string AccruedRevenueInvLdgName {
            get {
                return this.accruedRevenueInvLdgNameField;
            }
            set {
                this.accruedRevenueInvLdgNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string AccruedRevenueInvAccountDescr {
            get {
                return this.accruedRevenueInvAccountDescrField;
            }
            set {
                this.accruedRevenueInvAccountDescrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string DefaultCostChartName {
            get {
                return this.defaultCostChartNameField;
            }
            set {
                this.defaultCostChartNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string DefaultCostLedgerName {
            get {
                return this.defaultCostLedgerNameField;
            }
            set {
                this.defaultCostLedgerNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool DefaultCostChartIsWOInterface {
            get {
                return this.defaultCostChartIsWOInterfaceField;
            }
            set {
                this.defaultCostChartIsWOInterfaceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string DefaultCostLedgerDescription {
            get {
                return this.defaultCostLedgerDescriptionField;
            }
            set {
                this.defaultCostLedgerDescriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string DefaultCostAccountDescription {
            get {
                return this.defaultCostAccountDescriptionField;
            }
            set {
                this.defaultCostAccountDescriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string DefaultCostResourceGroupDescription {
            get {
                return this.defaultCostResourceGroupDescriptionField;
            }
            set {
                this.defaultCostResourceGroupDescriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string DefaultCostResourceDescription {
            get {
                return this.defaultCostResourceDescriptionField;
            }
            set {
                this.defaultCostResourceDescriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string RetntHeldLdgCodeDescr {
            get {
                return this.retntHeldLdgCodeDescrField;
            }
            set {
                this.retntHeldLdgCodeDescrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string RetntHeldAccountDescr {
            get {
                return this.retntHeldAccountDescrField;
            }
            set {
                this.retntHeldAccountDescrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string RetntReleaseLdgCodeDescr {
            get {
                return this.retntReleaseLdgCodeDescrField;
            }
            set {
                this.retntReleaseLdgCodeDescrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string RetntReleaseAccountDescr {
            get {
                return this.retntReleaseAccountDescrField;
            }
            set {
                this.retntReleaseAccountDescrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string BillingWrkshtInd {
            get {
                return this.billingWrkshtIndField;
            }
            set {
                this.billingWrkshtIndField = value;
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
        public string DfltRevenueChartName {
            get {
                return this.dfltRevenueChartNameField;
            }
            set {
                this.dfltRevenueChartNameField = value;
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

namespace Cysalix.Integration.T1WebService {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TechnologyOneCorp.com/T1.W1.Public/Services")]
    public class ContractProfileHeaderData {
        
        private AttributeStatusList userStatusField;
        
        private AttributeStatusList categoryField;
        
        private AttributeStatusList businessUnitField;
        
        private AttributeCompletionControl practicalCompletionField;
        
        private AttributeCompletionControl finalCompletionField;
        
        private AttributeCompletionControl warrantyDetailsField;
        
        private AttributeField referenceField;
        
        private AttributeField maxContractValueField;
        
        private AttributeField commentsField;
        
        private AttributeField qualificationsField;
        
        private AttributeField reviewField;
        
        private AttributeDate expectedDatesField;
        
        private AttributeDate actualDatesField;
        
        private ContractProfileScheduleOptionsData scheduleOptionsField;
        
        private ContractProfileInvoicingOptions invoicingOptionsField;
        
        private string contractProfileNameField;
        
        private string contractProfileNameDescrField;
        
        private string descriptionField;
        
        private string narrationField;
        
        private string statusField;
        
        private string contractTypeField;
        
        private string calendarNameField;
        
        private string calendarNameDescrField;
        
        private string autoGenerateNbrIndField;
        
        private string chartNameField;
        
        private string chartNameDescrField;
        
        private string processingGroupNameField;
        
        private string mandateContractNarrationField;
        
        private string integrateWithPurchasingField;
        
        private string purchasingVariationMethodField;
        
        private string enableScheduleItemReferenceField;
        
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
        
        public ContractProfileHeaderData() {
            this.contractProfileNameField = "";
            this.contractProfileNameDescrField = "";
            this.descriptionField = "";
            this.narrationField = "";
            this.statusField = "";
            this.contractTypeField = "";
            this.calendarNameField = "";
            this.calendarNameDescrField = "";
            this.autoGenerateNbrIndField = "";
            this.chartNameField = "";
            this.chartNameDescrField = "";
            this.processingGroupNameField = "";
            this.mandateContractNarrationField = "";
            this.integrateWithPurchasingField = "";
            this.purchasingVariationMethodField = "";
            this.enableScheduleItemReferenceField = "";
            this.createWindowField = "";
            this.lastModWindowField = "";
            this.loadedField = false;
        }
        
        /// <remarks/>
        public AttributeStatusList UserStatus {
            get {
                return this.userStatusField;
            }
            set {
                this.userStatusField = value;
            }
        }
        
        /// <remarks/>
        public AttributeStatusList Category {
            get {
                return this.categoryField;
            }
            set {
                this.categoryField = value;
            }
        }
        
        /// <remarks/>
        public AttributeStatusList BusinessUnit {
            get {
                return this.businessUnitField;
            }
            set {
                this.businessUnitField = value;
            }
        }
        
        /// <remarks/>
        public AttributeCompletionControl PracticalCompletion {
            get {
                return this.practicalCompletionField;
            }
            set {
                this.practicalCompletionField = value;
            }
        }
        
        /// <remarks/>
        public AttributeCompletionControl FinalCompletion {
            get {
                return this.finalCompletionField;
            }
            set {
                this.finalCompletionField = value;
            }
        }
        
        /// <remarks/>
        public AttributeCompletionControl WarrantyDetails {
            get {
                return this.warrantyDetailsField;
            }
            set {
                this.warrantyDetailsField = value;
            }
        }
        
        /// <remarks/>
        public AttributeField Reference {
            get {
                return this.referenceField;
            }
            set {
                this.referenceField = value;
            }
        }
        
        /// <remarks/>
        public AttributeField MaxContractValue {
            get {
                return this.maxContractValueField;
            }
            set {
                this.maxContractValueField = value;
            }
        }
        
        /// <remarks/>
        public AttributeField Comments {
            get {
                return this.commentsField;
            }
            set {
                this.commentsField = value;
            }
        }
        
        /// <remarks/>
        public AttributeField Qualifications {
            get {
                return this.qualificationsField;
            }
            set {
                this.qualificationsField = value;
            }
        }
        
        /// <remarks/>
        public AttributeField Review {
            get {
                return this.reviewField;
            }
            set {
                this.reviewField = value;
            }
        }
        
        /// <remarks/>
        public AttributeDate ExpectedDates {
            get {
                return this.expectedDatesField;
            }
            set {
                this.expectedDatesField = value;
            }
        }
        
        /// <remarks/>
        public AttributeDate ActualDates {
            get {
                return this.actualDatesField;
            }
            set {
                this.actualDatesField = value;
            }
        }
        
        /// <remarks/>
        public ContractProfileScheduleOptionsData ScheduleOptions {
            get {
                return this.scheduleOptionsField;
            }
            set {
                this.scheduleOptionsField = value;
            }
        }
        
        /// <remarks/>
        public ContractProfileInvoicingOptions InvoicingOptions {
            get {
                return this.invoicingOptionsField;
            }
            set {
                this.invoicingOptionsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string ContractProfileName {
            get {
                return this.contractProfileNameField;
            }
            set {
                this.contractProfileNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string ContractProfileNameDescr {
            get {
                return this.contractProfileNameDescrField;
            }
            set {
                this.contractProfileNameDescrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Narration {
            get {
                return this.narrationField;
            }
            set {
                this.narrationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string ContractType {
            get {
                return this.contractTypeField;
            }
            set {
                this.contractTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string CalendarName {
            get {
                return this.calendarNameField;
            }
            set {
                this.calendarNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string CalendarNameDescr {
            get {
                return this.calendarNameDescrField;
            }
            set {
                this.calendarNameDescrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string AutoGenerateNbrInd {
            get {
                return this.autoGenerateNbrIndField;
            }
            set {
                this.autoGenerateNbrIndField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string ChartName {
            get {
                return this.chartNameField;
            }
            set {
                this.chartNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string ChartNameDescr {
            get {
                return this.chartNameDescrField;
            }
            set {
                this.chartNameDescrField = value;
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
        public string MandateContractNarration {
            get {
                return this.mandateContractNarrationField;
            }
            set {
                this.mandateContractNarrationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string IntegrateWithPurchasing {
            get {
                return this.integrateWithPurchasingField;
            }
            set {
                this.integrateWithPurchasingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string PurchasingVariationMethod {
            get {
                return this.purchasingVariationMethodField;
            }
            set {
                this.purchasingVariationMethodField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string EnableScheduleItemReference {
            get {
                return this.enableScheduleItemReferenceField;
            }
            set {
                this.enableScheduleItemReferenceField = value;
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

namespace Cysalix.Integration.T1WebService {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TechnologyOneCorp.com/T1.W1.Public/Services")]
    public partial class ContractSchedule_DoReadResponse : ResponseBase {
        
        private ContractScheduleData contractScheduleField;
        
        private bool loadedField;
        
        public ContractSchedule_DoReadResponse() {
            this.loadedField = false;
        }
        
        /// <remarks/>
        public ContractScheduleData ContractSchedule {
            get {
                return this.contractScheduleField;
            }
            set {
                this.contractScheduleField = value;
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TechnologyOneCorp.com/T1.W1.Public/Services")]
    public partial class ContractSchedule_DoUpdateResponse : ResponseBase {
        
        private int[] newScheduleItemsField;
        
        private string contractProfileNameField;
        
        private string contractNumberField;
        
        private int scheduleNumberField;
        
        private int versField;
        
        public ContractSchedule_DoUpdateResponse() {
            this.contractProfileNameField = "";
            this.contractNumberField = "";
            this.scheduleNumberField = 0;
        }
        
        /// <remarks/>
        public int[] NewScheduleItems {
            get {
                return this.newScheduleItemsField;
            }
            set {
                this.newScheduleItemsField = value;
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
        public string ContractNumber {
            get {
                return this.contractNumberField;
            }
            set {
                this.contractNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0)]
        public int ScheduleNumber {
            get {
                return this.scheduleNumberField;
            }
            set {
                this.scheduleNumberField = value;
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
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TechnologyOneCorp.com/T1.W1.Public/Services")]
    public partial class ContractSchedule_DoCreateResponse : ResponseBase {
        
        private string contractProfileNameField;
        
        private string contractNumberField;
        
        private int scheduleNumberField;
        
        private int versField;
        
        public ContractSchedule_DoCreateResponse() {
            this.contractProfileNameField = "";
            this.contractNumberField = "";
            this.scheduleNumberField = 0;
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
        public string ContractNumber {
            get {
                return this.contractNumberField;
            }
            set {
                this.contractNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0)]
        public int ScheduleNumber {
            get {
                return this.scheduleNumberField;
            }
            set {
                this.scheduleNumberField = value;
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
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TechnologyOneCorp.com/T1.W1.Public/Services")]
    public partial class ContractParty_DoCreateResponse : ResponseBase {
        
        private string ctrctProfNameField;
        
        private string ctrctNbriField;
        
        private string partyProfNameField;
        
        private string partyNbrField;
        
        private int versField;
        
        public ContractParty_DoCreateResponse() {
            this.ctrctProfNameField = "";
            this.ctrctNbriField = "";
            this.partyProfNameField = "";
            this.partyNbrField = "";
            this.versField = 0;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string CtrctProfName {
            get {
                return this.ctrctProfNameField;
            }
            set {
                this.ctrctProfNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string CtrctNbri {
            get {
                return this.ctrctNbriField;
            }
            set {
                this.ctrctNbriField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string PartyProfName {
            get {
                return this.partyProfNameField;
            }
            set {
                this.partyProfNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string PartyNbr {
            get {
                return this.partyNbrField;
            }
            set {
                this.partyNbrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0)]
        public int Vers {
            get {
                return this.versField;
            }
            set {
                this.versField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TechnologyOneCorp.com/T1.W1.Public/Services")]
    public partial class Contract_DoDefaultResponse : ResponseBase {
        
        private ContractData contractField;
        
        /// <remarks/>
        public ContractData Contract {
            get {
                return this.contractField;
            }
            set {
                this.contractField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TechnologyOneCorp.com/T1.W1.Public/Services")]
    public partial class ContractData {
        
        private ContractProfileData contractProfileField;
        
        private ContractHeaderData headerField;
        
        private ContractVariationData currentVariationField;
        
        private ContractVariationData[] variationsField;
        
        private ContractQualificationData[] qualificationsField;
        
        private ContractScheduleHeaderData[] schedulesField;
        
        private ContractPartyHeaderData[] partiesField;
        
        private bool loadedField;
        
        private string hasVariationsField;
        
        private string attachmentsField;
        
        public ContractData() {
            this.loadedField = false;
            this.hasVariationsField = "";
            this.attachmentsField = "";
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
        public ContractHeaderData Header {
            get {
                return this.headerField;
            }
            set {
                this.headerField = value;
            }
        }
        
        /// <remarks/>
        public ContractVariationData CurrentVariation {
            get {
                return this.currentVariationField;
            }
            set {
                this.currentVariationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("ContractVariation")]
        public ContractVariationData[] Variations {
            get {
                return this.variationsField;
            }
            set {
                this.variationsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("ContractQualification")]
        public ContractQualificationData[] Qualifications {
            get {
                return this.qualificationsField;
            }
            set {
                this.qualificationsField = value;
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
        [System.Xml.Serialization.XmlArrayItemAttribute("ContractPartyHeader")]
        public ContractPartyHeaderData[] Parties {
            get {
                return this.partiesField;
            }
            set {
                this.partiesField = value;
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
        [System.ComponentModel.DefaultValueAttribute("")]
        public string HasVariations {
            get {
                return this.hasVariationsField;
            }
            set {
                this.hasVariationsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Attachments {
            get {
                return this.attachmentsField;
            }
            set {
                this.attachmentsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TechnologyOneCorp.com/T1.W1.Public/Services")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ContractHeaderData))]
    public partial class ContractBaseData {
        
        private Property sponsorField;
        
        private Property userStatusField;
        
        private Property categoryField;
        
        private Property businessUnitField;
        
        private StatusDate practicalCompletionField;
        
        private StatusDate finalCompletionField;
        
        private StatusDate warrantyDetailsField;
        
        private ContractDate expectedDatesField;
        
        private ContractDate actualDatesField;
        
        private string contractProfileNameField;
        
        private string contractNumberiField;
        
        private string contractNumberField;
        
        private string descriptionField;
        
        private string narrationField;
        
        private string approvalStatusField;
        
        private string approvalDateField;
        
        private string approvalUserField;
        
        private string effectiveDateField;
        
        private System.DateTime completionDateField;
        
        private string templateIndField;
        
        private string commentsField;
        
        private string approvedContractValueField;
        
        private string parentContractNumberField;
        
        private string contractLevelField;
        
        private string headerContractNumberField;
        
        private string completionStageField;
        
        private string referenceField;
        
        private decimal maximumValueField;
        
        private string statusField;
        
        public ContractBaseData() {
            this.contractProfileNameField = "";
            this.contractNumberiField = "";
            this.contractNumberField = "";
            this.descriptionField = "";
            this.narrationField = "";
            this.approvalStatusField = "";
            this.approvalDateField = "";
            this.approvalUserField = "";
            this.effectiveDateField = "";
            this.templateIndField = "";
            this.commentsField = "";
            this.approvedContractValueField = "";
            this.parentContractNumberField = "";
            this.contractLevelField = "";
            this.headerContractNumberField = "";
            this.completionStageField = "";
            this.referenceField = "";
            this.maximumValueField = ((decimal)(0));
            this.statusField = "I";
        }
        
        /// <remarks/>
        public Property Sponsor {
            get {
                return this.sponsorField;
            }
            set {
                this.sponsorField = value;
            }
        }
        
        /// <remarks/>
        public Property UserStatus {
            get {
                return this.userStatusField;
            }
            set {
                this.userStatusField = value;
            }
        }
        
        /// <remarks/>
        public Property Category {
            get {
                return this.categoryField;
            }
            set {
                this.categoryField = value;
            }
        }
        
        /// <remarks/>
        public Property BusinessUnit {
            get {
                return this.businessUnitField;
            }
            set {
                this.businessUnitField = value;
            }
        }
        
        /// <remarks/>
        public StatusDate PracticalCompletion {
            get {
                return this.practicalCompletionField;
            }
            set {
                this.practicalCompletionField = value;
            }
        }
        
        /// <remarks/>
        public StatusDate FinalCompletion {
            get {
                return this.finalCompletionField;
            }
            set {
                this.finalCompletionField = value;
            }
        }
        
        /// <remarks/>
        public StatusDate WarrantyDetails {
            get {
                return this.warrantyDetailsField;
            }
            set {
                this.warrantyDetailsField = value;
            }
        }
        
        /// <remarks/>
        public ContractDate ExpectedDates {
            get {
                return this.expectedDatesField;
            }
            set {
                this.expectedDatesField = value;
            }
        }
        
        /// <remarks/>
        public ContractDate ActualDates {
            get {
                return this.actualDatesField;
            }
            set {
                this.actualDatesField = value;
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
        public string ContractNumberi {
            get {
                return this.contractNumberiField;
            }
            set {
                this.contractNumberiField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string ContractNumber {
            get {
                return this.contractNumberField;
            }
            set {
                this.contractNumberField = value;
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
        public string ApprovalStatus {
            get {
                return this.approvalStatusField;
            }
            set {
                this.approvalStatusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string ApprovalDate {
            get {
                return this.approvalDateField;
            }
            set {
                this.approvalDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string ApprovalUser {
            get {
                return this.approvalUserField;
            }
            set {
                this.approvalUserField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string EffectiveDate {
            get {
                return this.effectiveDateField;
            }
            set {
                this.effectiveDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime CompletionDate {
            get {
                return this.completionDateField;
            }
            set {
                this.completionDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string TemplateInd {
            get {
                return this.templateIndField;
            }
            set {
                this.templateIndField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Comments {
            get {
                return this.commentsField;
            }
            set {
                this.commentsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string ApprovedContractValue {
            get {
                return this.approvedContractValueField;
            }
            set {
                this.approvedContractValueField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string ParentContractNumber {
            get {
                return this.parentContractNumberField;
            }
            set {
                this.parentContractNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string ContractLevel {
            get {
                return this.contractLevelField;
            }
            set {
                this.contractLevelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string HeaderContractNumber {
            get {
                return this.headerContractNumberField;
            }
            set {
                this.headerContractNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string CompletionStage {
            get {
                return this.completionStageField;
            }
            set {
                this.completionStageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Reference {
            get {
                return this.referenceField;
            }
            set {
                this.referenceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        public decimal MaximumValue {
            get {
                return this.maximumValueField;
            }
            set {
                this.maximumValueField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("I")]
        public string Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TechnologyOneCorp.com/T1.W1.Public/Services")]
    public partial class ContractHeaderData : ContractBaseData {
        
        private string contractTypeField;
        
        private string contractCreateUserField;
        
        private string contractCreateDateField;
        
        private string contractCreateTimeField;
        
        private string contractCreateNodeField;
        
        private string contractCreateWindowField;
        
        private string contractLastModUserField;
        
        private string contractLastModDateField;
        
        private string contractLastModTimeField;
        
        private string contractLastModNodeField;
        
        private string contractLastModWindowField;
        
        private string variationCreateUserField;
        
        private string variationCreateDateField;
        
        private string variationCreateTimeField;
        
        private string variationCreateNodeField;
        
        private string variationCreateWindowField;
        
        private string variationLastModUserField;
        
        private string variationLastModDateField;
        
        private string variationLastModTimeField;
        
        private string variationLastModNodeField;
        
        private string variationLastModWindowField;
        
        private int versField;
        
        private bool loadedField;
        
        public ContractHeaderData() {
            this.contractTypeField = "";
            this.contractCreateUserField = "";
            this.contractCreateDateField = "";
            this.contractCreateTimeField = "";
            this.contractCreateNodeField = "";
            this.contractCreateWindowField = "";
            this.contractLastModUserField = "";
            this.contractLastModDateField = "";
            this.contractLastModTimeField = "";
            this.contractLastModNodeField = "";
            this.contractLastModWindowField = "";
            this.variationCreateUserField = "";
            this.variationCreateDateField = "";
            this.variationCreateTimeField = "";
            this.variationCreateNodeField = "";
            this.variationCreateWindowField = "";
            this.variationLastModUserField = "";
            this.variationLastModDateField = "";
            this.variationLastModTimeField = "";
            this.variationLastModNodeField = "";
            this.variationLastModWindowField = "";
            this.loadedField = false;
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
        public string ContractCreateUser {
            get {
                return this.contractCreateUserField;
            }
            set {
                this.contractCreateUserField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string ContractCreateDate {
            get {
                return this.contractCreateDateField;
            }
            set {
                this.contractCreateDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string ContractCreateTime {
            get {
                return this.contractCreateTimeField;
            }
            set {
                this.contractCreateTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string ContractCreateNode {
            get {
                return this.contractCreateNodeField;
            }
            set {
                this.contractCreateNodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string ContractCreateWindow {
            get {
                return this.contractCreateWindowField;
            }
            set {
                this.contractCreateWindowField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string ContractLastModUser {
            get {
                return this.contractLastModUserField;
            }
            set {
                this.contractLastModUserField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string ContractLastModDate {
            get {
                return this.contractLastModDateField;
            }
            set {
                this.contractLastModDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string ContractLastModTime {
            get {
                return this.contractLastModTimeField;
            }
            set {
                this.contractLastModTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string ContractLastModNode {
            get {
                return this.contractLastModNodeField;
            }
            set {
                this.contractLastModNodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string ContractLastModWindow {
            get {
                return this.contractLastModWindowField;
            }
            set {
                this.contractLastModWindowField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string VariationCreateUser {
            get {
                return this.variationCreateUserField;
            }
            set {
                this.variationCreateUserField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string VariationCreateDate {
            get {
                return this.variationCreateDateField;
            }
            set {
                this.variationCreateDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string VariationCreateTime {
            get {
                return this.variationCreateTimeField;
            }
            set {
                this.variationCreateTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string VariationCreateNode {
            get {
                return this.variationCreateNodeField;
            }
            set {
                this.variationCreateNodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string VariationCreateWindow {
            get {
                return this.variationCreateWindowField;
            }
            set {
                this.variationCreateWindowField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string VariationLastModUser {
            get {
                return this.variationLastModUserField;
            }
            set {
                this.variationLastModUserField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string VariationLastModDate {
            get {
                return this.variationLastModDateField;
            }
            set {
                this.variationLastModDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string VariationLastModTime {
            get {
                return this.variationLastModTimeField;
            }
            set {
                this.variationLastModTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string VariationLastModNode {
            get {
                return this.variationLastModNodeField;
            }
            set {
                this.variationLastModNodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string VariationLastModWindow {
            get {
                return this.variationLastModWindowField;
            }
            set {
                this.variationLastModWindowField = value;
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TechnologyOneCorp.com/T1.W1.Public/Services")]
    public partial class ContractDate {
        
        private System.DateTime startField;
        
        private System.DateTime finishField;
        
        private System.DateTime renewField;
        
        private System.DateTime expiryField;
        
        public ContractDate() {
            this.startField = new System.DateTime(599266080000000000L);
            this.finishField = new System.DateTime(599266080000000000L);
            this.renewField = new System.DateTime(599266080000000000L);
            this.expiryField = new System.DateTime(599266080000000000L);
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(System.DateTime), "1900-01-01T00:00:00")]
        public System.DateTime Start {
            get {
                return this.startField;
            }
            set {
                this.startField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(System.DateTime), "1900-01-01T00:00:00")]
        public System.DateTime Finish {
            get {
                return this.finishField;
            }
            set {
                this.finishField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(System.DateTime), "1900-01-01T00:00:00")]
        public System.DateTime Renew {
            get {
                return this.renewField;
            }
            set {
                this.renewField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(System.DateTime), "1900-01-01T00:00:00")]
        public System.DateTime Expiry {
            get {
                return this.expiryField;
            }
            set {
                this.expiryField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TechnologyOneCorp.com/T1.W1.Public/Services")]
    public partial class ContractQualificationData {
        
        private ContractQualificationUserFieldData userFieldsField;
        
        private UserFieldDefinition[] qualificationUserfieldField;
        
        private int sequenceNbrField;
        
        private string contractProfileNameField;
        
        private string contractNumberInternalField;
        
        private string qualificationTypeCodeField;
        
        private string qualificationTypeDescrField;
        
        private string qualificationNameField;
        
        private string contractQualificationCommentsField;
        
        private string qualificationAmtField;
        
        private string qualificationMandatoryIndField;
        
        private string qualificationDescrField;
        
        private string qualificationNarrField;
        
        private string qualificationStatusField;
        
        private string qualificationEnableAmtIndField;
        
        public ContractQualificationData() {
            this.sequenceNbrField = 0;
            this.contractProfileNameField = "";
            this.contractNumberInternalField = "";
            this.qualificationTypeCodeField = "";
            this.qualificationTypeDescrField = "";
            this.qualificationNameField = "";
            this.contractQualificationCommentsField = "";
            this.qualificationAmtField = "";
            this.qualificationMandatoryIndField = "";
            this.qualificationDescrField = "";
            this.qualificationNarrField = "";
            this.qualificationStatusField = "";
            this.qualificationEnableAmtIndField = "";
        }
        
        /// <remarks/>
        public ContractQualificationUserFieldData UserFields {
            get {
                return this.userFieldsField;
            }
            set {
                this.userFieldsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("QualificationUserField")]
        public UserFieldDefinition[] QualificationUserfield {
            get {
                return this.qualificationUserfieldField;
            }
            set {
                this.qualificationUserfieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0)]
        public int SequenceNbr {
            get {
                return this.sequenceNbrField;
            }
            set {
                this.sequenceNbrField = value;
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
        public string ContractNumberInternal {
            get {
                return this.contractNumberInternalField;
            }
            set {
                this.contractNumberInternalField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string QualificationTypeCode {
            get {
                return this.qualificationTypeCodeField;
            }
            set {
                this.qualificationTypeCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string QualificationTypeDescr {
            get {
                return this.qualificationTypeDescrField;
            }
            set {
                this.qualificationTypeDescrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string QualificationName {
            get {
                return this.qualificationNameField;
            }
            set {
                this.qualificationNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string ContractQualificationComments {
            get {
                return this.contractQualificationCommentsField;
            }
            set {
                this.contractQualificationCommentsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string QualificationAmt {
            get {
                return this.qualificationAmtField;
            }
            set {
                this.qualificationAmtField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string QualificationMandatoryInd {
            get {
                return this.qualificationMandatoryIndField;
            }
            set {
                this.qualificationMandatoryIndField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string QualificationDescr {
            get {
                return this.qualificationDescrField;
            }
            set {
                this.qualificationDescrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string QualificationNarr {
            get {
                return this.qualificationNarrField;
            }
            set {
                this.qualificationNarrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string QualificationStatus {
            get {
                return this.qualificationStatusField;
            }
            set {
                this.qualificationStatusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string QualificationEnableAmtInd {
            get {
                return this.qualificationEnableAmtIndField;
            }
            set {
                this.qualificationEnableAmtIndField = value;
            }
        }
    }
}

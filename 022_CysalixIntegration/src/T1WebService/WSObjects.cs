namespace Cysalix.Integration.T1WebService {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TechnologyOneCorp.com/T1.W1.Public/Services")]
    public partial class Activity_DoGetListResponse : ResponseBase {
        
        private ActivityItem[] activitiesField;
        
        public ActivityItem[] Activities {
            get {
                return this.activitiesField;
            }
            set {
                this.activitiesField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TechnologyOneCorp.com/T1.W1.Public/Services")]
    public partial class Activity_DoReadResponse : ResponseBase {
        
        private Activity activityField;
        
        public Activity Activity {
            get {
                return this.activityField;
            }
            set {
                this.activityField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TechnologyOneCorp.com/T1.W1.Public/Services")]
    public partial class Project_DoGetListResponseV2 : ResponseBase {
        
        private ProjectSummaryV2[] projectsField;
        
        public ProjectSummaryV2[] Projects {
            get {
                return this.projectsField;
            }
            set {
                this.projectsField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TechnologyOneCorp.com/T1.W1.Public/Services")]
    public partial class Project_DoGetListResponse : ResponseBase {
        
        private ProjectItem[] projectsField;
        
        public ProjectItem[] Projects {
            get {
                return this.projectsField;
            }
            set {
                this.projectsField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TechnologyOneCorp.com/T1.W1.Public/Services")]
    public partial class Project_DoReadResponseV2 : T1WebService.ResponseBase {
        
        private ProjectV2 projectField;
    
        private Project_ContractRate[] contractRatesField;
    
        private Project_FixedPricedSchedule[] fixedPriceSchedulesField;

        private Project_OperationalItem[] operationalItemsField;
        
        public ProjectV2 Project {
            get {
                return this.projectField;
            }
            set {
                this.projectField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("ContractRate")]
        public Project_ContractRate[] ContractRates {
            get {
                return this.contractRatesField;
            }
            set {
                this.contractRatesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("FixedPriceSchedule")]
        public Project_FixedPricedSchedule[] FixedPriceSchedules {
            get {
                return this.fixedPriceSchedulesField;
            }
            set { 
                this.fixedPriceSchedulesField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("OperationalItem")]
        public Project_OperationalItem[] OperationalItems {
            get {
                return this.operationalItemsField;
            }
            set {
                this.operationalItemsField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TechnologyOneCorp.com/T1.W1.Public/Services")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ProjectV2))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ProjectBase))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Project))]
    public partial class ProjectBaseV2 {
        
        private string[] captialComponentsField;
        
        private string[] operatingComponentsField;
        
        private string[] generalComponentsField;
        
        private AttachmentDetailsItem[] attachmentsField;
        
        private UserFieldData[] userFieldsField;
        
        private SelectionCodeData[] selectionCodesField;

        private string windowNameField;

        private string workSystemNameField;
        
        private string projectCodeField;
        
        private string templateProjectCodeField;
        
        private string descriptionField;
        
        private string narrationField;
        
        private string updateStageField;
        
        private string templateIndField;
        
        private string capitalWorkIndField;
        
        private string operatingWorkIndField;
        
        private string generalWorkIndField;
        
        private string outstandingCapitalCostOptnField;
        
        private string projectManagerField;
        
        private string parentProjectCodeField;
        
        private string estimatedStartDateField;
        
        private string estimatedFinishDateField;
        
        private string projectStartDateField;
        
        private string projectFinishDateField;
        
        private string percentCompleteField;
        
        private string forceTaskActivitiesIndField;
        
        private string limitTaskActualsOptionField;
        
        private string limitTaskActualsIndField;
        
        private string updateFcstVarFinOptnField;
        
        private string updateFcstVarFinIndField;
        
        private string stopRequisitionsIndField;
        
        private string stopRequisitionsEffDateField;
        
        private string stopRequisitionsCommentField;
        
        private string stopTasksIndField;
        
        private string stopTasksEffDateField;
        
        private string stopTasksCommentField;
        
        private string stopBillingIndField;
        
        private string stopBillingEffDateField;
        
        private string stopBillingCommentField;
        
        private string forceActivityBudgetRateIndField;
        
        private string forceActivityBudgetRateOptionField;
        
        private string projectBillingTypeField;
        
        private string billingGenerateSeparateBillIndField;
        
        private string billingLdgCodeField;
        
        private string billingAccnbriField;
        
        private string billingRechResGroupField;
        
        private string billingRechResCodeField;
        
        private string billingDocDefnNameField;
        
        private string billingVatRateCodeField;
        
        private string billingAccRevItemTypeIndField;
        
        private string billingAccRevLdgCodeField;
        
        private string billingAccRevAccnbriField;
        
        private string billingItemCodeField;
        
        private string billingTypeField;
        
        private string billingMethodField;
        
        private string billingLimitIndField;
        
        private string billingLimitAmtField;
        
        private string billingLimitRevEstIndField;
        
        private string billingCommentField;
        
        private string billingTermsDaysField;
        
        private string defaultInvoiceLdgCodeField;
        
        private string defaultInvoiceAccnbriField;
        
        private string defaultInvoiceDocDefnNameField;
        
        private string defaultVatRateCodeField;
        
        private string defaultRevenueItemCodeField;
        
        private string defaultRechargeLdgCodeField;
        
        private string defaultRechargeAccnbriField;
        
        private string defaultRechargeDocDefnNameField;
        
        private string defaultRechargeItemCodeField;
        
        private string billAddressCodeField;
        
        private string billPrintIndField;
        
        private string billFaxIndField;
        
        private string billEmailIndField;
        
        private string billEmailAttachField;
        
        private string billEmailSepField;
        
        private string billEmailQuoteField;
        
        private string billExportIndField;
        
        private string billSuppressIndField;
        
        private string contractRatesIndField;
        
        private string milestoneBasisField;
        
        private string revenueRecognitionIndField;
        
        private string revenueLdgCodeField;
        
        private string revenueAccnbriField;
        
        private string revenueDocDefnNameField;
        
        private string revenueVATTypeField;
        
        private string revenueVATRateTypeField;
        
        private string revenueVATRateCodeField;
        
        private string revenueItemTypeField;
        
        private string revenueItemCodeField;
        
        private string revenueLimitIndField;
        
        private string revenueLimitAmtField;
        
        private string revenueLimitRevEstIndField;
        
        private bool performCommitField;
        
        private bool performSetDefaultsField;

        private bool performReadAttachmentsField;

        private bool performTaskStatusUpdateField;
        
        public ProjectBaseV2() {
            this.performCommitField = true;
            this.performSetDefaultsField = true;
            this.performReadAttachmentsField = false;
            this.performTaskStatusUpdateField = false;
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Capital")]
        public string[] CaptialComponents {
            get {
                return this.captialComponentsField;
            }
            set {
                this.captialComponentsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Operating")]
        public string[] OperatingComponents {
            get {
                return this.operatingComponentsField;
            }
            set {
                this.operatingComponentsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("General")]
        public string[] GeneralComponents {
            get {
                return this.generalComponentsField;
            }
            set {
                this.generalComponentsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Attachment")]
        public AttachmentDetailsItem[] Attachments {
            get {
                return this.attachmentsField;
            }
            set {
                this.attachmentsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("UserField")]
        public UserFieldData[] UserFields {
            get {
                return this.userFieldsField;
            }
            set {
                this.userFieldsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("SelectionCode")]
        public SelectionCodeData[] SelectionCodes {
            get {
                return this.selectionCodesField;
            }
            set {
                this.selectionCodesField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string WorkSystemName {
            get {
                return this.workSystemNameField;
            }
            set {
                this.workSystemNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ProjectCode {
            get {
                return this.projectCodeField;
            }
            set {
                this.projectCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TemplateProjectCode {
            get {
                return this.templateProjectCodeField;
            }
            set {
                this.templateProjectCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Narration {
            get {
                return this.narrationField;
            }
            set {
                this.narrationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string UpdateStage {
            get {
                return this.updateStageField;
            }
            set {
                this.updateStageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TemplateInd {
            get {
                return this.templateIndField;
            }
            set {
                this.templateIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CapitalWorkInd {
            get {
                return this.capitalWorkIndField;
            }
            set {
                this.capitalWorkIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string OperatingWorkInd {
            get {
                return this.operatingWorkIndField;
            }
            set {
                this.operatingWorkIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string GeneralWorkInd {
            get {
                return this.generalWorkIndField;
            }
            set {
                this.generalWorkIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string OutstandingCapitalCostOptn {
            get {
                return this.outstandingCapitalCostOptnField;
            }
            set {
                this.outstandingCapitalCostOptnField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ProjectManager {
            get {
                return this.projectManagerField;
            }
            set {
                this.projectManagerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ParentProjectCode {
            get {
                return this.parentProjectCodeField;
            }
            set {
                this.parentProjectCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string EstimatedStartDate {
            get {
                return this.estimatedStartDateField;
            }
            set {
                this.estimatedStartDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string EstimatedFinishDate {
            get {
                return this.estimatedFinishDateField;
            }
            set {
                this.estimatedFinishDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ProjectStartDate {
            get {
                return this.projectStartDateField;
            }
            set {
                this.projectStartDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ProjectFinishDate {
            get {
                return this.projectFinishDateField;
            }
            set {
                this.projectFinishDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PercentComplete {
            get {
                return this.percentCompleteField;
            }
            set {
                this.percentCompleteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ForceTaskActivitiesInd {
            get {
                return this.forceTaskActivitiesIndField;
            }
            set {
                this.forceTaskActivitiesIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string LimitTaskActualsOption {
            get {
                return this.limitTaskActualsOptionField;
            }
            set {
                this.limitTaskActualsOptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string LimitTaskActualsInd {
            get {
                return this.limitTaskActualsIndField;
            }
            set {
                this.limitTaskActualsIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string UpdateFcstVarFinOptn {
            get {
                return this.updateFcstVarFinOptnField;
            }
            set {
                this.updateFcstVarFinOptnField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string UpdateFcstVarFinInd {
            get {
                return this.updateFcstVarFinIndField;
            }
            set {
                this.updateFcstVarFinIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string StopRequisitionsInd {
            get {
                return this.stopRequisitionsIndField;
            }
            set {
                this.stopRequisitionsIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string StopRequisitionsEffDate {
            get {
                return this.stopRequisitionsEffDateField;
            }
            set {
                this.stopRequisitionsEffDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string StopRequisitionsComment {
            get {
                return this.stopRequisitionsCommentField;
            }
            set {
                this.stopRequisitionsCommentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string StopTasksInd {
            get {
                return this.stopTasksIndField;
            }
            set {
                this.stopTasksIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string StopTasksEffDate {
            get {
                return this.stopTasksEffDateField;
            }
            set {
                this.stopTasksEffDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string StopTasksComment {
            get {
                return this.stopTasksCommentField;
            }
            set {
                this.stopTasksCommentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string StopBillingInd {
            get {
                return this.stopBillingIndField;
            }
            set {
                this.stopBillingIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string StopBillingEffDate {
            get {
                return this.stopBillingEffDateField;
            }
            set {
                this.stopBillingEffDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string StopBillingComment {
            get {
                return this.stopBillingCommentField;
            }
            set {
                this.stopBillingCommentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ForceActivityBudgetRateInd {
            get {
                return this.forceActivityBudgetRateIndField;
            }
            set {
                this.forceActivityBudgetRateIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ForceActivityBudgetRateOption {
            get {
                return this.forceActivityBudgetRateOptionField;
            }
            set {
                this.forceActivityBudgetRateOptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ProjectBillingType {
            get {
                return this.projectBillingTypeField;
            }
            set {
                this.projectBillingTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BillingGenerateSeparateBillInd {
            get {
                return this.billingGenerateSeparateBillIndField;
            }
            set {
                this.billingGenerateSeparateBillIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BillingLdgCode {
            get {
                return this.billingLdgCodeField;
            }
            set {
                this.billingLdgCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BillingAccnbri {
            get {
                return this.billingAccnbriField;
            }
            set {
                this.billingAccnbriField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BillingRechResGroup {
            get {
                return this.billingRechResGroupField;
            }
            set {
                this.billingRechResGroupField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BillingRechResCode {
            get {
                return this.billingRechResCodeField;
            }
            set {
                this.billingRechResCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BillingDocDefnName {
            get {
                return this.billingDocDefnNameField;
            }
            set {
                this.billingDocDefnNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BillingVatRateCode {
            get {
                return this.billingVatRateCodeField;
            }
            set {
                this.billingVatRateCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BillingAccRevItemTypeInd {
            get {
                return this.billingAccRevItemTypeIndField;
            }
            set {
                this.billingAccRevItemTypeIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BillingAccRevLdgCode {
            get {
                return this.billingAccRevLdgCodeField;
            }
            set {
                this.billingAccRevLdgCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BillingAccRevAccnbri {
            get {
                return this.billingAccRevAccnbriField;
            }
            set {
                this.billingAccRevAccnbriField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BillingItemCode {
            get {
                return this.billingItemCodeField;
            }
            set {
                this.billingItemCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BillingType {
            get {
                return this.billingTypeField;
            }
            set {
                this.billingTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BillingMethod {
            get {
                return this.billingMethodField;
            }
            set {
                this.billingMethodField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BillingLimitInd {
            get {
                return this.billingLimitIndField;
            }
            set {
                this.billingLimitIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BillingLimitAmt {
            get {
                return this.billingLimitAmtField;
            }
            set {
                this.billingLimitAmtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BillingLimitRevEstInd {
            get {
                return this.billingLimitRevEstIndField;
            }
            set {
                this.billingLimitRevEstIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BillingComment {
            get {
                return this.billingCommentField;
            }
            set {
                this.billingCommentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BillingTermsDays {
            get {
                return this.billingTermsDaysField;
            }
            set {
                this.billingTermsDaysField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DefaultInvoiceLdgCode {
            get {
                return this.defaultInvoiceLdgCodeField;
            }
            set {
                this.defaultInvoiceLdgCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DefaultInvoiceAccnbri {
            get {
                return this.defaultInvoiceAccnbriField;
            }
            set {
                this.defaultInvoiceAccnbriField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DefaultInvoiceDocDefnName {
            get {
                return this.defaultInvoiceDocDefnNameField;
            }
            set {
                this.defaultInvoiceDocDefnNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DefaultVatRateCode {
            get {
                return this.defaultVatRateCodeField;
            }
            set {
                this.defaultVatRateCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DefaultRevenueItemCode {
            get {
                return this.defaultRevenueItemCodeField;
            }
            set {
                this.defaultRevenueItemCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DefaultRechargeLdgCode {
            get {
                return this.defaultRechargeLdgCodeField;
            }
            set {
                this.defaultRechargeLdgCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DefaultRechargeAccnbri {
            get {
                return this.defaultRechargeAccnbriField;
            }
            set {
                this.defaultRechargeAccnbriField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DefaultRechargeDocDefnName {
            get {
                return this.defaultRechargeDocDefnNameField;
            }
            set {
                this.defaultRechargeDocDefnNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DefaultRechargeItemCode {
            get {
                return this.defaultRechargeItemCodeField;
            }
            set {
                this.defaultRechargeItemCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BillAddressCode {
            get {
                return this.billAddressCodeField;
            }
            set {
                this.billAddressCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BillPrintInd {
            get {
                return this.billPrintIndField;
            }
            set {
                this.billPrintIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BillFaxInd {
            get {
                return this.billFaxIndField;
            }
            set {
                this.billFaxIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BillEmailInd {
            get {
                return this.billEmailIndField;
            }
            set {
                this.billEmailIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BillEmailAttach {
            get {
                return this.billEmailAttachField;
            }
            set {
                this.billEmailAttachField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BillEmailSep {
            get {
                return this.billEmailSepField;
            }
            set {
                this.billEmailSepField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BillEmailQuote {
            get {
                return this.billEmailQuoteField;
            }
            set {
                this.billEmailQuoteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BillExportInd {
            get {
                return this.billExportIndField;
            }
            set {
                this.billExportIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BillSuppressInd {
            get {
                return this.billSuppressIndField;
            }
            set {
                this.billSuppressIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ContractRatesInd {
            get {
                return this.contractRatesIndField;
            }
            set {
                this.contractRatesIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MilestoneBasis {
            get {
                return this.milestoneBasisField;
            }
            set {
                this.milestoneBasisField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RevenueRecognitionInd {
            get {
                return this.revenueRecognitionIndField;
            }
            set {
                this.revenueRecognitionIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RevenueLdgCode {
            get {
                return this.revenueLdgCodeField;
            }
            set {
                this.revenueLdgCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RevenueAccnbri {
            get {
                return this.revenueAccnbriField;
            }
            set {
                this.revenueAccnbriField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RevenueDocDefnName {
            get {
                return this.revenueDocDefnNameField;
            }
            set {
                this.revenueDocDefnNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RevenueVATType {
            get {
                return this.revenueVATTypeField;
            }
            set {
                this.revenueVATTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RevenueVATRateType {
            get {
                return this.revenueVATRateTypeField;
            }
            set {
                this.revenueVATRateTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RevenueVATRateCode {
            get {
                return this.revenueVATRateCodeField;
            }
            set {
                this.revenueVATRateCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RevenueItemType {
            get {
                return this.revenueItemTypeField;
            }
            set {
                this.revenueItemTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RevenueItemCode {
            get {
                return this.revenueItemCodeField;
            }
            set {
                this.revenueItemCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RevenueLimitInd {
            get {
                return this.revenueLimitIndField;
            }
            set {
                this.revenueLimitIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RevenueLimitAmt {
            get {
                return this.revenueLimitAmtField;
            }
            set {
                this.revenueLimitAmtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RevenueLimitRevEstInd {
            get {
                return this.revenueLimitRevEstIndField;
            }
            set {
                this.revenueLimitRevEstIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool PerformCommit {
            get {
                return this.performCommitField;
            }
            set {
                this.performCommitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool PerformSetDefaults {
            get {
                return this.performSetDefaultsField;
            }
            set {
                this.performSetDefaultsField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool PerformReadAttachments {
            get {
                return this.performReadAttachmentsField;
            }
            set {
                this.performReadAttachmentsField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool PerformTaskStatusUpdate {
            get {
                return this.performTaskStatusUpdateField;
            }
            set {
                this.performTaskStatusUpdateField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string WindowName {
            get {
                return this.windowNameField;
            }
            set {
                this.windowNameField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TechnologyOneCorp.com/T1.W1.Public/Services")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Project))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ProjectV2))]
    public partial class ProjectBase : Cysalix.Integration.T1WebService.ProjectBaseV2 {
        
        private string projectStatusField;
        
        private string approveActionField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ProjectStatus {
            get {
                return this.projectStatusField;
            }
            set {
                this.projectStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ApproveAction {
            get {
                return this.approveActionField;
            }
            set {
                this.approveActionField = value;
            }
        }
    }
}

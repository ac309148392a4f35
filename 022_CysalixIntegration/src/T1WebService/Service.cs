namespace Cysalix.Integration.T1WebService {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;

    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TechnologyOneCorp.com/T1.W1.Public/Services")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ProjectV2))]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class Project : ProjectBase {
        
        private Project_Task[] tasksField;
        
        private string[] capitalComponentDescrsField;
        
        private string[] operatingComponentDescrsField;
        
        private string[] generalComponentDescrsField;
        
        private UserFieldDefinitionData[] projectUserFieldDefinitionsField;
        
        private SelectionCodeDefinitionData[] projectSelectionCodeDefinitionsField;
        
        private UserFieldDefinitionData[] activityUserFieldDefinitionsField;
        
        private SelectionCodeDefinitionData[] activitySelectionCodeDefinitionsField;
        
        private string workSystemNameDescrField;
        
        private bool isTemplateIndField;
        
        private bool isCapitalWorkIndField;
        
        private bool isOperatingWorkIndField;
        
        private bool isGeneralWorkIndField;

        private string projectManagerDescrField;

        private string parentProjectCodeDescrField;

        private bool isForceTaskActivitiesIndField;

        private bool isContractRatesIndField;

        private bool isLimitTaskActualsIndField;

        private bool isUpdateFcstVarFinIndField;

        private bool isStopRequisitionsIndField;

        private bool isStopTasksIndField;

        private bool isStopBillingIndField;

        private string billingWsIndField;

        private string billingWsNameField;

        private string billingWsUserField;

        private string billingAccnbrField;

        private string billingAccnbriDescrField;

        private string billingDocDefnNameDescrField;

        private string billingVatTypeField;

        private string billingVatRateTypeField;

        private string billingVatRateCodeDescrField;

        private string billingAccRevAccnbrField;

        private string billingAccRevAccnbriDescrField;

        private string billingItemTypeField;

        private string billingItemCodeDescrField;

        private bool isBillingLimitIndField;

        private bool isBillingLimitRevEstIndField;

        private string defaultInvoiceAccnbrField;

        private string defaultInvoiceAccnbriDescrField;

        private string defaultInvoiceDocDefnNameDescrField;

        private string defaultVatTypeField;

        private string defaultVatRateTypeField;

        private string defaultVatRateCodeDescrField;

        private string defaultRevenueItemTypeField;

        private string defaultRevenueItemCodeDescrField;

        private string defaultRechargeAccnbrField;

        private string defaultRechargeAccnbriDescrField;

        private string defaultRechargeDocDefnNameDescrField;

        private string defaultRechargeItemTypeField;

        private string defaultRechargeItemCodeDescrField;

        private string billAddressCodeDescrField;

        private bool isRevenueRecognitionIndField;

        private string revenueAccnbrField;

        private string revenueAccnbriDescrField;

        private string revenueItemCodeDescrField;

        private bool isRevenueLimitIndField;

        private bool isRevenueLimitRevEstIndField;

        private string projectApprovalStatusField;

        private string taskForecastTotalField;

        private string taskActualTotalField;

        private string taskActualsField;

        private string taskCommitmentsField;

        private string taskVarianceField;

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

        private bool existsField = true;

        private int versField;

        private bool loadedField = false;

        public Project() {
            this.isTemplateIndField = false;
            this.isCapitalWorkIndField = false;
            this.isOperatingWorkIndField = false;
            this.isGeneralWorkIndField = false;
            this.isForceTaskActivitiesIndField = false;
            this.isContractRatesIndField = false;
            this.isLimitTaskActualsIndField = false;
            this.isUpdateFcstVarFinIndField = false;
            this.isStopRequisitionsIndField = false;
            this.isStopTasksIndField = false;
            this.isStopBillingIndField = false;
            this.isBillingLimitIndField = false;
            this.isBillingLimitRevEstIndField = false;
            this.isRevenueRecognitionIndField = false;
            this.isRevenueLimitIndField = false;
            this.isRevenueLimitRevEstIndField = false;
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Task")]
        public Project_Task[] Tasks {
            get {
                return this.tasksField;
            }
            set {
                this.tasksField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("CapitalComponentDescr")]
        public string[] CapitalComponentDescrs {
            get {
                return this.capitalComponentDescrsField;
            }
            set {
                this.capitalComponentDescrsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("OperatingComponentDescr")]
        public string[] OperatingComponentDescrs {
            get {
                return this.operatingComponentDescrsField;
            }
            set {
                this.operatingComponentDescrsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("GeneralComponentDescr")]
        public string[] GeneralComponentDescrs {
            get {
                return this.generalComponentDescrsField;
            }
            set {
                this.generalComponentDescrsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("UserFieldDefinition")]
        public UserFieldDefinitionData[] ProjectUserFieldDefinitions {
            get {
                return this.projectUserFieldDefinitionsField;
            }
            set {
                this.projectUserFieldDefinitionsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("SelectionCodeDefinition")]
        public SelectionCodeDefinitionData[] ProjectSelectionCodeDefinitions {
            get {
                return this.projectSelectionCodeDefinitionsField;
            }
            set {
                this.projectSelectionCodeDefinitionsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("UserFieldDefinition")]
        public UserFieldDefinitionData[] ActivityUserFieldDefinitions {
            get {
                return this.activityUserFieldDefinitionsField;
            }
            set {
                this.activityUserFieldDefinitionsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("SelectionCodeDefinition")]
        public SelectionCodeDefinitionData[] ActivitySelectionCodeDefinitions {
            get {
                return this.activitySelectionCodeDefinitionsField;
            }
            set {
                this.activitySelectionCodeDefinitionsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string WorkSystemNameDescr {
            get {
                return this.workSystemNameDescrField;
            }
            set {
                this.workSystemNameDescrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool IsTemplateInd {
            get {
                return this.isTemplateIndField;
            }
            set {
                this.isTemplateIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool IsCapitalWorkInd {
            get {
                return this.isCapitalWorkIndField;
            }
            set {
                this.isCapitalWorkIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool IsOperatingWorkInd {
            get {
                return this.isOperatingWorkIndField;
            }
            set {
                this.isOperatingWorkIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool IsGeneralWorkInd {
            get {
                return this.isGeneralWorkIndField;
            }
            set {
                this.isGeneralWorkIndField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ProjectManagerDescr {
            get {
                return this.projectManagerDescrField;
            }
            set {
                this.projectManagerDescrField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ParentProjectCodeDescr {
            get {
                return this.parentProjectCodeDescrField;
            }
            set {
                this.parentProjectCodeDescrField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool IsForceTaskActivitiesInd {
            get {
                return this.isForceTaskActivitiesIndField;
            }
            set {
                this.isForceTaskActivitiesIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool IsContractRatesInd {
            get {
                return this.isContractRatesIndField;
            }
            set {
                this.isContractRatesIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool IsLimitTaskActualsInd {
            get {
                return this.isLimitTaskActualsIndField;
            }
            set {
                this.isLimitTaskActualsIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool IsUpdateFcstVarFinInd {
            get {
                return this.isUpdateFcstVarFinIndField;
            }
            set {
                this.isUpdateFcstVarFinIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool IsStopRequisitionsInd {
            get {
                return this.isStopRequisitionsIndField;
            }
            set {
                this.isStopRequisitionsIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool IsStopTasksInd {
            get {
                return this.isStopTasksIndField;
            }
            set {
                this.isStopTasksIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool IsStopBillingInd {
            get {
                return this.isStopBillingIndField;
            }
            set {
                this.isStopBillingIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BillingWsInd {
            get {
                return this.billingWsIndField;
            }
            set {
                this.billingWsIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BillingWsName {
            get {
                return this.billingWsNameField;
            }
            set {
                this.billingWsNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BillingWsUser {
            get {
                return this.billingWsUserField;
            }
            set {
                this.billingWsUserField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BillingAccnbr {
            get {
                return this.billingAccnbrField;
            }
            set {
                this.billingAccnbrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BillingAccnbriDescr {
            get {
                return this.billingAccnbriDescrField;
            }
            set {
                this.billingAccnbriDescrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BillingDocDefnNameDescr {
            get {
                return this.billingDocDefnNameDescrField;
            }
            set {
                this.billingDocDefnNameDescrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BillingVatType {
            get {
                return this.billingVatTypeField;
            }
            set {
                this.billingVatTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BillingVatRateType {
            get {
                return this.billingVatRateTypeField;
            }
            set {
                this.billingVatRateTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BillingVatRateCodeDescr {
            get {
                return this.billingVatRateCodeDescrField;
            }
            set {
                this.billingVatRateCodeDescrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BillingAccRevAccnbr {
            get {
                return this.billingAccRevAccnbrField;
            }
            set {
                this.billingAccRevAccnbrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BillingAccRevAccnbriDescr {
            get {
                return this.billingAccRevAccnbriDescrField;
            }
            set {
                this.billingAccRevAccnbriDescrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BillingItemType {
            get {
                return this.billingItemTypeField;
            }
            set {
                this.billingItemTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BillingItemCodeDescr {
            get {
                return this.billingItemCodeDescrField;
            }
            set {
                this.billingItemCodeDescrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool IsBillingLimitInd {
            get {
                return this.isBillingLimitIndField;
            }
            set {
                this.isBillingLimitIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool IsBillingLimitRevEstInd {
            get {
                return this.isBillingLimitRevEstIndField;
            }
            set {
                this.isBillingLimitRevEstIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DefaultInvoiceAccnbr {
            get {
                return this.defaultInvoiceAccnbrField;
            }
            set {
                this.defaultInvoiceAccnbrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DefaultInvoiceAccnbriDescr {
            get {
                return this.defaultInvoiceAccnbriDescrField;
            }
            set {
                this.defaultInvoiceAccnbriDescrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DefaultInvoiceDocDefnNameDescr {
            get {
                return this.defaultInvoiceDocDefnNameDescrField;
            }
            set {
                this.defaultInvoiceDocDefnNameDescrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DefaultVatType {
            get {
                return this.defaultVatTypeField;
            }
            set {
                this.defaultVatTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DefaultVatRateType {
            get {
                return this.defaultVatRateTypeField;
            }
            set {
                this.defaultVatRateTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DefaultVatRateCodeDescr {
            get {
                return this.defaultVatRateCodeDescrField;
            }
            set {
                this.defaultVatRateCodeDescrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DefaultRevenueItemType {
            get {
                return this.defaultRevenueItemTypeField;
            }
            set {
                this.defaultRevenueItemTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DefaultRevenueItemCodeDescr {
            get {
                return this.defaultRevenueItemCodeDescrField;
            }
            set {
                this.defaultRevenueItemCodeDescrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DefaultRechargeAccnbr {
            get {
                return this.defaultRechargeAccnbrField;
            }
            set {
                this.defaultRechargeAccnbrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DefaultRechargeAccnbriDescr {
            get {
                return this.defaultRechargeAccnbriDescrField;
            }
            set {
                this.defaultRechargeAccnbriDescrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DefaultRechargeDocDefnNameDescr {
            get {
                return this.defaultRechargeDocDefnNameDescrField;
            }
            set {
                this.defaultRechargeDocDefnNameDescrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DefaultRechargeItemType {
            get {
                return this.defaultRechargeItemTypeField;
            }
            set {
                this.defaultRechargeItemTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DefaultRechargeItemCodeDescr {
            get {
                return this.defaultRechargeItemCodeDescrField;
            }
            set {
                this.defaultRechargeItemCodeDescrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BillAddressCodeDescr {
            get {
                return this.billAddressCodeDescrField;
            }
            set {
                this.billAddressCodeDescrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool IsRevenueRecognitionInd {
            get {
                return this.isRevenueRecognitionIndField;
            }
            set {
                this.isRevenueRecognitionIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RevenueAccnbr {
            get {
                return this.revenueAccnbrField;
            }
            set {
                this.revenueAccnbrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RevenueAccnbriDescr {
            get {
                return this.revenueAccnbriDescrField;
            }
            set {
                this.revenueAccnbriDescrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RevenueItemCodeDescr {
            get {
                return this.revenueItemCodeDescrField;
            }
            set {
                this.revenueItemCodeDescrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool IsRevenueLimitInd {
            get {
                return this.isRevenueLimitIndField;
            }
            set {
                this.isRevenueLimitIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool IsRevenueLimitRevEstInd {
            get {
                return this.isRevenueLimitRevEstIndField;
            }
            set {
                this.isRevenueLimitRevEstIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ProjectApprovalStatus {
            get {
                return this.projectApprovalStatusField;
            }
            set {
                this.projectApprovalStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TaskForecastTotal {
            get {
                return this.taskForecastTotalField;
            }
            set {
                this.taskForecastTotalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TaskActualTotal {
            get {
                return this.taskActualTotalField;
            }
            set {
                this.taskActualTotalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TaskActuals {
            get {
                return this.taskActualsField;
            }
            set {
                this.taskActualsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TaskCommitments {
            get {
                return this.taskCommitmentsField;
            }
            set {
                this.taskCommitmentsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TaskVariance {
            get {
                return this.taskVarianceField;
            }
            set {
                this.taskVarianceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CreateUser {
            get {
                return this.createUserField;
            }
            set {
                this.createUserField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CreateDate {
            get {
                return this.createDateField;
            }
            set {
                this.createDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CreateTime {
            get {
                return this.createTimeField;
            }
            set {
                this.createTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CreateDateTime {
            get {
                return this.createDateTimeField;
            }
            set {
                this.createDateTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CreateNode {
            get {
                return this.createNodeField;
            }
            set {
                this.createNodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CreateWindow {
            get {
                return this.createWindowField;
            }
            set {
                this.createWindowField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string LastModUser {
            get {
                return this.lastModUserField;
            }
            set {
                this.lastModUserField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string LastModDate {
            get {
                return this.lastModDateField;
            }
            set {
                this.lastModDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string LastModTime {
            get {
                return this.lastModTimeField;
            }
            set {
                this.lastModTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string LastModDateTime {
            get {
                return this.lastModDateTimeField;
            }
            set {
                this.lastModDateTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string LastModNode {
            get {
                return this.lastModNodeField;
            }
            set {
                this.lastModNodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string LastModWindow {
            get {
                return this.lastModWindowField;
            }
            set {
                this.lastModWindowField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool Exists {
            get {
                return this.existsField;
            }
            set {
                this.existsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Vers {
            get {
                return this.versField;
            }
            set {
                this.versField = value;
            }
        }
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TechnologyOneCorp.com/T1.W1.Public/Services")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ProjectV2 : Project {
        
        private string projectApprovalDateField;
        
        private string projectApprovalUserField;
        
        private string projectStageField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ProjectApprovalDate {
            get {
                return this.projectApprovalDateField;
            }
            set {
                this.projectApprovalDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ProjectApprovalUser {
            get {
                return this.projectApprovalUserField;
            }
            set {
                this.projectApprovalUserField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ProjectStage {
            get {
                return this.projectStageField;
            }
            set {
                this.projectStageField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TechnologyOneCorp.com/T1.W1.Public/Services")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class Project_Task {
        
        private string workSystemNameField;
        
        private string projectCodeField;
        
        private bool isTemplateIndField;
        
        private string taskNumberField;
        
        private string descriptionField;
        
        private string narrationField;
        
        private string taskStatusField;
        
        private string taskApprovalStatusField;
        
        private string taskTypeField;
        
        private string estimatedStartDateField;
        
        private string estimatedFinishDateField;
        
        private string taskStartDateField;
        
        private string taskFinishDateField;
        
        private string percentCompleteField;
        
        private string activityCodeField;
        
        private string activityCodeDescrField;
        
        private string priorityCodeField;
        
        private string responsiblePersonField;
        
        private string proclaim1UniqueIdField;
        
        private string externalReferenceField;
        
        private string taskSourceField;
        
        private string forecastAmount1Field;
        
        private string revEstAmount1Field;
        
        private string actualCommitmentAmount1Field;
        
        private string actualAmount1Field;
        
        private string actualTotalAmount1Field;
        
        private string actualvsForecastVarField;
        
        private string actualvsForecastVarPerField;
        
        private string actualvsRevisedEstVarField;
        
        private string actualvsRevisedEstVarPerField;
        
        private string forecastvsRevisedEstVarField;
        
        private string forecastvsRevisedEstVarPerField;
        
        private string actualTotal_ForecastVsRevisedEstVarField;
        
        private string actualTotal_ForecastVsRevisedEstVarPerField;

        public Project_Task() {
            this.isTemplateIndField = false;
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
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool IsTemplateInd {
            get {
                return this.isTemplateIndField;
            }
            set {
                this.isTemplateIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TaskNumber {
            get {
                return this.taskNumberField;
            }
            set {
                this.taskNumberField = value;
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
        public string TaskStatus {
            get {
                return this.taskStatusField;
            }
            set {
                this.taskStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TaskApprovalStatus {
            get {
                return this.taskApprovalStatusField;
            }
            set {
                this.taskApprovalStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TaskType {
            get {
                return this.taskTypeField;
            }
            set {
                this.taskTypeField = value;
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
        public string TaskStartDate {
            get {
                return this.taskStartDateField;
            }
            set {
                this.taskStartDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TaskFinishDate {
            get {
                return this.taskFinishDateField;
            }
            set {
                this.taskFinishDateField = value;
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
        public string ActivityCode {
            get {
                return this.activityCodeField;
            }
            set {
                this.activityCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ActivityCodeDescr {
            get {
                return this.activityCodeDescrField;
            }
            set {
                this.activityCodeDescrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PriorityCode {
            get {
                return this.priorityCodeField;
            }
            set {
                this.priorityCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ResponsiblePerson {
            get {
                return this.responsiblePersonField;
            }
            set {
                this.responsiblePersonField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Proclaim1UniqueId {
            get {
                return this.proclaim1UniqueIdField;
            }
            set {
                this.proclaim1UniqueIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ExternalReference {
            get {
                return this.externalReferenceField;
            }
            set {
                this.externalReferenceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TaskSource {
            get {
                return this.taskSourceField;
            }
            set {
                this.taskSourceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ForecastAmount1 {
            get {
                return this.forecastAmount1Field;
            }
            set {
                this.forecastAmount1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RevEstAmount1 {
            get {
                return this.revEstAmount1Field;
            }
            set {
                this.revEstAmount1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ActualCommitmentAmount1 {
            get {
                return this.actualCommitmentAmount1Field;
            }
            set {
                this.actualCommitmentAmount1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ActualAmount1 {
            get {
                return this.actualAmount1Field;
            }
            set {
                this.actualAmount1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ActualTotalAmount1 {
            get {
                return this.actualTotalAmount1Field;
            }
            set {
                this.actualTotalAmount1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ActualvsForecastVar {
            get {
                return this.actualvsForecastVarField;
            }
            set {
                this.actualvsForecastVarField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ActualvsForecastVarPer {
            get {
                return this.actualvsForecastVarPerField;
            }
            set {
                this.actualvsForecastVarPerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ActualvsRevisedEstVar {
            get {
                return this.actualvsRevisedEstVarField;
            }
            set {
                this.actualvsRevisedEstVarField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ActualvsRevisedEstVarPer {
            get {
                return this.actualvsRevisedEstVarPerField;
            }
            set {
                this.actualvsRevisedEstVarPerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ForecastvsRevisedEstVar {
            get {
                return this.forecastvsRevisedEstVarField;
            }
            set {
                this.forecastvsRevisedEstVarField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ForecastvsRevisedEstVarPer {
            get {
                return this.forecastvsRevisedEstVarPerField;
            }
            set {
                this.forecastvsRevisedEstVarPerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ActualTotal_ForecastVsRevisedEstVar {
            get {
                return this.actualTotal_ForecastVsRevisedEstVarField;
            }
            set {
                this.actualTotal_ForecastVsRevisedEstVarField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ActualTotal_ForecastVsRevisedEstVarPer {
            get {
                return this.actualTotal_ForecastVsRevisedEstVarPerField;
            }
            set {
                this.actualTotal_ForecastVsRevisedEstVarPerField = value;
            }
        }
    }
}

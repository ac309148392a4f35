using System.Xml.Serialization;
namespace Cysalix.Integration.T1WebService {
    using System.Xml.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlInclude(typeof(TaskV2))]
    [System.Xml.Serialization.XmlType(Namespace="http://TechnologyOneCorp.com/T1.W1.Public/Services")]
    public class Task : TaskBase {
        
        private string[] capitalComponentDescrsField;

        private string[] operatingComponentDescrsField;

        private string[] generalComponentDescrsField;

        private UserFieldDefinitionData[] taskUserFieldDefinitionsField;

        private SelectionCodeDefinitionData[] taskSelectionCodeDefinitionsField;

        private WorkTypeUserFieldDefinitionData[] workTypeUserFieldDefinitionsField;

        private WorkTypeSelectionCodeDefinitionData[] workTypeSelectionCodeDefinitionsField;

        private int taskRIDField;

        private string workSystemNameDescrField;

        private string taskNumberiField;

        private string taskApprovalStatusField;

        private bool isCapitalWorkIndField = false;

        private bool isOperatingWorkIndField = false;

        private bool isGeneralWorkIndField = false;

        private bool isTemplateIndField = false;

        private string responsiblePersonDescrField;

        private string origProjectCodeField;

        private string projectCodeDescrField;

        private string origActivityCodeField;

        private string activityCodeDescrField;

        private string priorityCodeDescrField;

        private string workTypeCodeDescrField;

        private string forecastWsIndField;

        private string forecastWsNameField;

        private string forecastWsUserField;

        private string billingWsIndField;

        private string billingWsNameField;

        private string billingWsUserField;

        private string assetCapitalWsIndField;

        private string assetCapitalWsNameField;

        private string assetCapitalWsUserField;

        private string shdRunIndField;

        private string shdDefnNameField;

        private string shdRunNbrField;

        private string shdRunUserField;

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

        private bool isBillingLimitIndField = false;

        private bool isBillingLimitRevEstIndField = false;

        private string billAddressCodeDescrField;

        private string taskCommitmentsAmount1Field;

        private bool isRevenueRecognitionIndField = false;

        private string revenueAccnbrField;

        private string revenueAccnbriDescrField;

        private string revenueItemCodeDescrField;

        private bool isRevenueLimitIndField = false;

        private bool isRevenueLimitRevEstIndField = false;

        private string lastTaskTransNbrField;

        private string lastEstimateTransNbrField;

        private string taskForecastTotalField;

        private string taskActualTotalField;

        private string taskActualsField;

        private string taskCommitmentsField;

        private string taskVarianceField;

        private bool existsField = true;

        private int versField;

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
        public UserFieldDefinitionData[] TaskUserFieldDefinitions {
            get {
                return this.taskUserFieldDefinitionsField;
            }
            set {
                this.taskUserFieldDefinitionsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("SelectionCodeDefinition")]
        public SelectionCodeDefinitionData[] TaskSelectionCodeDefinitions {
            get {
                return this.taskSelectionCodeDefinitionsField;
            }
            set {
                this.taskSelectionCodeDefinitionsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("WorkTypeUserFieldDefinition")]
        public WorkTypeUserFieldDefinitionData[] WorkTypeUserFieldDefinitions {
            get {
                return this.workTypeUserFieldDefinitionsField;
            }
            set {
                this.workTypeUserFieldDefinitionsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("WorkTypeSelectionCodeDefinition")]
        public WorkTypeSelectionCodeDefinitionData[] WorkTypeSelectionCodeDefinitions {
            get {
                return this.workTypeSelectionCodeDefinitionsField;
            }
            set {
                this.workTypeSelectionCodeDefinitionsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int TaskRID {
            get {
                return this.taskRIDField;
            }
            set {
                this.taskRIDField = value;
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
        public string TaskNumberi {
            get {
                return this.taskNumberiField;
            }
            set {
                this.taskNumberiField = value;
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
        public string ResponsiblePersonDescr {
            get {
                return this.responsiblePersonDescrField;
            }
            set {
                this.responsiblePersonDescrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string OrigProjectCode {
            get {
                return this.origProjectCodeField;
            }
            set {
                this.origProjectCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ProjectCodeDescr {
            get {
                return this.projectCodeDescrField;
            }
            set {
                this.projectCodeDescrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string OrigActivityCode {
            get {
                return this.origActivityCodeField;
            }
            set {
                this.origActivityCodeField = value;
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
        public string PriorityCodeDescr {
            get {
                return this.priorityCodeDescrField;
            }
            set {
                this.priorityCodeDescrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string WorkTypeCodeDescr {
            get {
                return this.workTypeCodeDescrField;
            }
            set {
                this.workTypeCodeDescrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ForecastWsInd {
            get {
                return this.forecastWsIndField;
            }
            set {
                this.forecastWsIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ForecastWsName {
            get {
                return this.forecastWsNameField;
            }
            set {
                this.forecastWsNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ForecastWsUser {
            get {
                return this.forecastWsUserField;
            }
            set {
                this.forecastWsUserField = value;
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
        public string AssetCapitalWsInd {
            get {
                return this.assetCapitalWsIndField;
            }
            set {
                this.assetCapitalWsIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AssetCapitalWsName {
            get {
                return this.assetCapitalWsNameField;
            }
            set {
                this.assetCapitalWsNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AssetCapitalWsUser {
            get {
                return this.assetCapitalWsUserField;
            }
            set {
                this.assetCapitalWsUserField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ShdRunInd {
            get {
                return this.shdRunIndField;
            }
            set {
                this.shdRunIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ShdDefnName {
            get {
                return this.shdDefnNameField;
            }
            set {
                this.shdDefnNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ShdRunNbr {
            get {
                return this.shdRunNbrField;
            }
            set {
                this.shdRunNbrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ShdRunUser {
            get {
                return this.shdRunUserField;
            }
            set {
                this.shdRunUserField = value;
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
        public string BillAddressCodeDescr {
            get {
                return this.billAddressCodeDescrField;
            }
            set {
                this.billAddressCodeDescrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TaskCommitmentsAmount1 {
            get {
                return this.taskCommitmentsAmount1Field;
            }
            set {
                this.taskCommitmentsAmount1Field = value;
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
        public string LastTaskTransNbr {
            get {
                return this.lastTaskTransNbrField;
            }
            set {
                this.lastTaskTransNbrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string LastEstimateTransNbr {
            get {
                return this.lastEstimateTransNbrField;
            }
            set {
                this.lastEstimateTransNbrField = value;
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlType(Namespace="http://TechnologyOneCorp.com/T1.W1.Public/Services")]
    public class TaskV2 : Task {
        
        private string taskVarnApprovalStatusField;

        private string taskApprovalUserField;

        private string taskApprovalDateField;

        private string workCompletionStatusField;

        private string workCompletionUserField;

        private string finalCompletionStatusField;

        private string finalCompletionUserField;

        private string finalCompletionDateField;

        private string taskStageField;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TaskVarnApprovalStatus {
            get {
                return this.taskVarnApprovalStatusField;
            }
            set {
                this.taskVarnApprovalStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TaskApprovalUser {
            get {
                return this.taskApprovalUserField;
            }
            set {
                this.taskApprovalUserField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TaskApprovalDate {
            get {
                return this.taskApprovalDateField;
            }
            set {
                this.taskApprovalDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string WorkCompletionStatus {
            get {
                return this.workCompletionStatusField;
            }
            set {
                this.workCompletionStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string WorkCompletionUser {
            get {
                return this.workCompletionUserField;
            }
            set {
                this.workCompletionUserField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FinalCompletionStatus {
            get {
                return this.finalCompletionStatusField;
            }
            set {
                this.finalCompletionStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FinalCompletionUser {
            get {
                return this.finalCompletionUserField;
            }
            set {
                this.finalCompletionUserField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FinalCompletionDate {
            get {
                return this.finalCompletionDateField;
            }
            set {
                this.finalCompletionDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TaskStage {
            get {
                return this.taskStageField;
            }
            set {
                this.taskStageField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlType(Namespace="http://TechnologyOneCorp.com/T1.W1.Public/Services")]
    public class WorkTypeUserFieldDefinitionData {
        
        private string captionField;

        private int fieldSizeField = 0;

        private int fieldDecimalSizeField = 0;

        private bool isMandatoryField = false;

        private string dataTypeField;

        private string validationField;

        private string validateAsField;

        private string defaultValueField;

        private bool isUsedField = false;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Caption {
            get {
                return this.captionField;
            }
            set {
                this.captionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0)]
        public int FieldSize {
            get {
                return this.fieldSizeField;
            }
            set {
                this.fieldSizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0)]
        public int FieldDecimalSize {
            get {
                return this.fieldDecimalSizeField;
            }
            set {
                this.fieldDecimalSizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool IsMandatory {
            get {
                return this.isMandatoryField;
            }
            set {
                this.isMandatoryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DataType {
            get {
                return this.dataTypeField;
            }
            set {
                this.dataTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Validation {
            get {
                return this.validationField;
            }
            set {
                this.validationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ValidateAs {
            get {
                return this.validateAsField;
            }
            set {
                this.validateAsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DefaultValue {
            get {
                return this.defaultValueField;
            }
            set {
                this.defaultValueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool IsUsed {
            get {
                return this.isUsedField;
            }
            set {
                this.isUsedField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlType(Namespace="http://TechnologyOneCorp.com/T1.W1.Public/Services")]
    public class WorkTypeSelectionCodeDefinitionData {
        
        private string selectionTypeField;

        private string descriptionField;

        private string defaultSelectionCodeField;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SelectionType {
            get {
                return this.selectionTypeField;
            }
            set {
                this.selectionTypeField = value;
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
        public string DefaultSelectionCode {
            get {
                return this.defaultSelectionCodeField;
            }
            set {
                this.defaultSelectionCodeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlType(Namespace="http://TechnologyOneCorp.com/T1.W1.Public/Services")]
    public class AttachmentDetailsItem {
        
        private bool allowModifyRetentionField;

        private bool canEditServerFileField;

        private string sourceDescrField;

        private string masterAttachmentField;

        private string sysKeyField;

        private string originalAuditGroupField;

        private string entityTypeField;

        private string uniqueNbrField;

        private string sequenceNbrField;

        private string attLabelField;

        private string attDateField;

        private string attEndDateField;

        private string attTypeIndField;

        private string dirCodeField;

        private string localFileNameField;

        private string attFileNameField;

        private string attFileExtField;

        private string retainUntilDateField;

        private string serverFileNameExtensionField;

        private string attachmentTypeField;

        private string notesDataField;

        private string oldAttLabelField;

        private string oldAttTypeIndicatorField;

        private string oldAttFileExtensionField;

        private string oldAttachmentTypeField;

        private string oldAttDateField;

        private string oldNotesDataField;

        private string oldRetainUntilDateField;

        private string canDeleteLocalFileField;

        private ErrorItem[] errorsField;

        private string loadedIndField;

        private System.Guid attachmentUploadGuidField;

        private string downloadedFileNameField;

        private CheckoutStatus dMSCheckoutStatusField;

        private string fileLastModifiedDateField;

        public bool AllowModifyRetention {
            get {
                return this.allowModifyRetentionField;
            }
            set {
                this.allowModifyRetentionField = value;
            }
        }
        
        public bool CanEditServerFile {
            get {
                return this.canEditServerFileField;
            }
            set {
                this.canEditServerFileField = value;
            }
        }
        
        public string SourceDescr {
            get {
                return this.sourceDescrField;
            }
            set {
                this.sourceDescrField = value;
            }
        }
        
        public string MasterAttachment {
            get {
                return this.masterAttachmentField;
            }
            set {
                this.masterAttachmentField = value;
            }
        }
        
        public string SysKey {
            get {
                return this.sysKeyField;
            }
            set {
                this.sysKeyField = value;
            }
        }
        
        public string OriginalAuditGroup {
            get {
                return this.originalAuditGroupField;
            }
            set {
                this.originalAuditGroupField = value;
            }
        }
        
        public string EntityType {
            get {
                return this.entityTypeField;
            }
            set {
                this.entityTypeField = value;
            }
        }
        
        public string UniqueNbr {
            get {
                return this.uniqueNbrField;
            }
            set {
                this.uniqueNbrField = value;
            }
        }
        
        public string SequenceNbr {
            get {
                return this.sequenceNbrField;
            }
            set {
                this.sequenceNbrField = value;
            }
        }
        
        public string AttLabel {
            get {
                return this.attLabelField;
            }
            set {
                this.attLabelField = value;
            }
        }
        
        public string AttDate {
            get {
                return this.attDateField;
            }
            set {
                this.attDateField = value;
            }
        }
        
        public string AttEndDate {
            get {
                return this.attEndDateField;
            }
            set {
                this.attEndDateField = value;
            }
        }
        
        public string AttTypeInd {
            get {
                return this.attTypeIndField;
            }
            set {
                this.attTypeIndField = value;
            }
        }
        
        public string DirCode {
            get {
                return this.dirCodeField;
            }
            set {
                this.dirCodeField = value;
            }
        }
        
        public string LocalFileName {
            get {
                return this.localFileNameField;
            }
            set {
                this.localFileNameField = value;
            }
        }
        
        public string AttFileName {
            get {
                return this.attFileNameField;
            }
            set {
                this.attFileNameField = value;
            }
        }
        
        public string AttFileExt {
            get {
                return this.attFileExtField;
            }
            set {
                this.attFileExtField = value;
            }
        }
        
        public string RetainUntilDate {
            get {
                return this.retainUntilDateField;
            }
            set {
                this.retainUntilDateField = value;
            }
        }
        
        public string ServerFileNameExtension {
            get {
                return this.serverFileNameExtensionField;
            }
            set {
                this.serverFileNameExtensionField = value;
            }
        }
        
        public string AttachmentType {
            get {
                return this.attachmentTypeField;
            }
            set {
                this.attachmentTypeField = value;
            }
        }
        
        public string NotesData {
            get {
                return this.notesDataField;
            }
            set {
                this.notesDataField = value;
            }
        }
        
        public string OldAttLabel {
            get {
                return this.oldAttLabelField;
            }
            set {
                this.oldAttLabelField = value;
            }
        }
        
        public string OldAttTypeIndicator {
            get {
                return this.oldAttTypeIndicatorField;
            }
            set {
                this.oldAttTypeIndicatorField = value;
            }
        }
        
        public string OldAttFileExtension {
            get {
                return this.oldAttFileExtensionField;
            }
            set {
                this.oldAttFileExtensionField = value;
            }
        }
        
        public string OldAttachmentType {
            get {
                return this.oldAttachmentTypeField;
            }
            set {
                this.oldAttachmentTypeField = value;
            }
        }
        
        public string OldAttDate {
            get {
                return this.oldAttDateField;
            }
            set {
                this.oldAttDateField = value;
            }
        }
        
        public string OldNotesData {
            get {
                return this.oldNotesDataField;
            }
            set {
                this.oldNotesDataField = value;
            }
        }
        
        public string OldRetainUntilDate {
            get {
                return this.oldRetainUntilDateField;
            }
            set {
                this.oldRetainUntilDateField = value;
            }
        }
        
        public string CanDeleteLocalFile {
            get {
                return this.canDeleteLocalFileField;
            }
            set {
                this.canDeleteLocalFileField = value;
            }
        }
        
        public ErrorItem[] Errors {
            get {
                return this.errorsField;
            }
            set {
                this.errorsField = value;
            }
        }
        
        public string LoadedInd {
            get {
                return this.loadedIndField;
            }
            set {
                this.loadedIndField = value;
            }
        }
        
        public System.Guid AttachmentUploadGuid {
            get {
                return this.attachmentUploadGuidField;
            }
            set {
                this.attachmentUploadGuidField = value;
            }
        }
        
        public string DownloadedFileName {
            get {
                return this.downloadedFileNameField;
            }
            set {
                this.downloadedFileNameField = value;
            }
        }
        
        public CheckoutStatus DMSCheckoutStatus {
            get {
                return this.dMSCheckoutStatusField;
            }
            set {
                this.dMSCheckoutStatusField = value;
            }
        }
        
        public string FileLastModifiedDate {
            get {
                return this.fileLastModifiedDateField;
            }
            set {
                this.fileLastModifiedDateField = value;
            }
        }
    }
}

#pragma warning disable 1591

namespace Cysalix.Integration.T1WebService {
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Task_TaskLine))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TechnologyOneCorp.com/T1.W1.Public/Services")]
    public class Task_TaskLineBase {
        
        private SelectionCodeData[] selectionCodesField;
        
        private UserFieldData[] userFieldsField;
        
        private string[] captialComponentsField;
        
        private string[] operatingComponentsField;
        
        private string[] generalComponentsField;
        
        private string sysKeyField;
        
        private string workSystemNameField;
        
        private string taskNumberiField;
        
        private string taskApprovalStatusField;
        
        private string resourceGroupCodeField;
        
        private string resourceCodeField;
        
        private string resourceDescrField;
        
        private string resourceUomField;
        
        private string estimatedUnits1Field;
        
        private string estimatedUnitRate1Field;
        
        private string estimatedOncostAmount1Field;
        
        private string variationUnits1Field;
        
        private string variationUnitRate1Field;
        
        private string variationOncostAmount1Field;
        
        private double variationToDateAmountField;
        
        private double variationToDateUnitsField;
        
        private string estimateVariationDateField;
        
        private string estimateVariationCommentsField;
        
        private string forecastUnits1Field;
        
        private string forecastUnitRate1Field;
        
        private string forecastOncostAmount1Field;
        
        private string billingOptionField;
        
        private string billingOptionAmountField;
        
        private string costingMatrixField;
        
        private string payrollMatrixField;
        
        private string billingMatrixField;
        
        private double revisedEstAmountField;
        
        private double revisedEstUnitsField;
        
        private string supplierCodeField;
        
        private string supplierProductNumberField;
        
        private string supplierLedgerCodeField;
        
        private string supplierAccountField;
        
        private string actionField;

        public Task_TaskLineBase() {
            this.variationToDateAmountField = 0D;
            this.variationToDateUnitsField = 0D;
            this.revisedEstAmountField = 0D;
            this.revisedEstUnitsField = 0D;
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
        
        [System.Xml.Serialization.XmlArrayItemAttribute("UserField")]
        public UserFieldData[] UserFields {
            get {
                return this.userFieldsField;
            }
            set {
                this.userFieldsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("CapitalComponent")]
        public string[] CaptialComponents {
            get {
                return this.captialComponentsField;
            }
            set {
                this.captialComponentsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("OperatingComponent")]
        public string[] OperatingComponents {
            get {
                return this.operatingComponentsField;
            }
            set {
                this.operatingComponentsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("GeneralComponent")]
        public string[] GeneralComponents {
            get {
                return this.generalComponentsField;
            }
            set {
                this.generalComponentsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SysKey {
            get {
                return this.sysKeyField;
            }
            set {
                this.sysKeyField = value;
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
        public string ResourceGroupCode {
            get {
                return this.resourceGroupCodeField;
            }
            set {
                this.resourceGroupCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ResourceCode {
            get {
                return this.resourceCodeField;
            }
            set {
                this.resourceCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ResourceDescr {
            get {
                return this.resourceDescrField;
            }
            set {
                this.resourceDescrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ResourceUom {
            get {
                return this.resourceUomField;
            }
            set {
                this.resourceUomField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string EstimatedUnits1 {
            get {
                return this.estimatedUnits1Field;
            }
            set {
                this.estimatedUnits1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string EstimatedUnitRate1 {
            get {
                return this.estimatedUnitRate1Field;
            }
            set {
                this.estimatedUnitRate1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string EstimatedOncostAmount1 {
            get {
                return this.estimatedOncostAmount1Field;
            }
            set {
                this.estimatedOncostAmount1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string VariationUnits1 {
            get {
                return this.variationUnits1Field;
            }
            set {
                this.variationUnits1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string VariationUnitRate1 {
            get {
                return this.variationUnitRate1Field;
            }
            set {
                this.variationUnitRate1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string VariationOncostAmount1 {
            get {
                return this.variationOncostAmount1Field;
            }
            set {
                this.variationOncostAmount1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0D)]
        public double VariationToDateAmount {
            get {
                return this.variationToDateAmountField;
            }
            set {
                this.variationToDateAmountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0D)]
        public double VariationToDateUnits {
            get {
                return this.variationToDateUnitsField;
            }
            set {
                this.variationToDateUnitsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string EstimateVariationDate {
            get {
                return this.estimateVariationDateField;
            }
            set {
                this.estimateVariationDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string EstimateVariationComments {
            get {
                return this.estimateVariationCommentsField;
            }
            set {
                this.estimateVariationCommentsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ForecastUnits1 {
            get {
                return this.forecastUnits1Field;
            }
            set {
                this.forecastUnits1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ForecastUnitRate1 {
            get {
                return this.forecastUnitRate1Field;
            }
            set {
                this.forecastUnitRate1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ForecastOncostAmount1 {
            get {
                return this.forecastOncostAmount1Field;
            }
            set {
                this.forecastOncostAmount1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BillingOption {
            get {
                return this.billingOptionField;
            }
            set {
                this.billingOptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BillingOptionAmount {
            get {
                return this.billingOptionAmountField;
            }
            set {
                this.billingOptionAmountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CostingMatrix {
            get {
                return this.costingMatrixField;
            }
            set {
                this.costingMatrixField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PayrollMatrix {
            get {
                return this.payrollMatrixField;
            }
            set {
                this.payrollMatrixField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BillingMatrix {
            get {
                return this.billingMatrixField;
            }
            set {
                this.billingMatrixField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0D)]
        public double RevisedEstAmount {
            get {
                return this.revisedEstAmountField;
            }
            set {
                this.revisedEstAmountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0D)]
        public double RevisedEstUnits {
            get {
                return this.revisedEstUnitsField;
            }
            set {
                this.revisedEstUnitsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SupplierCode {
            get {
                return this.supplierCodeField;
            }
            set {
                this.supplierCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SupplierProductNumber {
            get {
                return this.supplierProductNumberField;
            }
            set {
                this.supplierProductNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SupplierLedgerCode {
            get {
                return this.supplierLedgerCodeField;
            }
            set {
                this.supplierLedgerCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SupplierAccount {
            get {
                return this.supplierAccountField;
            }
            set {
                this.supplierAccountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Action {
            get {
                return this.actionField;
            }
            set {
                this.actionField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TechnologyOneCorp.com/T1.W1.Public/Services")]
    public class ErrorItem {
        
        private string text1Field;
        
        private string text2Field;
        
        private string text3Field;
        
        private string codeField;
        
        private string dataField;
        
        private string descrField;
        
        private string shortDescrField;
        
        private ErrorTypeType errorTypeField;
        
        private string fieldIDField;
        
        private string labelField;
        
        private SeverityType severityField;
        
        private string tableDescrField;
        
        private int messageTypeField;
        
        private ErrorResponseType responseTypeField;
        
        private string textCollectionField;

        public string Text1 {
            get {
                return this.text1Field;
            }
            set {
                this.text1Field = value;
            }
        }
        
        public string Text2 {
            get {
                return this.text2Field;
            }
            set {
                this.text2Field = value;
            }
        }
        
        public string Text3 {
            get {
                return this.text3Field;
            }
            set {
                this.text3Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Data {
            get {
                return this.dataField;
            }
            set {
                this.dataField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Descr {
            get {
                return this.descrField;
            }
            set {
                this.descrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ShortDescr {
            get {
                return this.shortDescrField;
            }
            set {
                this.shortDescrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ErrorTypeType ErrorType {
            get {
                return this.errorTypeField;
            }
            set {
                this.errorTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FieldID {
            get {
                return this.fieldIDField;
            }
            set {
                this.fieldIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Label {
            get {
                return this.labelField;
            }
            set {
                this.labelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public SeverityType Severity {
            get {
                return this.severityField;
            }
            set {
                this.severityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TableDescr {
            get {
                return this.tableDescrField;
            }
            set {
                this.tableDescrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int MessageType {
            get {
                return this.messageTypeField;
            }
            set {
                this.messageTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ErrorResponseType ResponseType {
            get {
                return this.responseTypeField;
            }
            set {
                this.responseTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TextCollection {
            get {
                return this.textCollectionField;
            }
            set {
                this.textCollectionField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TechnologyOneCorp.com/T1.W1.Public/Services")]
    public class WorkTypeSelectionCodeData {
        
        private string valueField;
        
        private string descriptionField;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TechnologyOneCorp.com/T1.W1.Public/Services")]
    public class WorkTypeUserFieldData {
        
        private string valueInternalField;
        
        private string valueField;
        
        private string descriptionField;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ValueInternal {
            get {
                return this.valueInternalField;
            }
            set {
                this.valueInternalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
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
    }
    
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Task_TaskAsset))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TechnologyOneCorp.com/T1.W1.Public/Services")]
    public class Task_TaskAssetBase {
        
        private string sysKeyField;
        
        private string workSystemNameField;
        
        private string taskNumberiField;
        
        private string registerNameField;
        
        private string assnbrField;
        
        private int rowIDField;
        
        private string bknbrField;
        
        private string maintenanceScheduleCodeField;
        
        private string affectNextMaintenanceField;
        
        private string maintenanceDateActualField;
        
        private string maintenanceDatePlannedField;
        
        private string commentsField;
        
        private string percentAllocationField;
        
        private string capitalisationStatusField;
        
        private string actionField;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SysKey {
            get {
                return this.sysKeyField;
            }
            set {
                this.sysKeyField = value;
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
        public string TaskNumberi {
            get {
                return this.taskNumberiField;
            }
            set {
                this.taskNumberiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RegisterName {
            get {
                return this.registerNameField;
            }
            set {
                this.registerNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Assnbr {
            get {
                return this.assnbrField;
            }
            set {
                this.assnbrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int RowID {
            get {
                return this.rowIDField;
            }
            set {
                this.rowIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Bknbr {
            get {
                return this.bknbrField;
            }
            set {
                this.bknbrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MaintenanceScheduleCode {
            get {
                return this.maintenanceScheduleCodeField;
            }
            set {
                this.maintenanceScheduleCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AffectNextMaintenance {
            get {
                return this.affectNextMaintenanceField;
            }
            set {
                this.affectNextMaintenanceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MaintenanceDateActual {
            get {
                return this.maintenanceDateActualField;
            }
            set {
                this.maintenanceDateActualField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MaintenanceDatePlanned {
            get {
                return this.maintenanceDatePlannedField;
            }
            set {
                this.maintenanceDatePlannedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Comments {
            get {
                return this.commentsField;
            }
            set {
                this.commentsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PercentAllocation {
            get {
                return this.percentAllocationField;
            }
            set {
                this.percentAllocationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CapitalisationStatus {
            get {
                return this.capitalisationStatusField;
            }
            set {
                this.capitalisationStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Action {
            get {
                return this.actionField;
            }
            set {
                this.actionField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TechnologyOneCorp.com/T1.W1.Public/Services")]
    public class Task_TaskAsset : Task_TaskAssetBase {
        
        private string assnbriField;
        
        private string shortDescriptionField;
        
        private int percentAllocationDecimalPlacesField;
        
        private string capitalAmountField;
        
        private string capitalisedAmountField;
        
        private string toBeCapitalisedAmountField;
        
        private string testPointDataIndField;
        
        private string testPointDataRIDField;
        
        private string dataCollectionIndField;
        
        private string mntHistUniqueIDField;
        
        private bool canChangeField;
        
        private bool loadedField;

        public Task_TaskAsset() {
            this.percentAllocationDecimalPlacesField = 0;
            this.canChangeField = false;
            this.loadedField = false;
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Assnbri {
            get {
                return this.assnbriField;
            }
            set {
                this.assnbriField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ShortDescription {
            get {
                return this.shortDescriptionField;
            }
            set {
                this.shortDescriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0)]
        public int PercentAllocationDecimalPlaces {
            get {
                return this.percentAllocationDecimalPlacesField;
            }
            set {
                this.percentAllocationDecimalPlacesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CapitalAmount {
            get {
                return this.capitalAmountField;
            }
            set {
                this.capitalAmountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CapitalisedAmount {
            get {
                return this.capitalisedAmountField;
            }
            set {
                this.capitalisedAmountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ToBeCapitalisedAmount {
            get {
                return this.toBeCapitalisedAmountField;
            }
            set {
                this.toBeCapitalisedAmountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TestPointDataInd {
            get {
                return this.testPointDataIndField;
            }
            set {
                this.testPointDataIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TestPointDataRID {
            get {
                return this.testPointDataRIDField;
            }
            set {
                this.testPointDataRIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DataCollectionInd {
            get {
                return this.dataCollectionIndField;
            }
            set {
                this.dataCollectionIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MntHistUniqueID {
            get {
                return this.mntHistUniqueIDField;
            }
            set {
                this.mntHistUniqueIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool CanChange {
            get {
                return this.canChangeField;
            }
            set {
                this.canChangeField = value;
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
    
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Task_TaskFixedPricedSchedule))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TechnologyOneCorp.com/T1.W1.Public/Services")]
    public class Task_TaskFixedPricedScheduleBase {
        
        private string seqnbrField;
        
        private string workSystemNameField;
        
        private string taskNumberiField;
        
        private string milestoneDateField;
        
        private string milestoneTaskNbrField;
        
        private string milestonePercCompField;
        
        private string milestoneDescriptionField;
        
        private string amount1Field;
        
        private bool loadedField;
        
        private string onHoldIndicatorField;
        
        private string onHoldReasonField;
        
        private string actionField;

        public Task_TaskFixedPricedScheduleBase() {
            this.loadedField = false;
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Seqnbr {
            get {
                return this.seqnbrField;
            }
            set {
                this.seqnbrField = value;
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
        public string TaskNumberi {
            get {
                return this.taskNumberiField;
            }
            set {
                this.taskNumberiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MilestoneDate {
            get {
                return this.milestoneDateField;
            }
            set {
                this.milestoneDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MilestoneTaskNbr {
            get {
                return this.milestoneTaskNbrField;
            }
            set {
                this.milestoneTaskNbrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MilestonePercComp {
            get {
                return this.milestonePercCompField;
            }
            set {
                this.milestonePercCompField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MilestoneDescription {
            get {
                return this.milestoneDescriptionField;
            }
            set {
                this.milestoneDescriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Amount1 {
            get {
                return this.amount1Field;
            }
            set {
                this.amount1Field = value;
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
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string OnHoldIndicator {
            get {
                return this.onHoldIndicatorField;
            }
            set {
                this.onHoldIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string OnHoldReason {
            get {
                return this.onHoldReasonField;
            }
            set {
                this.onHoldReasonField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Action {
            get {
                return this.actionField;
            }
            set {
                this.actionField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TechnologyOneCorp.com/T1.W1.Public/Services")]
    public class Task_TaskFixedPricedSchedule : Task_TaskFixedPricedScheduleBase {
        
        private string milestoneTaskNbriField;
        
        private string milestoneTaskDescrField;
        
        private string milestoneStatusField;
        
        private string billingStatusField;
        
        private string billingDateField;
        
        private string billLdgNameField;
        
        private string billAcctNbrField;
        
        private string billTransNbrField;
        
        private string billingWSNameField;
        
        private string billingWSUserField;
        
        private string postingIndField;
        
        private string postingDateField;
        
        private string postingTimeField;
        
        private bool canChangeField;

        public Task_TaskFixedPricedSchedule() {
            this.canChangeField = false;
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MilestoneTaskNbri {
            get {
                return this.milestoneTaskNbriField;
            }
            set {
                this.milestoneTaskNbriField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MilestoneTaskDescr {
            get {
                return this.milestoneTaskDescrField;
            }
            set {
                this.milestoneTaskDescrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MilestoneStatus {
            get {
                return this.milestoneStatusField;
            }
            set {
                this.milestoneStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BillingStatus {
            get {
                return this.billingStatusField;
            }
            set {
                this.billingStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BillingDate {
            get {
                return this.billingDateField;
            }
            set {
                this.billingDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BillLdgName {
            get {
                return this.billLdgNameField;
            }
            set {
                this.billLdgNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BillAcctNbr {
            get {
                return this.billAcctNbrField;
            }
            set {
                this.billAcctNbrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BillTransNbr {
            get {
                return this.billTransNbrField;
            }
            set {
                this.billTransNbrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BillingWSName {
            get {
                return this.billingWSNameField;
            }
            set {
                this.billingWSNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BillingWSUser {
            get {
                return this.billingWSUserField;
            }
            set {
                this.billingWSUserField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PostingInd {
            get {
                return this.postingIndField;
            }
            set {
                this.postingIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PostingDate {
            get {
                return this.postingDateField;
            }
            set {
                this.postingDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PostingTime {
            get {
                return this.postingTimeField;
            }
            set {
                this.postingTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool CanChange {
            get {
                return this.canChangeField;
            }
            set {
                this.canChangeField = value;
            }
        }
    }
}

#pragma warning restore 1591

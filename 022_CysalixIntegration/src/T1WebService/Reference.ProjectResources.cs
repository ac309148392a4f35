namespace Cysalix.Integration.T1WebService {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TechnologyOneCorp.com/T1.W1.Public/Services")]
    public partial class ResourceGroup {

        private string workSystemNameField;

        private string workSystemNameDescrField;

        private string resourceGroupCodeField;

        private string descriptionField;

        private string resourceGroupTypeField;

        private string resourceGroupMapCodeField;

        private string allowActualsIndField;

        private string allowEstimatingIndField;

        private string allowBudgetingIndField;

        private string overridePreferredSupplierIndField;

        private string defCapitalResourceCompMaskField;

        private string defOperatingResourceCompMaskField;

        private string defGeneralResourceCompMaskField;

        private string hrCompanyCodeField;

        private string hrCompanyCodeDescrField;

        private string hrCodeTypeField;

        private string payComponentIndField;

        private double payComponentCodeField;

        private string itemTypeField;

        private string itemTypeDescrField;

        private string inventorySystemNameField;

        private string inventorySystemNameDescrField;

        private string inventoryLocationField;

        private string inventoryLocationDescrField;

        private string catalogueCodeField;

        private string catalogueCodeDescrField;

        private string purchaseLocationCodeField;

        private string purchaseLocationCodeDescrField;

        private string purchaseSubLocationCodeField;

        private string purchaseSubLocationCodeDescrField;

        private string catalogueRequisitionTypeField;

        private string oncostResourceComponentField;

        private string oncostResourceComponentDescrField;

        private string defaultBillingOptionField;

        private string defaultBillingRateAmountField;

        private string timesheetIndField;

        private string enableMatrixIndField;

        private string costingMatrixField;

        private string payrollMatrixField;

        private string billingMatrixField;

        private string assetMappingOptionField;

        private string regNameField;

        private string assetSystemField;

        private string schedulingIntegrationIndField;

        private string schedulingTypeField;

        private string enableMobilityIndField;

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

        private bool loadedField;

        private int versField;

        public ResourceGroup() {
            this.hrCodeTypeField = "";
            this.payComponentIndField = "";
            this.payComponentCodeField = 0D;
            this.timesheetIndField = "N";
            this.enableMatrixIndField = "N";
            this.createWindowField = "";
            this.lastModWindowField = "";
            this.loadedField = false;
            this.versField = 0;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string WorkSystemName {
            get {
                return this.workSystemNameField;
            }
            set {
                this.workSystemNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string WorkSystemNameDescr {
            get {
                return this.workSystemNameDescrField;
            }
            set {
                this.workSystemNameDescrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ResourceGroupCode {
            get {
                return this.resourceGroupCodeField;
            }
            set {
                this.resourceGroupCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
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
        public string ResourceGroupType {
            get {
                return this.resourceGroupTypeField;
            }
            set {
                this.resourceGroupTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ResourceGroupMapCode {
            get {
                return this.resourceGroupMapCodeField;
            }
            set {
                this.resourceGroupMapCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AllowActualsInd {
            get {
                return this.allowActualsIndField;
            }
            set {
                this.allowActualsIndField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AllowEstimatingInd {
            get {
                return this.allowEstimatingIndField;
            }
            set {
                this.allowEstimatingIndField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AllowBudgetingInd {
            get {
                return this.allowBudgetingIndField;
            }
            set {
                this.allowBudgetingIndField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string OverridePreferredSupplierInd {
            get {
                return this.overridePreferredSupplierIndField;
            }
            set {
                this.overridePreferredSupplierIndField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DefCapitalResourceCompMask {
            get {
                return this.defCapitalResourceCompMaskField;
            }
            set {
                this.defCapitalResourceCompMaskField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DefOperatingResourceCompMask {
            get {
                return this.defOperatingResourceCompMaskField;
            }
            set {
                this.defOperatingResourceCompMaskField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DefGeneralResourceCompMask {
            get {
                return this.defGeneralResourceCompMaskField;
            }
            set {
                this.defGeneralResourceCompMaskField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string HrCompanyCode {
            get {
                return this.hrCompanyCodeField;
            }
            set {
                this.hrCompanyCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string HrCompanyCodeDescr {
            get {
                return this.hrCompanyCodeDescrField;
            }
            set {
                this.hrCompanyCodeDescrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string HrCodeType {
            get {
                return this.hrCodeTypeField;
            }
            set {
                this.hrCodeTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string PayComponentInd {
            get {
                return this.payComponentIndField;
            }
            set {
                this.payComponentIndField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(double), "0")]
        public double PayComponentCode {
            get {
                return this.payComponentCodeField;
            }
            set {
                this.payComponentCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ItemType {
            get {
                return this.itemTypeField;
            }
            set {
                this.itemTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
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
        public string InventorySystemName {
            get {
                return this.inventorySystemNameField;
            }
            set {
                this.inventorySystemNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string InventorySystemNameDescr {
            get {
                return this.inventorySystemNameDescrField;
            }
            set {
                this.inventorySystemNameDescrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string InventoryLocation {
            get {
                return this.inventoryLocationField;
            }
            set {
                this.inventoryLocationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string InventoryLocationDescr {
            get {
                return this.inventoryLocationDescrField;
            }
            set {
                this.inventoryLocationDescrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CatalogueCode {
            get {
                return this.catalogueCodeField;
            }
            set {
                this.catalogueCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CatalogueCodeDescr {
            get {
                return this.catalogueCodeDescrField;
            }
            set {
                this.catalogueCodeDescrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PurchaseLocationCode {
            get {
                return this.purchaseLocationCodeField;
            }
            set {
                this.purchaseLocationCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PurchaseLocationCodeDescr {
            get {
                return this.purchaseLocationCodeDescrField;
            }
            set {
                this.purchaseLocationCodeDescrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PurchaseSubLocationCode {
            get {
                return this.purchaseSubLocationCodeField;
            }
            set {
                this.purchaseSubLocationCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PurchaseSubLocationCodeDescr {
            get {
                return this.purchaseSubLocationCodeDescrField;
            }
            set {
                this.purchaseSubLocationCodeDescrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CatalogueRequisitionType {
            get {
                return this.catalogueRequisitionTypeField;
            }
            set {
                this.catalogueRequisitionTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string OncostResourceComponent {
            get {
                return this.oncostResourceComponentField;
            }
            set {
                this.oncostResourceComponentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string OncostResourceComponentDescr {
            get {
                return this.oncostResourceComponentDescrField;
            }
            set {
                this.oncostResourceComponentDescrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DefaultBillingOption {
            get {
                return this.defaultBillingOptionField;
            }
            set {
                this.defaultBillingOptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DefaultBillingRateAmount {
            get {
                return this.defaultBillingRateAmountField;
            }
            set {
                this.defaultBillingRateAmountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("N")]
        public string TimesheetInd {
            get {
                return this.timesheetIndField;
            }
            set {
                this.timesheetIndField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("N")]
        public string EnableMatrixInd {
            get {
                return this.enableMatrixIndField;
            }
            set {
                this.enableMatrixIndField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CostingMatrix {
            get {
                return this.costingMatrixField;
            }
            set {
                this.costingMatrixField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PayrollMatrix {
            get {
                return this.payrollMatrixField;
            }
            set {
                this.payrollMatrixField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BillingMatrix {
            get {
                return this.billingMatrixField;
            }
            set {
                this.billingMatrixField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AssetMappingOption {
            get {
                return this.assetMappingOptionField;
            }
            set {
                this.assetMappingOptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RegName {
            get {
                return this.regNameField;
            }
            set {
                this.regNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AssetSystem {
            get {
                return this.assetSystemField;
            }
            set {
                this.assetSystemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SchedulingIntegrationInd {
            get {
                return this.schedulingIntegrationIndField;
            }
            set {
                this.schedulingIntegrationIndField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SchedulingType {
            get {
                return this.schedulingTypeField;
            }
            set {
                this.schedulingTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string EnableMobilityInd {
            get {
                return this.enableMobilityIndField;
            }
            set {
                this.enableMobilityIndField = value;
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
    public partial class BudgetLedger {

        private string workSystemNameField;

        private string workTypeField;

        private string yearNameField;

        private string periodField;

        private string budgetLedgerNameField;

        private string budgetProcessingGroupNameField;

        private string budgetLedgerCodeField;

        public BudgetLedger() {
            this.workSystemNameField = "";
            this.workTypeField = "";
            this.yearNameField = "";
            this.periodField = "";
            this.budgetLedgerNameField = "";
            this.budgetProcessingGroupNameField = "";
            this.budgetLedgerCodeField = "";
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string WorkSystemName {
            get {
                return this.workSystemNameField;
            }
            set {
                this.workSystemNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string WorkType {
            get {
                return this.workTypeField;
            }
            set {
                this.workTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string YearName {
            get {
                return this.yearNameField;
            }
            set {
                this.yearNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Period {
            get {
                return this.periodField;
            }
            set {
                this.periodField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string BudgetLedgerName {
            get {
                return this.budgetLedgerNameField;
            }
            set {
                this.budgetLedgerNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string BudgetProcessingGroupName {
            get {
                return this.budgetProcessingGroupNameField;
            }
            set {
                this.budgetProcessingGroupNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string BudgetLedgerCode {
            get {
                return this.budgetLedgerCodeField;
            }
            set {
                this.budgetLedgerCodeField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TechnologyOneCorp.com/T1.W1.Public/Services")]
    public partial class ProjectComponent {

        private string sequenceNumberField;

        private string derivedFromField;

        private string valueField;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SequenceNumber {
            get {
                return this.sequenceNumberField;
            }
            set {
                this.sequenceNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DerivedFrom {
            get {
                return this.derivedFromField;
            }
            set {
                this.derivedFromField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
}

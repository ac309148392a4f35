namespace Cysalix.Integration.T1WebService
{
    using System;
    using System.CodeDom.Compiler;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TechnologyOneCorp.com/T1.W1.Public/Services")]
    public partial class ProjectSummaryV2 : ProjectItem {
        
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
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://TechnologyOneCorp.com/T1.W1.Public/Services")]
    public partial class ResourceGroupSummary {
        
        private string workSystemNameField;
        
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
        
        private string hrCodeTypeField;
        
        private string payComponentIndField;
        
        private string payComponentCodeField;
        
        private string itemTypeField;
        
        private string inventorySystemNameField;
        
        private string inventoryLocationField;
        
        private string catalogueCodeField;
        
        private string purchaseLocationCodeField;
        
        private string purchaseSubLocationCodeField;
        
        private string catalogueRequisitionTypeField;
        
        private string oncostResourceComponentField;
        
        private string defaultBillingOptionField;
        
        private string defaultBillingRateAmountField;
        
        private string timesheetIndField;
        
        private string assetMappingOptionField;
        
        private string regNameField;
        
        private string assetSystemField;
        
        private string schedulingIntegrationIndField;
        
        private string schedulingTypeField;
        
        private string enableMobilityIndField;
        
        private string workSystemNameDescrField;
        
        private string hrCompanyCodeDescrField;
        
        private string itemTypeDescrField;
        
        private string inventorySystemNameDescrField;
        
        private string inventoryLocationDescrField;
        
        private string catalogueCodeDescrField;
        
        private string purchaseLocationCodeDescrField;
        
        private string purchaseSubLocationCodeDescrField;
        
        private string oncostResourceComponentDescrField;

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
        public string ResourceGroupCode {
            get {
                return this.resourceGroupCodeField;
            }
            set {
                this.resourceGroupCodeField = value;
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
        public string ResourceGroupType {
            get {
                return this.resourceGroupTypeField;
            }
            set {
                this.resourceGroupTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ResourceGroupMapCode {
            get {
                return this.resourceGroupMapCodeField;
            }
            set {
                this.resourceGroupMapCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AllowActualsInd {
            get {
                return this.allowActualsIndField;
            }
            set {
                this.allowActualsIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AllowEstimatingInd {
            get {
                return this.allowEstimatingIndField;
            }
            set {
                this.allowEstimatingIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AllowBudgetingInd {
            get {
                return this.allowBudgetingIndField;
            }
            set {
                this.allowBudgetingIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string OverridePreferredSupplierInd {
            get {
                return this.overridePreferredSupplierIndField;
            }
            set {
                this.overridePreferredSupplierIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DefCapitalResourceCompMask {
            get {
                return this.defCapitalResourceCompMaskField;
            }
            set {
                this.defCapitalResourceCompMaskField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DefOperatingResourceCompMask {
            get {
                return this.defOperatingResourceCompMaskField;
            }
            set {
                this.defOperatingResourceCompMaskField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DefGeneralResourceCompMask {
            get {
                return this.defGeneralResourceCompMaskField;
            }
            set {
                this.defGeneralResourceCompMaskField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string HrCompanyCode {
            get {
                return this.hrCompanyCodeField;
            }
            set {
                this.hrCompanyCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string HrCodeType {
            get {
                return this.hrCodeTypeField;
            }
            set {
                this.hrCodeTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PayComponentInd {
            get {
                return this.payComponentIndField;
            }
            set {
                this.payComponentIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PayComponentCode {
            get {
                return this.payComponentCodeField;
            }
            set {
                this.payComponentCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ItemType {
            get {
                return this.itemTypeField;
            }
            set {
                this.itemTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string InventorySystemName {
            get {
                return this.inventorySystemNameField;
            }
            set {
                this.inventorySystemNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string InventoryLocation {
            get {
                return this.inventoryLocationField;
            }
            set {
                this.inventoryLocationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CatalogueCode {
            get {
                return this.catalogueCodeField;
            }
            set {
                this.catalogueCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PurchaseLocationCode {
            get {
                return this.purchaseLocationCodeField;
            }
            set {
                this.purchaseLocationCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PurchaseSubLocationCode {
            get {
                return this.purchaseSubLocationCodeField;
            }
            set {
                this.purchaseSubLocationCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CatalogueRequisitionType {
            get {
                return this.catalogueRequisitionTypeField;
            }
            set {
                this.catalogueRequisitionTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string OncostResourceComponent {
            get {
                return this.oncostResourceComponentField;
            }
            set {
                this.oncostResourceComponentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DefaultBillingOption {
            get {
                return this.defaultBillingOptionField;
            }
            set {
                this.defaultBillingOptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DefaultBillingRateAmount {
            get {
                return this.defaultBillingRateAmountField;
            }
            set {
                this.defaultBillingRateAmountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TimesheetInd {
            get {
                return this.timesheetIndField;
            }
            set {
                this.timesheetIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AssetMappingOption {
            get {
                return this.assetMappingOptionField;
            }
            set {
                this.assetMappingOptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RegName {
            get {
                return this.regNameField;
            }
            set {
                this.regNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AssetSystem {
            get {
                return this.assetSystemField;
            }
            set {
                this.assetSystemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SchedulingIntegrationInd {
            get {
                return this.schedulingIntegrationIndField;
            }
            set {
                this.schedulingIntegrationIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SchedulingType {
            get {
                return this.schedulingTypeField;
            }
            set {
                this.schedulingTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string EnableMobilityInd {
            get {
                return this.enableMobilityIndField;
            }
            set {
                this.enableMobilityIndField = value;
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
        public string HrCompanyCodeDescr {
            get {
                return this.hrCompanyCodeDescrField;
            }
            set {
                this.hrCompanyCodeDescrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ItemTypeDescr {
            get {
                return this.itemTypeDescrField;
            }
            set {
                this.itemTypeDescrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string InventorySystemNameDescr {
            get {
                return this.inventorySystemNameDescrField;
            }
            set {
                this.inventorySystemNameDescrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string InventoryLocationDescr {
            get {
                return this.inventoryLocationDescrField;
            }
            set {
                this.inventoryLocationDescrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CatalogueCodeDescr {
            get {
                return this.catalogueCodeDescrField;
            }
            set {
                this.catalogueCodeDescrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PurchaseLocationCodeDescr {
            get {
                return this.purchaseLocationCodeDescrField;
            }
            set {
                this.purchaseLocationCodeDescrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PurchaseSubLocationCodeDescr {
            get {
                return this.purchaseSubLocationCodeDescrField;
            }
            set {
                this.purchaseSubLocationCodeDescrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string OncostResourceComponentDescr {
            get {
                return this.oncostResourceComponentDescrField;
            }
            set {
                this.oncostResourceComponentDescrField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TechnologyOneCorp.com/T1.W1.Public/Services")]
    public partial class ResourceUOMs {

        private string workSystemNameField;

        private string resourceGroupCodeField;

        private string resourceCodeField;

        private System.DateTime effectiveDateField;

        private string costUnitOfMeasureField;

        private string billingUnitOfMeasureField;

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
        public System.DateTime EffectiveDate {
            get {
                return this.effectiveDateField;
            }
            set {
                this.effectiveDateField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CostUnitOfMeasure {
            get {
                return this.costUnitOfMeasureField;
            }
            set {
                this.costUnitOfMeasureField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BillingUnitOfMeasure {
            get {
                return this.billingUnitOfMeasureField;
            }
            set {
                this.billingUnitOfMeasureField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://TechnologyOneCorp.com/T1.W1.Public/Services")]
    public partial class ResourceRates {
        
        private string workSystemNameField;
        
        private string resourceGroupCodeField;
        
        private string resourceCodeField;
        
        private System.DateTime effectiveDateField;
        
        private string costUnitOfMeasureField;
        
        private string costUnitsField;
        
        private string billingUnitOfMeasureField;
        
        private string billingUnitsField;
        
        private string costUnitRateField;
        
        private string onCostUnitRateField;
        
        private string costAmountField;
        
        private string onCostAmountField;
        
        private string totalCostAmountField;
        
        private string totalCostUnitRateField;
        
        private string totalBillingAmountField;
        
        private string totalBillingUnitRateField;
        
        private string purchaseContractProfileField;
        
        private string purchaseContractNumberField;
        
        private string purchaseContractNumberiField;
        
        private string purchaseScheduleNumberField;
        
        private string purchaseScheduleItemNumberField;
        
        private string purchaseScheduleItemVariationField;
        
        public ResourceRates() {
            this.purchaseContractProfileField = "";
            this.purchaseContractNumberField = "";
            this.purchaseContractNumberiField = "";
            this.purchaseScheduleNumberField = "";
            this.purchaseScheduleItemNumberField = "";
            this.purchaseScheduleItemVariationField = "";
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
        public System.DateTime EffectiveDate {
            get {
                return this.effectiveDateField;
            }
            set {
                this.effectiveDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CostUnitOfMeasure {
            get {
                return this.costUnitOfMeasureField;
            }
            set {
                this.costUnitOfMeasureField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CostUnits {
            get {
                return this.costUnitsField;
            }
            set {
                this.costUnitsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BillingUnitOfMeasure {
            get {
                return this.billingUnitOfMeasureField;
            }
            set {
                this.billingUnitOfMeasureField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BillingUnits {
            get {
                return this.billingUnitsField;
            }
            set {
                this.billingUnitsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CostUnitRate {
            get {
                return this.costUnitRateField;
            }
            set {
                this.costUnitRateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string OnCostUnitRate {
            get {
                return this.onCostUnitRateField;
            }
            set {
                this.onCostUnitRateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CostAmount {
            get {
                return this.costAmountField;
            }
            set {
                this.costAmountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string OnCostAmount {
            get {
                return this.onCostAmountField;
            }
            set {
                this.onCostAmountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TotalCostAmount {
            get {
                return this.totalCostAmountField;
            }
            set {
                this.totalCostAmountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TotalCostUnitRate {
            get {
                return this.totalCostUnitRateField;
            }
            set {
                this.totalCostUnitRateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TotalBillingAmount {
            get {
                return this.totalBillingAmountField;
            }
            set {
                this.totalBillingAmountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TotalBillingUnitRate {
            get {
                return this.totalBillingUnitRateField;
            }
            set {
                this.totalBillingUnitRateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DefaultValue("")]
        public string PurchaseContractProfile {
            get {
                return this.purchaseContractProfileField;
            }
            set {
                this.purchaseContractProfileField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DefaultValue("")]
        public string PurchaseContractNumber {
            get {
                return this.purchaseContractNumberField;
            }
            set {
                this.purchaseContractNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DefaultValue("")]
        public string PurchaseContractNumberi {
            get {
                return this.purchaseContractNumberiField;
            }
            set {
                this.purchaseContractNumberiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DefaultValue("")]
        public string PurchaseScheduleNumber {
            get {
                return this.purchaseScheduleNumberField;
            }
            set {
                this.purchaseScheduleNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DefaultValue("")]
        public string PurchaseScheduleItemNumber {
            get {
                return this.purchaseScheduleItemNumberField;
            }
            set {
                this.purchaseScheduleItemNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DefaultValue("")]
        public string PurchaseScheduleItemVariation {
            get {
                return this.purchaseScheduleItemVariationField;
            }
            set {
                this.purchaseScheduleItemVariationField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TechnologyOneCorp.com/T1.W1.Public/Services")]
    public partial class Resource {
        
        private string workSystemNameField;

        private string resourceGroupCodeField;

        private string resourceCodeField;

        private System.DateTime effectiveDateField;

        private string descriptionField;

        private string costUnitOfMeasureField;

        private string billingUnitOfMeasureField;

        private string resourceComponentMaskField;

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
        public System.DateTime EffectiveDate {
            get {
                return this.effectiveDateField;
            }
            set {
                this.effectiveDateField = value;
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
        public string CostUnitOfMeasure {
            get {
                return this.costUnitOfMeasureField;
            }
            set {
                this.costUnitOfMeasureField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BillingUnitOfMeasure {
            get {
                return this.billingUnitOfMeasureField;
            }
            set {
                this.billingUnitOfMeasureField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ResourceComponentMask {
            get {
                return this.resourceComponentMaskField;
            }
            set {
                this.resourceComponentMaskField = value;
            }
        }
    }
}

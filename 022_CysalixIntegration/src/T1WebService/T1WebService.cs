namespace Cysalix.Integration.T1WebService {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TechnologyOneCorp.com/T1.W1.Public/Services")]
    public class ResourceDetails {
        
        private string workSysNameField;
        
        private string resourceGroupCodeField;
        
        private System.DateTime effectiveDateField;
        
        private string resourceCodeField;
        
        private string descrField;
        
        private string narr1Field;
        
        private string unitOfMeasureField;
        
        private string rateAmountField;
        
        private string ledgerCodeField;
        
        private string accountNumberMaskField;
        
        private bool useDefaultAccountForIssuesField;
        
        private string productStatusField;
        
        private string groupCodeField;
        
        private string groupDescrField;
        
        private string groupLongDescrField;
        
        private string aBCClassField;
        
        private string dangerousGoodCodeField;
        
        private string purchasingDefaultUnitNameField;
        
        private string purchasingDefaultUnitRateExField;
        
        private string purchasingDefaultUnitRateIncField;
        
        private string preferredSupplierCodeField;
        
        private string preferredSupplierDescrField;
        
        private string preferredSupplierProductNumberField;
        
        private string preferredSupplierProductDescrField;
        
        private string preferredSupplierBaseUnitNameField;
        
        private string stockItemTypeField;
        
        private string warrantyPeriodField;
        
        private string storedDefaultUnitNameField;
        
        private bool productIsActiveField;
        
        private bool activeIssuesIndField;
        
        private bool activeSalesIndField;
        
        private bool activeReplenishIndField;
        
        private bool activeTransferIndField;
        
        private bool activePurchaseIndField;
        
        private string onHandQtyField;
        
        private string pickCommitmentQtyField;
        
        private string holdCommitmentQtyField;
        
        private string backOrderCommitmentQtyField;
        
        private string despatchCommitmentQtyField;
        
        private string inTransitQtyField;
        
        private string transferInCommitmentQtyField;
        
        private string receiptCommitmentQtyField;
        
        private bool activeFlagField;
        
        private string firstNameField;
        
        private string otherNameField;
        
        private string lastNameField;
        
        private string aliasNameField;
        
        private string positionCodeField;
        
        private string positionTypeField;
        
        private string jobEffectiveDateField;
        
        private string jobDetailTitleField;
        
        private string jobPositionTitleField;
        
        private string employeeClassField;
        
        private string employeeConditionLevelField;
        
        private string employeeConditionAwardField;
        
        private string employeeConditionGradeField;
        
        private string companyCodeField;
        
        private string departmentCodeField;
        
        private string workGroupField;
        
        private string workLocationField;
        
        private string tradeCodeField;
        
        private string sequenceNumberField;
        
        private bool modifiableByUserField;
        
        private bool ableChangeDescrField;
        
        private string assetOperatingStatusField;
        
        private string assetNumberField;
        
        private string createUserField;
        
        private System.DateTime createDateField;
        
        private string createTimeField;
        
        private string createNodeField;
        
        private string createWindowField;
        
        private string lastModUserField;
        
        private System.DateTime lastModDateField;
        
        private string lastModTimeField;
        
        private string lastModNodeField;
        
        private string lastModWindowField;
        
        public ResourceDetails() {
            this.productIsActiveField = true;
            this.activeIssuesIndField = false;
            this.activeSalesIndField = false;
            this.activeReplenishIndField = false;
            this.activeTransferIndField = false;
            this.activePurchaseIndField = false;
            this.activeFlagField = true;
            this.sequenceNumberField = "0";
            this.modifiableByUserField = false;
            this.ableChangeDescrField = false;
            this.createWindowField = "";
            this.lastModWindowField = "";
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string WorkSysName {
            get {
                return this.workSysNameField;
            }
            set {
                this.workSysNameField = value;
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
        public System.DateTime EffectiveDate {
            get {
                return this.effectiveDateField;
            }
            set {
                this.effectiveDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ResourceCode {
            get {
                return this.resourceCodeField;
            }
            set {
                this.resourceCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Descr {
            get {
                return this.descrField;
            }
            set {
                this.descrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Narr1 {
            get {
                return this.narr1Field;
            }
            set {
                this.narr1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string UnitOfMeasure {
            get {
                return this.unitOfMeasureField;
            }
            set {
                this.unitOfMeasureField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RateAmount {
            get {
                return this.rateAmountField;
            }
            set {
                this.rateAmountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string LedgerCode {
            get {
                return this.ledgerCodeField;
            }
            set {
                this.ledgerCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AccountNumberMask {
            get {
                return this.accountNumberMaskField;
            }
            set {
                this.accountNumberMaskField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool UseDefaultAccountForIssues {
            get {
                return this.useDefaultAccountForIssuesField;
            }
            set {
                this.useDefaultAccountForIssuesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ProductStatus {
            get {
                return this.productStatusField;
            }
            set {
                this.productStatusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string GroupCode {
            get {
                return this.groupCodeField;
            }
            set {
                this.groupCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string GroupDescr {
            get {
                return this.groupDescrField;
            }
            set {
                this.groupDescrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string GroupLongDescr {
            get {
                return this.groupLongDescrField;
            }
            set {
                this.groupLongDescrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ABCClass {
            get {
                return this.aBCClassField;
            }
            set {
                this.aBCClassField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DangerousGoodCode {
            get {
                return this.dangerousGoodCodeField;
            }
            set {
                this.dangerousGoodCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PurchasingDefaultUnitName {
            get {
                return this.purchasingDefaultUnitNameField;
            }
            set {
                this.purchasingDefaultUnitNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PurchasingDefaultUnitRateEx {
            get {
                return this.purchasingDefaultUnitRateExField;
            }
            set {
                this.purchasingDefaultUnitRateExField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PurchasingDefaultUnitRateInc {
            get {
                return this.purchasingDefaultUnitRateIncField;
            }
            set {
                this.purchasingDefaultUnitRateIncField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PreferredSupplierCode {
            get {
                return this.preferredSupplierCodeField;
            }
            set {
                this.preferredSupplierCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PreferredSupplierDescr {
            get {
                return this.preferredSupplierDescrField;
            }
            set {
                this.preferredSupplierDescrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PreferredSupplierProductNumber {
            get {
                return this.preferredSupplierProductNumberField;
            }
            set {
                this.preferredSupplierProductNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PreferredSupplierProductDescr {
            get {
                return this.preferredSupplierProductDescrField;
            }
            set {
                this.preferredSupplierProductDescrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PreferredSupplierBaseUnitName {
            get {
                return this.preferredSupplierBaseUnitNameField;
            }
            set {
                this.preferredSupplierBaseUnitNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string StockItemType {
            get {
                return this.stockItemTypeField;
            }
            set {
                this.stockItemTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string WarrantyPeriod {
            get {
                return this.warrantyPeriodField;
            }
            set {
                this.warrantyPeriodField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string StoredDefaultUnitName {
            get {
                return this.storedDefaultUnitNameField;
            }
            set {
                this.storedDefaultUnitNameField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(true)]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool ProductIsActive {
            get {
                return this.productIsActiveField;
            }
            set {
                this.productIsActiveField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(false)]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool ActiveIssuesInd {
            get {
                return this.activeIssuesIndField;
            }
            set {
                this.activeIssuesIndField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(false)]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool ActiveSalesInd {
            get {
                return this.activeSalesIndField;
            }
            set {
                this.activeSalesIndField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(false)]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool ActiveReplenishInd {
            get {
                return this.activeReplenishIndField;
            }
            set {
                this.activeReplenishIndField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(false)]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool ActiveTransferInd {
            get {
                return this.activeTransferIndField;
            }
            set {
                this.activeTransferIndField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(false)]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool ActivePurchaseInd {
            get {
                return this.activePurchaseIndField;
            }
            set {
                this.activePurchaseIndField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string OnHandQty {
            get {
                return this.onHandQtyField;
            }
            set {
                this.onHandQtyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PickCommitmentQty {
            get {
                return this.pickCommitmentQtyField;
            }
            set {
                this.pickCommitmentQtyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string HoldCommitmentQty {
            get {
                return this.holdCommitmentQtyField;
            }
            set {
                this.holdCommitmentQtyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BackOrderCommitmentQty {
            get {
                return this.backOrderCommitmentQtyField;
            }
            set {
                this.backOrderCommitmentQtyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DespatchCommitmentQty {
            get {
                return this.despatchCommitmentQtyField;
            }
            set {
                this.despatchCommitmentQtyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string InTransitQty {
            get {
                return this.inTransitQtyField;
            }
            set {
                this.inTransitQtyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TransferInCommitmentQty {
            get {
                return this.transferInCommitmentQtyField;
            }
            set {
                this.transferInCommitmentQtyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ReceiptCommitmentQty {
            get {
                return this.receiptCommitmentQtyField;
            }
            set {
                this.receiptCommitmentQtyField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(true)]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool ActiveFlag {
            get {
                return this.activeFlagField;
            }
            set {
                this.activeFlagField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FirstName {
            get {
                return this.firstNameField;
            }
            set {
                this.firstNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string OtherName {
            get {
                return this.otherNameField;
            }
            set {
                this.otherNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string LastName {
            get {
                return this.lastNameField;
            }
            set {
                this.lastNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AliasName {
            get {
                return this.aliasNameField;
            }
            set {
                this.aliasNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PositionCode {
            get {
                return this.positionCodeField;
            }
            set {
                this.positionCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PositionType {
            get {
                return this.positionTypeField;
            }
            set {
                this.positionTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string JobEffectiveDate {
            get {
                return this.jobEffectiveDateField;
            }
            set {
                this.jobEffectiveDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string JobDetailTitle {
            get {
                return this.jobDetailTitleField;
            }
            set {
                this.jobDetailTitleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string JobPositionTitle {
            get {
                return this.jobPositionTitleField;
            }
            set {
                this.jobPositionTitleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string EmployeeClass {
            get {
                return this.employeeClassField;
            }
            set {
                this.employeeClassField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string EmployeeConditionLevel {
            get {
                return this.employeeConditionLevelField;
            }
            set {
                this.employeeConditionLevelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string EmployeeConditionAward {
            get {
                return this.employeeConditionAwardField;
            }
            set {
                this.employeeConditionAwardField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string EmployeeConditionGrade {
            get {
                return this.employeeConditionGradeField;
            }
            set {
                this.employeeConditionGradeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CompanyCode {
            get {
                return this.companyCodeField;
            }
            set {
                this.companyCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DepartmentCode {
            get {
                return this.departmentCodeField;
            }
            set {
                this.departmentCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string WorkGroup {
            get {
                return this.workGroupField;
            }
            set {
                this.workGroupField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string WorkLocation {
            get {
                return this.workLocationField;
            }
            set {
                this.workLocationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TradeCode {
            get {
                return this.tradeCodeField;
            }
            set {
                this.tradeCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("0")]
        public string SequenceNumber {
            get {
                return this.sequenceNumberField;
            }
            set {
                this.sequenceNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(false)]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool ModifiableByUser {
            get {
                return this.modifiableByUserField;
            }
            set {
                this.modifiableByUserField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(false)]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool AbleChangeDescr {
            get {
                return this.ableChangeDescrField;
            }
            set {
                this.ableChangeDescrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AssetOperatingStatus {
            get {
                return this.assetOperatingStatusField;
            }
            set {
                this.assetOperatingStatusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AssetNumber {
            get {
                return this.assetNumberField;
            }
            set {
                this.assetNumberField = value;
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
        public System.DateTime CreateDate {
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
        public System.DateTime LastModDate {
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
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TechnologyOneCorp.com/T1.W1.Public/Services")]
    public class SystemProfile {
        
        private int versField;
        
        private string systemCodeField;
        
        private string descriptionField;
        
        private string narrationField;
        
        private string baseCurrencyCodeField;
        
        private string defExchRateTableField;
        
        private string multiCurrencyIndField;
        
        private string busRegNbrDescrField;
        
        private string busRegNbrAbbrevField;
        
        private string wtaxDescrField;
        
        private string wtaxAbbrevField;
        
        private string vatAppliesField;
        
        private string vatDescrField;
        
        private string vatTermField;
        
        private string vatTypeDefField;
        
        private string vatCalcCodeField;
        
        private string vatRateTypeField;
        
        private string vatRateTypeDescrField;
        
        private string vatRateCodeDefField;
        
        private string vatRateCodeDefDescrField;
        
        private string vatRateCodeLongTermAccomField;
        
        private string vatRateCodeLongTermAccomDescrField;
        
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
        
        private string windowNameField;
        
        private bool inUseField;
        
        private bool pGrpsExistWithoutFrgnCcyField;
        
        private bool loadedField;
        
        public SystemProfile() {
            this.systemCodeField = "";
            this.descriptionField = "";
            this.narrationField = "";
            this.baseCurrencyCodeField = "";
            this.defExchRateTableField = "";
            this.multiCurrencyIndField = "";
            this.busRegNbrDescrField = "";
            this.busRegNbrAbbrevField = "";
            this.wtaxDescrField = "";
            this.wtaxAbbrevField = "";
            this.vatAppliesField = "";
            this.vatDescrField = "";
            this.vatTermField = "";
            this.vatTypeDefField = "";
            this.vatCalcCodeField = "";
            this.vatRateTypeField = "";
            this.vatRateTypeDescrField = "";
            this.vatRateCodeDefField = "";
            this.vatRateCodeDefDescrField = "";
            this.vatRateCodeLongTermAccomField = "";
            this.vatRateCodeLongTermAccomDescrField = "";
            this.createUserField = "";
            this.createDateField = "";
            this.createTimeField = "";
            this.createDateTimeField = "";
            this.createNodeField = "";
            this.createWindowField = "";
            this.lastModUserField = "";
            this.lastModDateField = "";
            this.lastModTimeField = "";
            this.lastModDateTimeField = "";
            this.lastModNodeField = "";
            this.lastModWindowField = "";
            this.windowNameField = "";
            this.inUseField = false;
            this.pGrpsExistWithoutFrgnCcyField = false;
            this.loadedField = false;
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
        [System.ComponentModel.DefaultValueAttribute("")]
        public string SystemCode {
            get {
                return this.systemCodeField;
            }
            set {
                this.systemCodeField = value;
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
        public string BaseCurrencyCode {
            get {
                return this.baseCurrencyCodeField;
            }
            set {
                this.baseCurrencyCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string DefExchRateTable {
            get {
                return this.defExchRateTableField;
            }
            set {
                this.defExchRateTableField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string MultiCurrencyInd {
            get {
                return this.multiCurrencyIndField;
            }
            set {
                this.multiCurrencyIndField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string BusRegNbrDescr {
            get {
                return this.busRegNbrDescrField;
            }
            set {
                this.busRegNbrDescrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string BusRegNbrAbbrev {
            get {
                return this.busRegNbrAbbrevField;
            }
            set {
                this.busRegNbrAbbrevField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string WtaxDescr {
            get {
                return this.wtaxDescrField;
            }
            set {
                this.wtaxDescrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string WtaxAbbrev {
            get {
                return this.wtaxAbbrevField;
            }
            set {
                this.wtaxAbbrevField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string VatApplies {
            get {
                return this.vatAppliesField;
            }
            set {
                this.vatAppliesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string VatDescr {
            get {
                return this.vatDescrField;
            }
            set {
                this.vatDescrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string VatTerm {
            get {
                return this.vatTermField;
            }
            set {
                this.vatTermField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string VatTypeDef {
            get {
                return this.vatTypeDefField;
            }
            set {
                this.vatTypeDefField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string VatCalcCode {
            get {
                return this.vatCalcCodeField;
            }
            set {
                this.vatCalcCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string VatRateType {
            get {
                return this.vatRateTypeField;
            }
            set {
                this.vatRateTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string VatRateTypeDescr {
            get {
                return this.vatRateTypeDescrField;
            }
            set {
                this.vatRateTypeDescrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string VatRateCodeDef {
            get {
                return this.vatRateCodeDefField;
            }
            set {
                this.vatRateCodeDefField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string VatRateCodeDefDescr {
            get {
                return this.vatRateCodeDefDescrField;
            }
            set {
                this.vatRateCodeDefDescrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string VatRateCodeLongTermAccom {
            get {
                return this.vatRateCodeLongTermAccomField;
            }
            set {
                this.vatRateCodeLongTermAccomField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string VatRateCodeLongTermAccomDescr {
            get {
                return this.vatRateCodeLongTermAccomDescrField;
            }
            set {
                this.vatRateCodeLongTermAccomDescrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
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
        [System.ComponentModel.DefaultValueAttribute("")]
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
        [System.ComponentModel.DefaultValueAttribute("")]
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
        [System.ComponentModel.DefaultValueAttribute("")]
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
        [System.ComponentModel.DefaultValueAttribute("")]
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
        [System.ComponentModel.DefaultValueAttribute("")]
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
        [System.ComponentModel.DefaultValueAttribute("")]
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
        [System.ComponentModel.DefaultValueAttribute("")]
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
        [System.ComponentModel.DefaultValueAttribute("")]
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
        [System.ComponentModel.DefaultValueAttribute("")]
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
        [System.ComponentModel.DefaultValueAttribute("")]
        public string WindowName {
            get {
                return this.windowNameField;
            }
            set {
                this.windowNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool InUse {
            get {
                return this.inUseField;
            }
            set {
                this.inUseField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(false)]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool PGrpsExistWithoutFrgnCcy {
            get {
                return this.pGrpsExistWithoutFrgnCcyField;
            }
            set {
                this.pGrpsExistWithoutFrgnCcyField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(false)]
        [System.Xml.Serialization.XmlAttributeAttribute()]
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
    public class WorkSystemDetail {
        
        private string workSystemField;
        
        private string ledgerCodeField;
        
        private string ledgerNameField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string WorkSystem {
            get {
                return this.workSystemField;
            }
            set {
                this.workSystemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string LedgerCode {
            get {
                return this.ledgerCodeField;
            }
            set {
                this.ledgerCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string LedgerName {
            get {
                return this.ledgerNameField;
            }
            set {
                this.ledgerNameField = value;
            }
        }
    }
}

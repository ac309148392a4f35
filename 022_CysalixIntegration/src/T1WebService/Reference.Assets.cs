#pragma warning disable 1591

namespace Cysalix.Integration.T1WebService {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AssetV2))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Asset))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AssetBase))]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TechnologyOneCorp.com/T1.W1.Public/Services")]
    public partial class AssetBaseV2 {
        
        private string[] selectionCodesField;
        
        private string[] userFieldsField;
        
        private string regNameField;
        
        private string assetNbrField;
        
        private string userEnteredAssetNbrField;
        
        private string templateAssetNbrField;
        
        private string descrField;
        
        private string longDescrField;
        
        private string shortDescrField;
        
        private string assetTypeField;
        
        private string assetStatusField;
        
        private string barcodeField;
        
        private string expCommDateField;
        
        private string disposalDateField;
        
        private string deprAssetIndField;
        
        private string leaseAssetIndField;
        
        private string consAssetIndField;
        
        private string stocktakeIndField;
        
        private string inspectIndField;
        
        private string conditionField;
        
        private string samAssetIdField;
        
        private string gisIdField;
        
        private string capitalWorkLedgerCodeField;
        
        private string capitalWorkAccountField;
        
        private string operatingWorkLedgerCodeField;
        
        private string operatingWorkAccountField;
        
        private string manufNameField;
        
        private string manufDateField;
        
        private string modelNbrField;
        
        private string makeField;
        
        private string serialNbrField;
        
        private string registnNbrField;
        
        private string otherNbrField;
        
        private string suppMethCodeField;
        
        private string suppNameField;
        
        private string suppRefField;
        
        private string conditionIndField;
        
        private string acqnDateField;
        
        private string warrExpryDateField;
        
        private string comment1Field;
        
        private string comment2Field;
        
        private string comment3Field;
        
        private string insurerNameField;
        
        private string policyNbrField;
        
        private string renewalDateField;
        
        private string insuredAmtField;
        
        private string replmtAmtField;
        
        private int primaryAttachmentSeqNbrField;
        
        private string operatingAssetStatusField;
        
        private string meter1ReadUnitsField;
        
        private string meter1ReadDateField;
        
        private string meter1AvgUsageField;
        
        private string meter2ReadUnitsField;
        
        private string meter2ReadDateField;
        
        private string meter2AvgUsageField;
        
        private string meter3ReadUnitsField;
        
        private string meter3ReadDateField;
        
        private string meter3AvgUsageField;
        
        private string meter4ReadUnitsField;
        
        private string meter4ReadDateField;
        
        private string meter4AvgUsageField;
        
        private string hireIndField;
        
        private string hireCostLedgerCodeField;
        
        private string hireCostAccountNbrField;
        
        private string hireRecoveryLedgerCodeField;
        
        private string hireRecoveryAccountNbrField;
        
        private string financialRegisterNameField;
        
        private string financialAssetNumberField;
        
        public AssetBaseV2() {
            this.conditionIndField = "N";
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("SelectionCodes")]
        public string[] SelectionCodes {
            get {
                return this.selectionCodesField;
            }
            set {
                this.selectionCodesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("UserFields")]
        public string[] UserFields {
            get {
                return this.userFieldsField;
            }
            set {
                this.userFieldsField = value;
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
        public string AssetNbr {
            get {
                return this.assetNbrField;
            }
            set {
                this.assetNbrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string UserEnteredAssetNbr {
            get {
                return this.userEnteredAssetNbrField;
            }
            set {
                this.userEnteredAssetNbrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TemplateAssetNbr {
            get {
                return this.templateAssetNbrField;
            }
            set {
                this.templateAssetNbrField = value;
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
        public string LongDescr {
            get {
                return this.longDescrField;
            }
            set {
                this.longDescrField = value;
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
        public string AssetType {
            get {
                return this.assetTypeField;
            }
            set {
                this.assetTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AssetStatus {
            get {
                return this.assetStatusField;
            }
            set {
                this.assetStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Barcode {
            get {
                return this.barcodeField;
            }
            set {
                this.barcodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ExpCommDate {
            get {
                return this.expCommDateField;
            }
            set {
                this.expCommDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DisposalDate {
            get {
                return this.disposalDateField;
            }
            set {
                this.disposalDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DeprAssetInd {
            get {
                return this.deprAssetIndField;
            }
            set {
                this.deprAssetIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string LeaseAssetInd {
            get {
                return this.leaseAssetIndField;
            }
            set {
                this.leaseAssetIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ConsAssetInd {
            get {
                return this.consAssetIndField;
            }
            set {
                this.consAssetIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string StocktakeInd {
            get {
                return this.stocktakeIndField;
            }
            set {
                this.stocktakeIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string InspectInd {
            get {
                return this.inspectIndField;
            }
            set {
                this.inspectIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Condition {
            get {
                return this.conditionField;
            }
            set {
                this.conditionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SamAssetId {
            get {
                return this.samAssetIdField;
            }
            set {
                this.samAssetIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string GisId {
            get {
                return this.gisIdField;
            }
            set {
                this.gisIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CapitalWorkLedgerCode {
            get {
                return this.capitalWorkLedgerCodeField;
            }
            set {
                this.capitalWorkLedgerCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CapitalWorkAccount {
            get {
                return this.capitalWorkAccountField;
            }
            set {
                this.capitalWorkAccountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string OperatingWorkLedgerCode {
            get {
                return this.operatingWorkLedgerCodeField;
            }
            set {
                this.operatingWorkLedgerCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string OperatingWorkAccount {
            get {
                return this.operatingWorkAccountField;
            }
            set {
                this.operatingWorkAccountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ManufName {
            get {
                return this.manufNameField;
            }
            set {
                this.manufNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ManufDate {
            get {
                return this.manufDateField;
            }
            set {
                this.manufDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ModelNbr {
            get {
                return this.modelNbrField;
            }
            set {
                this.modelNbrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Make {
            get {
                return this.makeField;
            }
            set {
                this.makeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SerialNbr {
            get {
                return this.serialNbrField;
            }
            set {
                this.serialNbrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RegistnNbr {
            get {
                return this.registnNbrField;
            }
            set {
                this.registnNbrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string OtherNbr {
            get {
                return this.otherNbrField;
            }
            set {
                this.otherNbrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SuppMethCode {
            get {
                return this.suppMethCodeField;
            }
            set {
                this.suppMethCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SuppName {
            get {
                return this.suppNameField;
            }
            set {
                this.suppNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SuppRef {
            get {
                return this.suppRefField;
            }
            set {
                this.suppRefField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("N")]
        public string ConditionInd {
            get {
                return this.conditionIndField;
            }
            set {
                this.conditionIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AcqnDate {
            get {
                return this.acqnDateField;
            }
            set {
                this.acqnDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string WarrExpryDate {
            get {
                return this.warrExpryDateField;
            }
            set {
                this.warrExpryDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Comment1 {
            get {
                return this.comment1Field;
            }
            set {
                this.comment1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Comment2 {
            get {
                return this.comment2Field;
            }
            set {
                this.comment2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Comment3 {
            get {
                return this.comment3Field;
            }
            set {
                this.comment3Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string InsurerName {
            get {
                return this.insurerNameField;
            }
            set {
                this.insurerNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PolicyNbr {
            get {
                return this.policyNbrField;
            }
            set {
                this.policyNbrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RenewalDate {
            get {
                return this.renewalDateField;
            }
            set {
                this.renewalDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string InsuredAmt {
            get {
                return this.insuredAmtField;
            }
            set {
                this.insuredAmtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ReplmtAmt {
            get {
                return this.replmtAmtField;
            }
            set {
                this.replmtAmtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int PrimaryAttachmentSeqNbr {
            get {
                return this.primaryAttachmentSeqNbrField;
            }
            set {
                this.primaryAttachmentSeqNbrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string OperatingAssetStatus {
            get {
                return this.operatingAssetStatusField;
            }
            set {
                this.operatingAssetStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Meter1ReadUnits {
            get {
                return this.meter1ReadUnitsField;
            }
            set {
                this.meter1ReadUnitsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Meter1ReadDate {
            get {
                return this.meter1ReadDateField;
            }
            set {
                this.meter1ReadDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Meter1AvgUsage {
            get {
                return this.meter1AvgUsageField;
            }
            set {
                this.meter1AvgUsageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Meter2ReadUnits {
            get {
                return this.meter2ReadUnitsField;
            }
            set {
                this.meter2ReadUnitsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Meter2ReadDate {
            get {
                return this.meter2ReadDateField;
            }
            set {
                this.meter2ReadDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Meter2AvgUsage {
            get {
                return this.meter2AvgUsageField;
            }
            set {
                this.meter2AvgUsageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Meter3ReadUnits {
            get {
                return this.meter3ReadUnitsField;
            }
            set {
                this.meter3ReadUnitsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Meter3ReadDate {
            get {
                return this.meter3ReadDateField;
            }
            set {
                this.meter3ReadDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Meter3AvgUsage {
            get {
                return this.meter3AvgUsageField;
            }
            set {
                this.meter3AvgUsageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Meter4ReadUnits {
            get {
                return this.meter4ReadUnitsField;
            }
            set {
                this.meter4ReadUnitsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Meter4ReadDate {
            get {
                return this.meter4ReadDateField;
            }
            set {
                this.meter4ReadDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Meter4AvgUsage {
            get {
                return this.meter4AvgUsageField;
            }
            set {
                this.meter4AvgUsageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string HireInd {
            get {
                return this.hireIndField;
            }
            set {
                this.hireIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string HireCostLedgerCode {
            get {
                return this.hireCostLedgerCodeField;
            }
            set {
                this.hireCostLedgerCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string HireCostAccountNbr {
            get {
                return this.hireCostAccountNbrField;
            }
            set {
                this.hireCostAccountNbrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string HireRecoveryLedgerCode {
            get {
                return this.hireRecoveryLedgerCodeField;
            }
            set {
                this.hireRecoveryLedgerCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string HireRecoveryAccountNbr {
            get {
                return this.hireRecoveryAccountNbrField;
            }
            set {
                this.hireRecoveryAccountNbrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FinancialRegisterName {
            get {
                return this.financialRegisterNameField;
            }
            set {
                this.financialRegisterNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FinancialAssetNumber {
            get {
                return this.financialAssetNumberField;
            }
            set {
                this.financialAssetNumberField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TechnologyOneCorp.com/T1.W1.Public/Services")]
    public partial class AssetV2 : AssetBaseV2 {
        
        private string[] selectionCodeDescrField;
        
        private string[] userFieldDescrField;
        
        private string assetRIDField;
        
        private string assetNbrFmtField;
        
        private string assetSystemField;
        
        private string assetCommDateField;
        
        private string regNameDescrField;
        
        private string conditionDescriptionField;
        
        private string suppMethCodeDescrField;
        
        private string capitalWorkLedgerCodeDescrField;
        
        private string capitalWorkAccountDescrField;
        
        private string operatingWorkLedgerCodeDescrField;
        
        private string operatingWorkAccountDescrField;
        
        private string hireCostAccountNbrDescrField;
        
        private string hireRecoveryAccountNbrDescrField;
        
        private string financialRegisterNameDescrField;
        
        private string financialAssetNumberFmtField;
        
        private string financialAssetNumberDescrField;
        
        private string createUserField;
        
        private string createDateField;
        
        private string createTimeField;
        
        private string createNodeField;
        
        private string createWindowField;
        
        private string lastModUserField;
        
        private string lastModDateField;
        
        private string lastModTimeField;
        
        private string lastModNodeField;
        
        private string lastModWindowField;
        
        private int versField;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("SelectionCodeDescr")]
        public string[] SelectionCodeDescr {
            get {
                return this.selectionCodeDescrField;
            }
            set {
                this.selectionCodeDescrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("UserFieldDescr")]
        public string[] UserFieldDescr {
            get {
                return this.userFieldDescrField;
            }
            set {
                this.userFieldDescrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AssetRID {
            get {
                return this.assetRIDField;
            }
            set {
                this.assetRIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AssetNbrFmt {
            get {
                return this.assetNbrFmtField;
            }
            set {
                this.assetNbrFmtField = value;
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
        public string AssetCommDate {
            get {
                return this.assetCommDateField;
            }
            set {
                this.assetCommDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RegNameDescr {
            get {
                return this.regNameDescrField;
            }
            set {
                this.regNameDescrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ConditionDescription {
            get {
                return this.conditionDescriptionField;
            }
            set {
                this.conditionDescriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SuppMethCodeDescr {
            get {
                return this.suppMethCodeDescrField;
            }
            set {
                this.suppMethCodeDescrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CapitalWorkLedgerCodeDescr {
            get {
                return this.capitalWorkLedgerCodeDescrField;
            }
            set {
                this.capitalWorkLedgerCodeDescrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CapitalWorkAccountDescr {
            get {
                return this.capitalWorkAccountDescrField;
            }
            set {
                this.capitalWorkAccountDescrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string OperatingWorkLedgerCodeDescr {
            get {
                return this.operatingWorkLedgerCodeDescrField;
            }
            set {
                this.operatingWorkLedgerCodeDescrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string OperatingWorkAccountDescr {
            get {
                return this.operatingWorkAccountDescrField;
            }
            set {
                this.operatingWorkAccountDescrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string HireCostAccountNbrDescr {
            get {
                return this.hireCostAccountNbrDescrField;
            }
            set {
                this.hireCostAccountNbrDescrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string HireRecoveryAccountNbrDescr {
            get {
                return this.hireRecoveryAccountNbrDescrField;
            }
            set {
                this.hireRecoveryAccountNbrDescrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FinancialRegisterNameDescr {
            get {
                return this.financialRegisterNameDescrField;
            }
            set {
                this.financialRegisterNameDescrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FinancialAssetNumberFmt {
            get {
                return this.financialAssetNumberFmtField;
            }
            set {
                this.financialAssetNumberFmtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FinancialAssetNumberDescr {
            get {
                return this.financialAssetNumberDescrField;
            }
            set {
                this.financialAssetNumberDescrField = value;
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
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Asset))]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TechnologyOneCorp.com/T1.W1.Public/Services")]
    public partial class AssetBase : AssetBaseV2 {
        
        private string[] groupSelectionCodesField;
        
        private string[] groupUserFieldsField;
        
        private string mgrCodeField;
        
        private string custodCodeField;
        
        private string grpCodeField;
        
        private string locnCodeField;
        
        private string areaCodeField;
        
        private string orgCodeField;
        
        private string divCodeField;
        
        private string deptCodeField;
        
        private string sectCodeField;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("GroupSelectionCodes")]
        public string[] GroupSelectionCodes {
            get {
                return this.groupSelectionCodesField;
            }
            set {
                this.groupSelectionCodesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("GroupUserFields")]
        public string[] GroupUserFields {
            get {
                return this.groupUserFieldsField;
            }
            set {
                this.groupUserFieldsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MgrCode {
            get {
                return this.mgrCodeField;
            }
            set {
                this.mgrCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CustodCode {
            get {
                return this.custodCodeField;
            }
            set {
                this.custodCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string GrpCode {
            get {
                return this.grpCodeField;
            }
            set {
                this.grpCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string LocnCode {
            get {
                return this.locnCodeField;
            }
            set {
                this.locnCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AreaCode {
            get {
                return this.areaCodeField;
            }
            set {
                this.areaCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string OrgCode {
            get {
                return this.orgCodeField;
            }
            set {
                this.orgCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DivCode {
            get {
                return this.divCodeField;
            }
            set {
                this.divCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DeptCode {
            get {
                return this.deptCodeField;
            }
            set {
                this.deptCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SectCode {
            get {
                return this.sectCodeField;
            }
            set {
                this.sectCodeField = value;
            }
        }
    }
}

#pragma warning restore 1591

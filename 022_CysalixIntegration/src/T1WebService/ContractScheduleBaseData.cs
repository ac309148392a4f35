namespace Cysalix.Integration.T1WebService {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ContractScheduleHeaderData))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ContractScheduleData))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TechnologyOneCorp.com/T1.W1.Public/Services")]
    public class ContractScheduleBaseData {
        
        private StatusDate practicalCompletionField;
        
        private StatusDate finalCompletionField;
        
        private StatusDate warrantyDetailsField;
        
        private string contractProfileNameField;
        
        private string contractNumberInternalField;
        
        private string contractNumberField;
        
        private string variationNumberField;
        
        private string descriptionField;
        
        private string typeField;
        
        private string paymentOptionField;
        
        private string statusField;
        
        private string templateIndField;
        
        private string workSystemNameField;
        
        private string itemTypeField;
        
        private string companyField;
        
        private string catalogueField;
        
        private string partyProfileNameField;
        
        private string partyNumberField;
        
        private string enforceSupplierIndField;
        
        private string enforceRateIndField;
        
        private string unitsRequiredField;
        
        private string billingProcessField;
        
        private string revenueRecognitionIndField;
        
        private string limitTotalAmtIndField;
        
        private decimal limitTotalAmtField;
        
        private string limitAmtOnRESTIndField;
        
        private string dfltBillableIndField;
        
        private string generateSeperateBillIndField;
        
        private string dfltRevenueItemTypeIndField;
        
        private string dfltRevenueItemTypeField;
        
        private string dfltRevenueItemCodeField;
        
        private string dfltRevenueLdgCodeField;
        
        private string dfltRevenueAccountField;
        
        private string accruedRevenueRecogLdgCodeField;
        
        private string accruedRevenueRecogAccountField;
        
        private string accruedRevenueInvLdgCodeField;
        
        private string accruedRevenueInvAccountField;
        
        private string dfltMilestoneBasisOptnField;
        
        private string goodsAndServicesTaxEntryOptionField;
        
        private string defaultCostLedgerField;
        
        private string defaultCostAccountField;
        
        private string defaultCostResourceCompMaskField;
        
        private string retntIndField;
        
        private string limitRetentionsIndField;
        
        private decimal limitRetentionsAmountField;
        
        private decimal retntPercentField;
        
        private System.DateTime retntReleaseDateField;

        private string retntHeldLdgCodeField;
        
        private string retntHeldAccountField;
        
        private string retntReleaseLdgCodeField;
        
        private string retntReleaseAccountField;
        
        private decimal approvedScheduleValueField;
        
        private string defaultCostResourceGroupField;
        
        private string defaultCostResourceCodeField;
        
        public ContractScheduleBaseData() {
            this.contractProfileNameField = "";
            this.contractNumberInternalField = "";
            this.contractNumberField = "";
            this.variationNumberField = "";
            this.descriptionField = "";
            this.typeField = "";
            this.paymentOptionField = "";
            this.statusField = "";
            this.templateIndField = "";
            this.workSystemNameField = "";
            this.itemTypeField = "";
            this.companyField = "";
            this.catalogueField = "";
            this.partyProfileNameField = "";
            this.partyNumberField = "";
            this.enforceSupplierIndField = "";
            this.enforceRateIndField = "";
            this.unitsRequiredField = "";
            this.billingProcessField = "";
            this.revenueRecognitionIndField = "";
            this.limitTotalAmtIndField = "";
            this.limitTotalAmtField = 0M;
            this.limitAmtOnRESTIndField = "";
            this.dfltBillableIndField = "";
            this.generateSeperateBillIndField = "";
            this.dfltRevenueItemTypeIndField = "";
            this.dfltRevenueItemTypeField = "";
            this.dfltRevenueItemCodeField = "";
            this.dfltRevenueLdgCodeField = "";
            this.dfltRevenueAccountField = "";
            this.accruedRevenueRecogLdgCodeField = "";
            this.accruedRevenueRecogAccountField = "";
            this.accruedRevenueInvLdgCodeField = "";
            this.accruedRevenueInvAccountField = "";
            this.dfltMilestoneBasisOptnField = "";
            this.goodsAndServicesTaxEntryOptionField = "";
            this.defaultCostLedgerField = "";
            this.defaultCostAccountField = "";
            this.defaultCostResourceCompMaskField = "";
            this.retntIndField = "";
            this.limitRetentionsIndField = "";
            this.limitRetentionsAmountField = 0M;
            this.retntPercentField = 0M;
            this.retntHeldLdgCodeField = "";
            this.retntHeldAccountField = "";
            this.retntReleaseLdgCodeField = "";
            this.retntReleaseAccountField = "";
            this.approvedScheduleValueField = 0M;
            this.defaultCostResourceGroupField = "";
            this.defaultCostResourceCodeField = "";
        }
        
        public StatusDate PracticalCompletion {
            get {
                return this.practicalCompletionField;
            }
            set {
                this.practicalCompletionField = value;
            }
        }
        
        public StatusDate FinalCompletion {
            get {
                return this.finalCompletionField;
            }
            set {
                this.finalCompletionField = value;
            }
        }
        
        public StatusDate WarrantyDetails {
            get {
                return this.warrantyDetailsField;
            }
            set {
                this.warrantyDetailsField = value;
            }
        }
        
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
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string VariationNumber {
            get {
                return this.variationNumberField;
            }
            set {
                this.variationNumberField = value;
            }
        }
        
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
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string PaymentOption {
            get {
                return this.paymentOptionField;
            }
            set {
                this.paymentOptionField = value;
            }
        }
        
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
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string ItemType {
            get {
                return this.itemTypeField;
            }
            set {
                this.itemTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Company {
            get {
                return this.companyField;
            }
            set {
                this.companyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Catalogue {
            get {
                return this.catalogueField;
            }
            set {
                this.catalogueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string PartyProfileName {
            get {
                return this.partyProfileNameField;
            }
            set {
                this.partyProfileNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string PartyNumber {
            get {
                return this.partyNumberField;
            }
            set {
                this.partyNumberField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string EnforceSupplierInd {
            get {
                return this.enforceSupplierIndField;
            }
            set {
                this.enforceSupplierIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string EnforceRateInd {
            get {
                return this.enforceRateIndField;
            }
            set {
                this.enforceRateIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string UnitsRequired {
            get {
                return this.unitsRequiredField;
            }
            set {
                this.unitsRequiredField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string BillingProcess {
            get {
                return this.billingProcessField;
            }
            set {
                this.billingProcessField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string RevenueRecognitionInd {
            get {
                return this.revenueRecognitionIndField;
            }
            set {
                this.revenueRecognitionIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string LimitTotalAmtInd {
            get {
                return this.limitTotalAmtIndField;
            }
            set {
                this.limitTotalAmtIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        public decimal LimitTotalAmt {
            get {
                return this.limitTotalAmtField;
            }
            set {
                this.limitTotalAmtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string LimitAmtOnRESTInd {
            get {
                return this.limitAmtOnRESTIndField;
            }
            set {
                this.limitAmtOnRESTIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string DfltBillableInd {
            get {
                return this.dfltBillableIndField;
            }
            set {
                this.dfltBillableIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string GenerateSeperateBillInd {
            get {
                return this.generateSeperateBillIndField;
            }
            set {
                this.generateSeperateBillIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string DfltRevenueItemTypeInd {
            get {
                return this.dfltRevenueItemTypeIndField;
            }
            set {
                this.dfltRevenueItemTypeIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string DfltRevenueItemType {
            get {
                return this.dfltRevenueItemTypeField;
            }
            set {
                this.dfltRevenueItemTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string DfltRevenueItemCode {
            get {
                return this.dfltRevenueItemCodeField;
            }
            set {
                this.dfltRevenueItemCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string DfltRevenueLdgCode {
            get {
                return this.dfltRevenueLdgCodeField;
            }
            set {
                this.dfltRevenueLdgCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string DfltRevenueAccount {
            get {
                return this.dfltRevenueAccountField;
            }
            set {
                this.dfltRevenueAccountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string AccruedRevenueRecogLdgCode {
            get {
                return this.accruedRevenueRecogLdgCodeField;
            }
            set {
                this.accruedRevenueRecogLdgCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string AccruedRevenueRecogAccount {
            get {
                return this.accruedRevenueRecogAccountField;
            }
            set {
                this.accruedRevenueRecogAccountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string AccruedRevenueInvLdgCode {
            get {
                return this.accruedRevenueInvLdgCodeField;
            }
            set {
                this.accruedRevenueInvLdgCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string AccruedRevenueInvAccount {
            get {
                return this.accruedRevenueInvAccountField;
            }
            set {
                this.accruedRevenueInvAccountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string DfltMilestoneBasisOptn {
            get {
                return this.dfltMilestoneBasisOptnField;
            }
            set {
                this.dfltMilestoneBasisOptnField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string GoodsAndServicesTaxEntryOption {
            get {
                return this.goodsAndServicesTaxEntryOptionField;
            }
            set {
                this.goodsAndServicesTaxEntryOptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string DefaultCostLedger {
            get {
                return this.defaultCostLedgerField;
            }
            set {
                this.defaultCostLedgerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string DefaultCostAccount {
            get {
                return this.defaultCostAccountField;
            }
            set {
                this.defaultCostAccountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string DefaultCostResourceCompMask {
            get {
                return this.defaultCostResourceCompMaskField;
            }
            set {
                this.defaultCostResourceCompMaskField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string RetntInd {
            get {
                return this.retntIndField;
            }
            set {
                this.retntIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string LimitRetentionsInd {
            get {
                return this.limitRetentionsIndField;
            }
            set {
                this.limitRetentionsIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        public decimal LimitRetentionsAmount {
            get {
                return this.limitRetentionsAmountField;
            }
            set {
                this.limitRetentionsAmountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        public decimal RetntPercent {
            get {
                return this.retntPercentField;
            }
            set {
                this.retntPercentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime RetntReleaseDate {
            get {
                return this.retntReleaseDateField;
            }
            set {
                this.retntReleaseDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string RetntHeldLdgCode {
            get {
                return this.retntHeldLdgCodeField;
            }
            set {
                this.retntHeldLdgCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string RetntHeldAccount {
            get {
                return this.retntHeldAccountField;
            }
            set {
                this.retntHeldAccountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string RetntReleaseLdgCode {
            get {
                return this.retntReleaseLdgCodeField;
            }
            set {
                this.retntReleaseLdgCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string RetntReleaseAccount {
            get {
                return this.retntReleaseAccountField;
            }
            set {
                this.retntReleaseAccountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        public decimal ApprovedScheduleValue {
            get {
                return this.approvedScheduleValueField;
            }
            set {
                this.approvedScheduleValueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string DefaultCostResourceGroup {
            get {
                return this.defaultCostResourceGroupField;
            }
            set {
                this.defaultCostResourceGroupField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string DefaultCostResourceCode {
            get {
                return this.defaultCostResourceCodeField;
            }
            set {
                this.defaultCostResourceCodeField = value;
            }
        }
    }
}

#pragma warning disable 1591

namespace Cysalix.Integration.T1WebService {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TechnologyOneCorp.com/T1.W1.Public/Services")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AssetSummary))]
    public class AssetSummaryV2 {
        
        private string assetRIDField;
        
        private string regNameField;
        
        private string assetNbrField;
        
        private string assetNbrFmtField;
        
        private string descrField;
        
        private string longDescrField;
        
        private string shortDescrField;
        
        private string bookNumberField;
        
        private string assetTypeField;
        
        private string assetStatusField;
        
        private string barcodeField;
        
        private string assetCommDateField;
        
        private string expCommDateField;
        
        private string disposalDateField;
        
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
        
        private string deprAssetIndField;
        
        private string leaseAssetIndField;
        
        private string consAssetIndField;
        
        private string stocktakeIndField;
        
        private string inspectIndField;
        
        private string capitalWorkLedgerCodeField;
        
        private string capitalWorkAccountField;
        
        private string operatingWorkLedgerCodeField;
        
        private string operatingWorkAccountField;
        
        private string hireIndField;
        
        private string hireCostLedgerCodeField;
        
        private string hireCostAccountNbrField;
        
        private string hireRecoveryLedgerCodeField;
        
        private string hireRecoveryAccountNbrField;
        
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
        
        private string assetBookStatusField;
        
        private string bookCommDateField;
        
        private string retireDateField;
        
        private string retireNameField;
        
        private string acquiredUnitsField;
        
        private string unitAmtField;
        
        private string assetCurrAmtField;
        
        private string deprCurrAmtField;
        
        private string impLosCurrAmtField;
        
        private string writdnAmtField;
        
        private string residAmtField;
        
        private string deprStartDateField;
        
        private string usefulLifeYrsField;
        
        private string deprCodeField;
        
        private string usefulLifeUnitsField;
        
        private string usageUnitsNameField;
        
        private string usageUnitsAbbrevField;
        
        private string expiryDateField;
        
        private string totUsedUnitsField;
        
        private string assCtlAcctCodeField;
        
        private string expCtlAcctCodeField;
        
        private string offsetAcctCodeField;
        
        private string provAcctCodeField;
        
        private string useAcctCodeIndField;
        
        private string deprExpAcctCodeField;
        
        private string allocCodeField;
        
        private string dispClrAcctCodeField;
        
        private string saleAssAcctCodeField;
        
        private string cstSaleAcctCodeField;
        
        private string woffAcctCodeField;
        
        private string origIdxRateIndField;
        
        private string origIndexNameField;
        
        private string origIdxRateAmtField;
        
        private string bookDisposalDateField;
        
        private string totDispUnitsField;
        
        private string totConsidAmtField;
        
        private string saleTypeField;
        
        private string soldToField;
        
        private string dispReasonCodeField;
        
        private string writeOffDateField;
        
        private string totWoffUnitsField;
        
        private string woffReasonCodeField;
        
        private string commitedOrdersField;
        
        private string commitedDeliveriesField;
        
        private string commitedInvoicesField;
        
        private string acqnToDateAmt1Field;
        
        private string unitAmt1Field;
        
        private string rateCodeField;
        
        private string rateAmt1Field;
        
        private string assetOpenAmt1Field;
        
        private string assetOpenAmt2Field;
        
        private string assetTotalAdjAmt1Field;
        
        private string commissionedToDateAmt1Field;
        
        private string balanceChargeOpenAmt1Field;
        
        private string balanceChargeTotAdjAmt1Field;
        
        private string balanceChargeToDateAmt1Field;
        
        private string valueForDepreciationField;
        
        private string lastDeprDateField;
        
        private string lastDeprUnitsField;
        
        private string lastDeptAmt1Field;
        
        private string lastPriorValuationDPAmt1Field;
        
        private string replacementCostAmt1Field;
        
        private string replacementCostDateField;
        
        private string presentNetAmtField;
        
        private string presentNetDateField;
        
        private string totalAssetCostDispAmt1Field;
        
        private string totalProvisionDeprDispAmt1Field;
        
        private string totalWrtdnDispAmt1Field;
        
        private string totalRevGainLossAmt1Field;
        
        private string totalCaptlGainAmt1Field;
        
        private string totalAssetCostWoffAmt1Field;
        
        private string totalProvisionDeprWoffAmt1Field;
        
        private string totalWoffLossAmt1Field;
        
        private string purReqnCommitmentAmt1Field;
        
        private string committedPOrderUnitsField;
        
        private string committedDeliveryUnitsField;
        
        private string committedInvoiceUnitsField;
        
        private string commToDateUnitsField;
        
        private string totalUnitsSplitField;
        
        private string acqnToDateUnitsField;
        
        private string prchseReqnCommitmentAmt1Field;
        
        private string accumImpAcctCodeField;
        
        private string impLossOpenAmt1Field;
        
        private string impLossTotAdjAmt1Field;
        
        private string impLossToDateAmt1Field;
        
        private string impLossAcctCodeField;
        
        private string deprOpenAmt1Field;
        
        private string deprTotAdjAmt1Field;
        
        private string deprToDateAmt1Field;
        
        private string deprMethCodeField;
        
        private string deprRateAmtField;
        
        private string currentUnitsField;
        
        private string bchrgCurrAmtField;
        
        private string rvalResAcctCodeField;
        
        private string revaluedIndField;
        
        private string rvalProcTypeField;
        
        private string rvalMethCodeField;
        
        private string rvalDateField;
        
        private string rvalTypeField;
        
        private string rvalAssetNbrField;
        
        private string rvalResNetAmtField;
        
        private string revalAmt1Field;
        
        private string revalDateField;
        
        private string revalDecrImpLossAmt1Field;
        
        private string revalNetAcctCodeField;
        
        private string prvalDpStDateField;
        
        private string prvalDpMethCodeField;
        
        private string prvalDpRateAmtField;
        
        private string prvalUflifeUnitsField;
        
        private string prvalTotUsedUntField;
        
        private string prvalResidAmtField;
        
        private string prvalWritdnAmtField;
        
        private string prvalAssCurrAmtField;
        
        private string prvalDpOpenAmtField;
        
        private string prvalValDeprAmtField;
        
        private string priorRevalDeprCurrAmt1Field;
        
        private string priorRevalDeprAdjAmt1Field;
        
        private string priorRevalDeprToDateAmt1Field;
        
        private string priorRevalImpLossOpenAmt1Field;
        
        private string priorRevalImpLossToDateAmt1Field;
        
        private string priorRevalImpLossTotAdjAmt1Field;
        
        private string priorRevalImpLossCurrAmt1Field;
        
        private string priorRevalAssetOpenCostAmt1Field;
        
        private string priorRevalCommToDateAmt1Field;
        
        private string priorRevalAssetAdjCostAmt1Field;
        
        private string priorDeprImpLossStartDateField;
        
        private string priorDeprImpLossMethCodeField;
        
        private string priorDeprImpLossRateAmt1Field;
        
        private string priorDeprImpLossOpenAmt1Field;
        
        private string priorDeprImpLossCurrAmt1Field;
        
        private string priorDeprImpLossAdjAmt1Field;
        
        private string priorDeprImpLossToDateAmt1Field;
        
        private string priorImpLossUsefulLifeUnitsField;
        
        private string priorImpLossTotUsedUnitsField;
        
        private string priorImpLossCommToDateAmt1Field;
        
        private string priorImpLossCurrAssetCostAmt1Field;
        
        private string priorImpLossAssetCostOpenAmt1Field;
        
        private string priorImpLossAssetAdjCostAmt1Field;
        
        private string priorImpLossResidAmt1Field;
        
        private string priorImpLossWrtndnAmt1Field;
        
        private string priorImpLossDeprAmt1Field;
        
        private string priorImpLossDispAmt1Field;
        
        private string lastPimplDeprAmtField;
        
        private string lastImpLossDateField;
        
        private string impLossRRAmtField;
        
        private string impLostPLAmtField;
        
        private string usageBaseDeprAmtField;
        
        private string assetBookDescrField;
        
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
        
        private string selnCode1Field;
        
        private string selnCode2Field;
        
        private string selnCode3Field;
        
        private string selnCode4Field;
        
        private string selnCode5Field;
        
        private string selnCode6Field;
        
        private string selnCode7Field;
        
        private string selnCode8Field;
        
        private string selnCode9Field;
        
        private string selnCode10Field;
        
        private string selnCode11Field;
        
        private string selnCode12Field;
        
        private string selnCode13Field;
        
        private string selnCode14Field;
        
        private string selnCode15Field;
        
        private string selnCode16Field;
        
        private string selnCode17Field;
        
        private string selnCode18Field;
        
        private string selnCode19Field;
        
        private string selnCode20Field;
        
        private string userField1Field;
        
        private string userField2Field;
        
        private string userField3Field;
        
        private string userField4Field;
        
        private string userField5Field;
        
        private string userField6Field;
        
        private string userField7Field;
        
        private string userField8Field;
        
        private string userField9Field;
        
        private string userField10Field;
        
        private string userField11Field;
        
        private string userField12Field;
        
        private string userField13Field;
        
        private string userField14Field;
        
        private string userField15Field;
        
        private string userField16Field;
        
        private string userField17Field;
        
        private string userField18Field;
        
        private string userField19Field;
        
        private string userField20Field;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AssetRID {
            get {
                return this.assetRIDField;
            }
            set {
                this.assetRIDField = value;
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
        public string AssetNbr {
            get {
                return this.assetNbrField;
            }
            set {
                this.assetNbrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AssetNbrFmt {
            get {
                return this.assetNbrFmtField;
            }
            set {
                this.assetNbrFmtField = value;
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
        public string LongDescr {
            get {
                return this.longDescrField;
            }
            set {
                this.longDescrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ShortDescr {
            get {
                return this.shortDescrField;
            }
            set {
                this.shortDescrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BookNumber {
            get {
                return this.bookNumberField;
            }
            set {
                this.bookNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AssetType {
            get {
                return this.assetTypeField;
            }
            set {
                this.assetTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AssetStatus {
            get {
                return this.assetStatusField;
            }
            set {
                this.assetStatusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Barcode {
            get {
                return this.barcodeField;
            }
            set {
                this.barcodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AssetCommDate {
            get {
                return this.assetCommDateField;
            }
            set {
                this.assetCommDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ExpCommDate {
            get {
                return this.expCommDateField;
            }
            set {
                this.expCommDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DisposalDate {
            get {
                return this.disposalDateField;
            }
            set {
                this.disposalDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string OperatingAssetStatus {
            get {
                return this.operatingAssetStatusField;
            }
            set {
                this.operatingAssetStatusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Meter1ReadUnits {
            get {
                return this.meter1ReadUnitsField;
            }
            set {
                this.meter1ReadUnitsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Meter1ReadDate {
            get {
                return this.meter1ReadDateField;
            }
            set {
                this.meter1ReadDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Meter1AvgUsage {
            get {
                return this.meter1AvgUsageField;
            }
            set {
                this.meter1AvgUsageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Meter2ReadUnits {
            get {
                return this.meter2ReadUnitsField;
            }
            set {
                this.meter2ReadUnitsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Meter2ReadDate {
            get {
                return this.meter2ReadDateField;
            }
            set {
                this.meter2ReadDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Meter2AvgUsage {
            get {
                return this.meter2AvgUsageField;
            }
            set {
                this.meter2AvgUsageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Meter3ReadUnits {
            get {
                return this.meter3ReadUnitsField;
            }
            set {
                this.meter3ReadUnitsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Meter3ReadDate {
            get {
                return this.meter3ReadDateField;
            }
            set {
                this.meter3ReadDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Meter3AvgUsage {
            get {
                return this.meter3AvgUsageField;
            }
            set {
                this.meter3AvgUsageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Meter4ReadUnits {
            get {
                return this.meter4ReadUnitsField;
            }
            set {
                this.meter4ReadUnitsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Meter4ReadDate {
            get {
                return this.meter4ReadDateField;
            }
            set {
                this.meter4ReadDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Meter4AvgUsage {
            get {
                return this.meter4AvgUsageField;
            }
            set {
                this.meter4AvgUsageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DeprAssetInd {
            get {
                return this.deprAssetIndField;
            }
            set {
                this.deprAssetIndField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string LeaseAssetInd {
            get {
                return this.leaseAssetIndField;
            }
            set {
                this.leaseAssetIndField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ConsAssetInd {
            get {
                return this.consAssetIndField;
            }
            set {
                this.consAssetIndField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string StocktakeInd {
            get {
                return this.stocktakeIndField;
            }
            set {
                this.stocktakeIndField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string InspectInd {
            get {
                return this.inspectIndField;
            }
            set {
                this.inspectIndField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CapitalWorkLedgerCode {
            get {
                return this.capitalWorkLedgerCodeField;
            }
            set {
                this.capitalWorkLedgerCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CapitalWorkAccount {
            get {
                return this.capitalWorkAccountField;
            }
            set {
                this.capitalWorkAccountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string OperatingWorkLedgerCode {
            get {
                return this.operatingWorkLedgerCodeField;
            }
            set {
                this.operatingWorkLedgerCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string OperatingWorkAccount {
            get {
                return this.operatingWorkAccountField;
            }
            set {
                this.operatingWorkAccountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string HireInd {
            get {
                return this.hireIndField;
            }
            set {
                this.hireIndField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string HireCostLedgerCode {
            get {
                return this.hireCostLedgerCodeField;
            }
            set {
                this.hireCostLedgerCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string HireCostAccountNbr {
            get {
                return this.hireCostAccountNbrField;
            }
            set {
                this.hireCostAccountNbrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string HireRecoveryLedgerCode {
            get {
                return this.hireRecoveryLedgerCodeField;
            }
            set {
                this.hireRecoveryLedgerCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string HireRecoveryAccountNbr {
            get {
                return this.hireRecoveryAccountNbrField;
            }
            set {
                this.hireRecoveryAccountNbrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ManufName {
            get {
                return this.manufNameField;
            }
            set {
                this.manufNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ManufDate {
            get {
                return this.manufDateField;
            }
            set {
                this.manufDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ModelNbr {
            get {
                return this.modelNbrField;
            }
            set {
                this.modelNbrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Make {
            get {
                return this.makeField;
            }
            set {
                this.makeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SerialNbr {
            get {
                return this.serialNbrField;
            }
            set {
                this.serialNbrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RegistnNbr {
            get {
                return this.registnNbrField;
            }
            set {
                this.registnNbrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string OtherNbr {
            get {
                return this.otherNbrField;
            }
            set {
                this.otherNbrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SuppMethCode {
            get {
                return this.suppMethCodeField;
            }
            set {
                this.suppMethCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SuppName {
            get {
                return this.suppNameField;
            }
            set {
                this.suppNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SuppRef {
            get {
                return this.suppRefField;
            }
            set {
                this.suppRefField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ConditionInd {
            get {
                return this.conditionIndField;
            }
            set {
                this.conditionIndField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AcqnDate {
            get {
                return this.acqnDateField;
            }
            set {
                this.acqnDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string WarrExpryDate {
            get {
                return this.warrExpryDateField;
            }
            set {
                this.warrExpryDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Comment1 {
            get {
                return this.comment1Field;
            }
            set {
                this.comment1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Comment2 {
            get {
                return this.comment2Field;
            }
            set {
                this.comment2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Comment3 {
            get {
                return this.comment3Field;
            }
            set {
                this.comment3Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string InsurerName {
            get {
                return this.insurerNameField;
            }
            set {
                this.insurerNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PolicyNbr {
            get {
                return this.policyNbrField;
            }
            set {
                this.policyNbrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RenewalDate {
            get {
                return this.renewalDateField;
            }
            set {
                this.renewalDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string InsuredAmt {
            get {
                return this.insuredAmtField;
            }
            set {
                this.insuredAmtField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ReplmtAmt {
            get {
                return this.replmtAmtField;
            }
            set {
                this.replmtAmtField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AssetBookStatus {
            get {
                return this.assetBookStatusField;
            }
            set {
                this.assetBookStatusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BookCommDate {
            get {
                return this.bookCommDateField;
            }
            set {
                this.bookCommDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RetireDate {
            get {
                return this.retireDateField;
            }
            set {
                this.retireDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RetireName {
            get {
                return this.retireNameField;
            }
            set {
                this.retireNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AcquiredUnits {
            get {
                return this.acquiredUnitsField;
            }
            set {
                this.acquiredUnitsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string UnitAmt {
            get {
                return this.unitAmtField;
            }
            set {
                this.unitAmtField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AssetCurrAmt {
            get {
                return this.assetCurrAmtField;
            }
            set {
                this.assetCurrAmtField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DeprCurrAmt {
            get {
                return this.deprCurrAmtField;
            }
            set {
                this.deprCurrAmtField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ImpLosCurrAmt {
            get {
                return this.impLosCurrAmtField;
            }
            set {
                this.impLosCurrAmtField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string WritdnAmt {
            get {
                return this.writdnAmtField;
            }
            set {
                this.writdnAmtField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ResidAmt {
            get {
                return this.residAmtField;
            }
            set {
                this.residAmtField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DeprStartDate {
            get {
                return this.deprStartDateField;
            }
            set {
                this.deprStartDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string UsefulLifeYrs {
            get {
                return this.usefulLifeYrsField;
            }
            set {
                this.usefulLifeYrsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DeprCode {
            get {
                return this.deprCodeField;
            }
            set {
                this.deprCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string UsefulLifeUnits {
            get {
                return this.usefulLifeUnitsField;
            }
            set {
                this.usefulLifeUnitsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string UsageUnitsName {
            get {
                return this.usageUnitsNameField;
            }
            set {
                this.usageUnitsNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string UsageUnitsAbbrev {
            get {
                return this.usageUnitsAbbrevField;
            }
            set {
                this.usageUnitsAbbrevField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ExpiryDate {
            get {
                return this.expiryDateField;
            }
            set {
                this.expiryDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TotUsedUnits {
            get {
                return this.totUsedUnitsField;
            }
            set {
                this.totUsedUnitsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AssCtlAcctCode {
            get {
                return this.assCtlAcctCodeField;
            }
            set {
                this.assCtlAcctCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ExpCtlAcctCode {
            get {
                return this.expCtlAcctCodeField;
            }
            set {
                this.expCtlAcctCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string OffsetAcctCode {
            get {
                return this.offsetAcctCodeField;
            }
            set {
                this.offsetAcctCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ProvAcctCode {
            get {
                return this.provAcctCodeField;
            }
            set {
                this.provAcctCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string UseAcctCodeInd {
            get {
                return this.useAcctCodeIndField;
            }
            set {
                this.useAcctCodeIndField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DeprExpAcctCode {
            get {
                return this.deprExpAcctCodeField;
            }
            set {
                this.deprExpAcctCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AllocCode {
            get {
                return this.allocCodeField;
            }
            set {
                this.allocCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DispClrAcctCode {
            get {
                return this.dispClrAcctCodeField;
            }
            set {
                this.dispClrAcctCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SaleAssAcctCode {
            get {
                return this.saleAssAcctCodeField;
            }
            set {
                this.saleAssAcctCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CstSaleAcctCode {
            get {
                return this.cstSaleAcctCodeField;
            }
            set {
                this.cstSaleAcctCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string WoffAcctCode {
            get {
                return this.woffAcctCodeField;
            }
            set {
                this.woffAcctCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string OrigIdxRateInd {
            get {
                return this.origIdxRateIndField;
            }
            set {
                this.origIdxRateIndField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string OrigIndexName {
            get {
                return this.origIndexNameField;
            }
            set {
                this.origIndexNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string OrigIdxRateAmt {
            get {
                return this.origIdxRateAmtField;
            }
            set {
                this.origIdxRateAmtField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BookDisposalDate {
            get {
                return this.bookDisposalDateField;
            }
            set {
                this.bookDisposalDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TotDispUnits {
            get {
                return this.totDispUnitsField;
            }
            set {
                this.totDispUnitsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TotConsidAmt {
            get {
                return this.totConsidAmtField;
            }
            set {
                this.totConsidAmtField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SaleType {
            get {
                return this.saleTypeField;
            }
            set {
                this.saleTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SoldTo {
            get {
                return this.soldToField;
            }
            set {
                this.soldToField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DispReasonCode {
            get {
                return this.dispReasonCodeField;
            }
            set {
                this.dispReasonCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string WriteOffDate {
            get {
                return this.writeOffDateField;
            }
            set {
                this.writeOffDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TotWoffUnits {
            get {
                return this.totWoffUnitsField;
            }
            set {
                this.totWoffUnitsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string WoffReasonCode {
            get {
                return this.woffReasonCodeField;
            }
            set {
                this.woffReasonCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CommitedOrders {
            get {
                return this.commitedOrdersField;
            }
            set {
                this.commitedOrdersField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CommitedDeliveries {
            get {
                return this.commitedDeliveriesField;
            }
            set {
                this.commitedDeliveriesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CommitedInvoices {
            get {
                return this.commitedInvoicesField;
            }
            set {
                this.commitedInvoicesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AcqnToDateAmt1 {
            get {
                return this.acqnToDateAmt1Field;
            }
            set {
                this.acqnToDateAmt1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string UnitAmt1 {
            get {
                return this.unitAmt1Field;
            }
            set {
                this.unitAmt1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RateCode {
            get {
                return this.rateCodeField;
            }
            set {
                this.rateCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RateAmt1 {
            get {
                return this.rateAmt1Field;
            }
            set {
                this.rateAmt1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AssetOpenAmt1 {
            get {
                return this.assetOpenAmt1Field;
            }
            set {
                this.assetOpenAmt1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AssetOpenAmt2 {
            get {
                return this.assetOpenAmt2Field;
            }
            set {
                this.assetOpenAmt2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AssetTotalAdjAmt1 {
            get {
                return this.assetTotalAdjAmt1Field;
            }
            set {
                this.assetTotalAdjAmt1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CommissionedToDateAmt1 {
            get {
                return this.commissionedToDateAmt1Field;
            }
            set {
                this.commissionedToDateAmt1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BalanceChargeOpenAmt1 {
            get {
                return this.balanceChargeOpenAmt1Field;
            }
            set {
                this.balanceChargeOpenAmt1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BalanceChargeTotAdjAmt1 {
            get {
                return this.balanceChargeTotAdjAmt1Field;
            }
            set {
                this.balanceChargeTotAdjAmt1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BalanceChargeToDateAmt1 {
            get {
                return this.balanceChargeToDateAmt1Field;
            }
            set {
                this.balanceChargeToDateAmt1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ValueForDepreciation {
            get {
                return this.valueForDepreciationField;
            }
            set {
                this.valueForDepreciationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string LastDeprDate {
            get {
                return this.lastDeprDateField;
            }
            set {
                this.lastDeprDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string LastDeprUnits {
            get {
                return this.lastDeprUnitsField;
            }
            set {
                this.lastDeprUnitsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string LastDeptAmt1 {
            get {
                return this.lastDeptAmt1Field;
            }
            set {
                this.lastDeptAmt1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string LastPriorValuationDPAmt1 {
            get {
                return this.lastPriorValuationDPAmt1Field;
            }
            set {
                this.lastPriorValuationDPAmt1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ReplacementCostAmt1 {
            get {
                return this.replacementCostAmt1Field;
            }
            set {
                this.replacementCostAmt1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ReplacementCostDate {
            get {
                return this.replacementCostDateField;
            }
            set {
                this.replacementCostDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PresentNetAmt {
            get {
                return this.presentNetAmtField;
            }
            set {
                this.presentNetAmtField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PresentNetDate {
            get {
                return this.presentNetDateField;
            }
            set {
                this.presentNetDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TotalAssetCostDispAmt1 {
            get {
                return this.totalAssetCostDispAmt1Field;
            }
            set {
                this.totalAssetCostDispAmt1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TotalProvisionDeprDispAmt1 {
            get {
                return this.totalProvisionDeprDispAmt1Field;
            }
            set {
                this.totalProvisionDeprDispAmt1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TotalWrtdnDispAmt1 {
            get {
                return this.totalWrtdnDispAmt1Field;
            }
            set {
                this.totalWrtdnDispAmt1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TotalRevGainLossAmt1 {
            get {
                return this.totalRevGainLossAmt1Field;
            }
            set {
                this.totalRevGainLossAmt1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TotalCaptlGainAmt1 {
            get {
                return this.totalCaptlGainAmt1Field;
            }
            set {
                this.totalCaptlGainAmt1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TotalAssetCostWoffAmt1 {
            get {
                return this.totalAssetCostWoffAmt1Field;
            }
            set {
                this.totalAssetCostWoffAmt1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TotalProvisionDeprWoffAmt1 {
            get {
                return this.totalProvisionDeprWoffAmt1Field;
            }
            set {
                this.totalProvisionDeprWoffAmt1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TotalWoffLossAmt1 {
            get {
                return this.totalWoffLossAmt1Field;
            }
            set {
                this.totalWoffLossAmt1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PurReqnCommitmentAmt1 {
            get {
                return this.purReqnCommitmentAmt1Field;
            }
            set {
                this.purReqnCommitmentAmt1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CommittedPOrderUnits {
            get {
                return this.committedPOrderUnitsField;
            }
            set {
                this.committedPOrderUnitsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CommittedDeliveryUnits {
            get {
                return this.committedDeliveryUnitsField;
            }
            set {
                this.committedDeliveryUnitsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CommittedInvoiceUnits {
            get {
                return this.committedInvoiceUnitsField;
            }
            set {
                this.committedInvoiceUnitsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CommToDateUnits {
            get {
                return this.commToDateUnitsField;
            }
            set {
                this.commToDateUnitsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TotalUnitsSplit {
            get {
                return this.totalUnitsSplitField;
            }
            set {
                this.totalUnitsSplitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AcqnToDateUnits {
            get {
                return this.acqnToDateUnitsField;
            }
            set {
                this.acqnToDateUnitsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PrchseReqnCommitmentAmt1 {
            get {
                return this.prchseReqnCommitmentAmt1Field;
            }
            set {
                this.prchseReqnCommitmentAmt1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AccumImpAcctCode {
            get {
                return this.accumImpAcctCodeField;
            }
            set {
                this.accumImpAcctCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ImpLossOpenAmt1 {
            get {
                return this.impLossOpenAmt1Field;
            }
            set {
                this.impLossOpenAmt1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ImpLossTotAdjAmt1 {
            get {
                return this.impLossTotAdjAmt1Field;
            }
            set {
                this.impLossTotAdjAmt1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ImpLossToDateAmt1 {
            get {
                return this.impLossToDateAmt1Field;
            }
            set {
                this.impLossToDateAmt1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ImpLossAcctCode {
            get {
                return this.impLossAcctCodeField;
            }
            set {
                this.impLossAcctCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DeprOpenAmt1 {
            get {
                return this.deprOpenAmt1Field;
            }
            set {
                this.deprOpenAmt1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DeprTotAdjAmt1 {
            get {
                return this.deprTotAdjAmt1Field;
            }
            set {
                this.deprTotAdjAmt1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DeprToDateAmt1 {
            get {
                return this.deprToDateAmt1Field;
            }
            set {
                this.deprToDateAmt1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DeprMethCode {
            get {
                return this.deprMethCodeField;
            }
            set {
                this.deprMethCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DeprRateAmt {
            get {
                return this.deprRateAmtField;
            }
            set {
                this.deprRateAmtField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CurrentUnits {
            get {
                return this.currentUnitsField;
            }
            set {
                this.currentUnitsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BchrgCurrAmt {
            get {
                return this.bchrgCurrAmtField;
            }
            set {
                this.bchrgCurrAmtField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RvalResAcctCode {
            get {
                return this.rvalResAcctCodeField;
            }
            set {
                this.rvalResAcctCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RevaluedInd {
            get {
                return this.revaluedIndField;
            }
            set {
                this.revaluedIndField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RvalProcType {
            get {
                return this.rvalProcTypeField;
            }
            set {
                this.rvalProcTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RvalMethCode {
            get {
                return this.rvalMethCodeField;
            }
            set {
                this.rvalMethCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RvalDate {
            get {
                return this.rvalDateField;
            }
            set {
                this.rvalDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RvalType {
            get {
                return this.rvalTypeField;
            }
            set {
                this.rvalTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RvalAssetNbr {
            get {
                return this.rvalAssetNbrField;
            }
            set {
                this.rvalAssetNbrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RvalResNetAmt {
            get {
                return this.rvalResNetAmtField;
            }
            set {
                this.rvalResNetAmtField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RevalAmt1 {
            get {
                return this.revalAmt1Field;
            }
            set {
                this.revalAmt1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RevalDate {
            get {
                return this.revalDateField;
            }
            set {
                this.revalDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RevalDecrImpLossAmt1 {
            get {
                return this.revalDecrImpLossAmt1Field;
            }
            set {
                this.revalDecrImpLossAmt1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RevalNetAcctCode {
            get {
                return this.revalNetAcctCodeField;
            }
            set {
                this.revalNetAcctCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PrvalDpStDate {
            get {
                return this.prvalDpStDateField;
            }
            set {
                this.prvalDpStDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PrvalDpMethCode {
            get {
                return this.prvalDpMethCodeField;
            }
            set {
                this.prvalDpMethCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PrvalDpRateAmt {
            get {
                return this.prvalDpRateAmtField;
            }
            set {
                this.prvalDpRateAmtField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PrvalUflifeUnits {
            get {
                return this.prvalUflifeUnitsField;
            }
            set {
                this.prvalUflifeUnitsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PrvalTotUsedUnt {
            get {
                return this.prvalTotUsedUntField;
            }
            set {
                this.prvalTotUsedUntField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PrvalResidAmt {
            get {
                return this.prvalResidAmtField;
            }
            set {
                this.prvalResidAmtField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PrvalWritdnAmt {
            get {
                return this.prvalWritdnAmtField;
            }
            set {
                this.prvalWritdnAmtField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PrvalAssCurrAmt {
            get {
                return this.prvalAssCurrAmtField;
            }
            set {
                this.prvalAssCurrAmtField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PrvalDpOpenAmt {
            get {
                return this.prvalDpOpenAmtField;
            }
            set {
                this.prvalDpOpenAmtField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PrvalValDeprAmt {
            get {
                return this.prvalValDeprAmtField;
            }
            set {
                this.prvalValDeprAmtField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PriorRevalDeprCurrAmt1 {
            get {
                return this.priorRevalDeprCurrAmt1Field;
            }
            set {
                this.priorRevalDeprCurrAmt1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PriorRevalDeprAdjAmt1 {
            get {
                return this.priorRevalDeprAdjAmt1Field;
            }
            set {
                this.priorRevalDeprAdjAmt1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PriorRevalDeprToDateAmt1 {
            get {
                return this.priorRevalDeprToDateAmt1Field;
            }
            set {
                this.priorRevalDeprToDateAmt1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PriorRevalImpLossOpenAmt1 {
            get {
                return this.priorRevalImpLossOpenAmt1Field;
            }
            set {
                this.priorRevalImpLossOpenAmt1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PriorRevalImpLossToDateAmt1 {
            get {
                return this.priorRevalImpLossToDateAmt1Field;
            }
            set {
                this.priorRevalImpLossToDateAmt1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PriorRevalImpLossTotAdjAmt1 {
            get {
                return this.priorRevalImpLossTotAdjAmt1Field;
            }
            set {
                this.priorRevalImpLossTotAdjAmt1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PriorRevalImpLossCurrAmt1 {
            get {
                return this.priorRevalImpLossCurrAmt1Field;
            }
            set {
                this.priorRevalImpLossCurrAmt1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PriorRevalAssetOpenCostAmt1 {
            get {
                return this.priorRevalAssetOpenCostAmt1Field;
            }
            set {
                this.priorRevalAssetOpenCostAmt1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PriorRevalCommToDateAmt1 {
            get {
                return this.priorRevalCommToDateAmt1Field;
            }
            set {
                this.priorRevalCommToDateAmt1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PriorRevalAssetAdjCostAmt1 {
            get {
                return this.priorRevalAssetAdjCostAmt1Field;
            }
            set {
                this.priorRevalAssetAdjCostAmt1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PriorDeprImpLossStartDate {
            get {
                return this.priorDeprImpLossStartDateField;
            }
            set {
                this.priorDeprImpLossStartDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PriorDeprImpLossMethCode {
            get {
                return this.priorDeprImpLossMethCodeField;
            }
            set {
                this.priorDeprImpLossMethCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PriorDeprImpLossRateAmt1 {
            get {
                return this.priorDeprImpLossRateAmt1Field;
            }
            set {
                this.priorDeprImpLossRateAmt1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PriorDeprImpLossOpenAmt1 {
            get {
                return this.priorDeprImpLossOpenAmt1Field;
            }
            set {
                this.priorDeprImpLossOpenAmt1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PriorDeprImpLossCurrAmt1 {
            get {
                return this.priorDeprImpLossCurrAmt1Field;
            }
            set {
                this.priorDeprImpLossCurrAmt1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PriorDeprImpLossAdjAmt1 {
            get {
                return this.priorDeprImpLossAdjAmt1Field;
            }
            set {
                this.priorDeprImpLossAdjAmt1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PriorDeprImpLossToDateAmt1 {
            get {
                return this.priorDeprImpLossToDateAmt1Field;
            }
            set {
                this.priorDeprImpLossToDateAmt1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PriorImpLossUsefulLifeUnits {
            get {
                return this.priorImpLossUsefulLifeUnitsField;
            }
            set {
                this.priorImpLossUsefulLifeUnitsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PriorImpLossTotUsedUnits {
            get {
                return this.priorImpLossTotUsedUnitsField;
            }
            set {
                this.priorImpLossTotUsedUnitsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PriorImpLossCommToDateAmt1 {
            get {
                return this.priorImpLossCommToDateAmt1Field;
            }
            set {
                this.priorImpLossCommToDateAmt1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PriorImpLossCurrAssetCostAmt1 {
            get {
                return this.priorImpLossCurrAssetCostAmt1Field;
            }
            set {
                this.priorImpLossCurrAssetCostAmt1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PriorImpLossAssetCostOpenAmt1 {
            get {
                return this.priorImpLossAssetCostOpenAmt1Field;
            }
            set {
                this.priorImpLossAssetCostOpenAmt1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PriorImpLossAssetAdjCostAmt1 {
            get {
                return this.priorImpLossAssetAdjCostAmt1Field;
            }
            set {
                this.priorImpLossAssetAdjCostAmt1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PriorImpLossResidAmt1 {
            get {
                return this.priorImpLossResidAmt1Field;
            }
            set {
                this.priorImpLossResidAmt1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PriorImpLossWrtndnAmt1 {
            get {
                return this.priorImpLossWrtndnAmt1Field;
            }
            set {
                this.priorImpLossWrtndnAmt1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PriorImpLossDeprAmt1 {
            get {
                return this.priorImpLossDeprAmt1Field;
            }
            set {
                this.priorImpLossDeprAmt1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PriorImpLossDispAmt1 {
            get {
                return this.priorImpLossDispAmt1Field;
            }
            set {
                this.priorImpLossDispAmt1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string LastPimplDeprAmt {
            get {
                return this.lastPimplDeprAmtField;
            }
            set {
                this.lastPimplDeprAmtField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string LastImpLossDate {
            get {
                return this.lastImpLossDateField;
            }
            set {
                this.lastImpLossDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ImpLossRRAmt {
            get {
                return this.impLossRRAmtField;
            }
            set {
                this.impLossRRAmtField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ImpLostPLAmt {
            get {
                return this.impLostPLAmtField;
            }
            set {
                this.impLostPLAmtField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string UsageBaseDeprAmt {
            get {
                return this.usageBaseDeprAmtField;
            }
            set {
                this.usageBaseDeprAmtField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AssetBookDescr {
            get {
                return this.assetBookDescrField;
            }
            set {
                this.assetBookDescrField = value;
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
        public string SelnCode1 {
            get {
                return this.selnCode1Field;
            }
            set {
                this.selnCode1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SelnCode2 {
            get {
                return this.selnCode2Field;
            }
            set {
                this.selnCode2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SelnCode3 {
            get {
                return this.selnCode3Field;
            }
            set {
                this.selnCode3Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SelnCode4 {
            get {
                return this.selnCode4Field;
            }
            set {
                this.selnCode4Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SelnCode5 {
            get {
                return this.selnCode5Field;
            }
            set {
                this.selnCode5Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SelnCode6 {
            get {
                return this.selnCode6Field;
            }
            set {
                this.selnCode6Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SelnCode7 {
            get {
                return this.selnCode7Field;
            }
            set {
                this.selnCode7Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SelnCode8 {
            get {
                return this.selnCode8Field;
            }
            set {
                this.selnCode8Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SelnCode9 {
            get {
                return this.selnCode9Field;
            }
            set {
                this.selnCode9Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SelnCode10 {
            get {
                return this.selnCode10Field;
            }
            set {
                this.selnCode10Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SelnCode11 {
            get {
                return this.selnCode11Field;
            }
            set {
                this.selnCode11Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SelnCode12 {
            get {
                return this.selnCode12Field;
            }
            set {
                this.selnCode12Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SelnCode13 {
            get {
                return this.selnCode13Field;
            }
            set {
                this.selnCode13Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SelnCode14 {
            get {
                return this.selnCode14Field;
            }
            set {
                this.selnCode14Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SelnCode15 {
            get {
                return this.selnCode15Field;
            }
            set {
                this.selnCode15Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SelnCode16 {
            get {
                return this.selnCode16Field;
            }
            set {
                this.selnCode16Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SelnCode17 {
            get {
                return this.selnCode17Field;
            }
            set {
                this.selnCode17Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SelnCode18 {
            get {
                return this.selnCode18Field;
            }
            set {
                this.selnCode18Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SelnCode19 {
            get {
                return this.selnCode19Field;
            }
            set {
                this.selnCode19Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SelnCode20 {
            get {
                return this.selnCode20Field;
            }
            set {
                this.selnCode20Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string UserField1 {
            get {
                return this.userField1Field;
            }
            set {
                this.userField1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string UserField2 {
            get {
                return this.userField2Field;
            }
            set {
                this.userField2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string UserField3 {
            get {
                return this.userField3Field;
            }
            set {
                this.userField3Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string UserField4 {
            get {
                return this.userField4Field;
            }
            set {
                this.userField4Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string UserField5 {
            get {
                return this.userField5Field;
            }
            set {
                this.userField5Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string UserField6 {
            get {
                return this.userField6Field;
            }
            set {
                this.userField6Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string UserField7 {
            get {
                return this.userField7Field;
            }
            set {
                this.userField7Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string UserField8 {
            get {
                return this.userField8Field;
            }
            set {
                this.userField8Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string UserField9 {
            get {
                return this.userField9Field;
            }
            set {
                this.userField9Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string UserField10 {
            get {
                return this.userField10Field;
            }
            set {
                this.userField10Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string UserField11 {
            get {
                return this.userField11Field;
            }
            set {
                this.userField11Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string UserField12 {
            get {
                return this.userField12Field;
            }
            set {
                this.userField12Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string UserField13 {
            get {
                return this.userField13Field;
            }
            set {
                this.userField13Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string UserField14 {
            get {
                return this.userField14Field;
            }
            set {
                this.userField14Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string UserField15 {
            get {
                return this.userField15Field;
            }
            set {
                this.userField15Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string UserField16 {
            get {
                return this.userField16Field;
            }
            set {
                this.userField16Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string UserField17 {
            get {
                return this.userField17Field;
            }
            set {
                this.userField17Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string UserField18 {
            get {
                return this.userField18Field;
            }
            set {
                this.userField18Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string UserField19 {
            get {
                return this.userField19Field;
            }
            set {
                this.userField19Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string UserField20 {
            get {
                return this.userField20Field;
            }
            set {
                this.userField20Field = value;
            }
        }
    }
}

#pragma warning restore 1591

namespace Cysalix.Integration.T1WebService {
    using System.Diagnostics;
    using System.Xml.Serialization;
    

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TechnologyOneCorp.com/T1.W1.Public/Services")]
    public partial class ContractPartyHeaderData : ContractPartyBaseData {
        
        private string contractProfileDescrField;
        
        private string contractDescrField;
        
        private string partyProfileDescrField;
        
        private string partyDescrField;
        
        private string contractPartyStageCodeDescrField;
        
        private string accruedRevRecLedgerCodeField;
        
        private string accruedRevRecLedgerDescrField;
        
        private string accruedRevRecChartNameField;
        
        private string accruedRevRecAccountIntField;
        
        private string accruedRevRecAccountExtField;
        
        private string accruedRevRecAccountDescrField;
        
        private string accruedRevInvLedgerCodeField;
        
        private string accruedRevInvLedgerDescrField;
        
        private string accruedRevInvChartNameField;
        
        private string accruedRevInvAccountIntField;
        
        private string accruedRevInvAccountExtField;
        
        private string accruedRevInvAccountDescrField;
        
        private string retentionHeldLedgerCodeField;
        
        private string retentionHeldLedgerDescrField;
        
        private string retentionHeldChartNameField;
        
        private string retentionHeldAccountIntField;
        
        private string retentionHeldAccountExtField;
        
        private string retentionHeldAccountDescrField;
        
        private string retentionRelLedgerCodeField;
        
        private string retentionRelLedgerDescrField;
        
        private string retentionRelChartNameField;
        
        private string retentionRelAccountIntField;
        
        private string retentionRelAccountExtField;
        
        private string retentionRelAccountDescrField;
        
        private string billVatTypeField;
        
        private string billVatRateTypeField;
        
        private string billVatRateCodeDescrField;
        
        private string billDocumentDefinitionDescrField;
        
        private int billTermsDaysField;
        
        private int billStatementDayField;
        
        private string billCommentField;
        
        private string billAddressCodeDescrField;
        
        private string billPrintIndField;
        
        private string billFaxIndField;
        
        private string billEmailIndField;
        
        private string billEmailAttachmentField;
        
        private string billEmailSeparatorCharField;
        
        private string billEmailQuoteCharField;
        
        private string billExportIndField;
        
        private string billSuppressIndField;
        
        private string foreignCurrencyIndField;
        
        private string exchangeRateTableNameField;
        
        private string billCurrencyCodeField;
        
        private int lastRetentionTransNbrField;
        
        private decimal releasedRetentionsField;
        
        private decimal unreleasedRetentionsField;
        
        private decimal totalRetentionsField;
        
        private string billWorksheetIndField;
        
        private string billWorksheetNameField;
        
        private string billWorksheetUserField;
        
        private bool isTransmissionApplicableField;
        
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
        
        private int versField;
        
        private bool loadedField;
        
        public ContractPartyHeaderData() {
            this.contractProfileDescrField = "";
            this.contractDescrField = "";
            this.partyProfileDescrField = "";
            this.partyDescrField = "";
            this.contractPartyStageCodeDescrField = "";
            this.accruedRevRecLedgerCodeField = "";
            this.accruedRevRecLedgerDescrField = "";
            this.accruedRevRecChartNameField = "";
            this.accruedRevRecAccountIntField = "";
            this.accruedRevRecAccountExtField = "";
            this.accruedRevRecAccountDescrField = "";
            this.accruedRevInvLedgerCodeField = "";
            this.accruedRevInvLedgerDescrField = "";
            this.accruedRevInvChartNameField = "";
            this.accruedRevInvAccountIntField = "";
            this.accruedRevInvAccountExtField = "";
            this.accruedRevInvAccountDescrField = "";
            this.retentionHeldLedgerCodeField = "";
            this.retentionHeldLedgerDescrField = "";
            this.retentionHeldChartNameField = "";
            this.retentionHeldAccountIntField = "";
            this.retentionHeldAccountExtField = "";
            this.retentionHeldAccountDescrField = "";
            this.retentionRelLedgerCodeField = "";
            this.retentionRelLedgerDescrField = "";
            this.retentionRelChartNameField = "";
            this.retentionRelAccountIntField = "";
            this.retentionRelAccountExtField = "";
            this.retentionRelAccountDescrField = "";
            this.billVatTypeField = "";
            this.billVatRateTypeField = "";
            this.billVatRateCodeDescrField = "";
            this.billDocumentDefinitionDescrField = "";
            this.billTermsDaysField = 0;
            this.billStatementDayField = 0;
            this.billCommentField = "";
            this.billAddressCodeDescrField = "";
            this.billPrintIndField = "";
            this.billFaxIndField = "";
            this.billEmailIndField = "";
            this.billEmailAttachmentField = "";
            this.billEmailSeparatorCharField = "";
            this.billEmailQuoteCharField = "";
            this.billExportIndField = "";
            this.billSuppressIndField = "";
            this.foreignCurrencyIndField = "";
            this.exchangeRateTableNameField = "";
            this.billCurrencyCodeField = "";
            this.lastRetentionTransNbrField = 0;
            this.releasedRetentionsField = 0M;
            this.unreleasedRetentionsField = 0M;
            this.totalRetentionsField = 0M;
            this.billWorksheetIndField = "";
            this.billWorksheetNameField = "";
            this.billWorksheetUserField = "";
            this.isTransmissionApplicableField = false;
            this.createWindowField = "";
            this.lastModWindowField = "";
            this.loadedField = false;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string ContractProfileDescr {
            get {
                return this.contractProfileDescrField;
            }
            set {
                this.contractProfileDescrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string ContractDescr {
            get {
                return this.contractDescrField;
            }
            set {
                this.contractDescrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string PartyProfileDescr {
            get {
                return this.partyProfileDescrField;
            }
            set {
                this.partyProfileDescrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string PartyDescr {
            get {
                return this.partyDescrField;
            }
            set {
                this.partyDescrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string ContractPartyStageCodeDescr {
            get {
                return this.contractPartyStageCodeDescrField;
            }
            set {
                this.contractPartyStageCodeDescrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string AccruedRevRecLedgerCode {
            get {
                return this.accruedRevRecLedgerCodeField;
            }
            set {
                this.accruedRevRecLedgerCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string AccruedRevRecLedgerDescr {
            get {
                return this.accruedRevRecLedgerDescrField;
            }
            set {
                this.accruedRevRecLedgerDescrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string AccruedRevRecChartName {
            get {
                return this.accruedRevRecChartNameField;
            }
            set {
                this.accruedRevRecChartNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string AccruedRevRecAccountInt {
            get {
                return this.accruedRevRecAccountIntField;
            }
            set {
                this.accruedRevRecAccountIntField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string AccruedRevRecAccountExt {
            get {
                return this.accruedRevRecAccountExtField;
            }
            set {
                this.accruedRevRecAccountExtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string AccruedRevRecAccountDescr {
            get {
                return this.accruedRevRecAccountDescrField;
            }
            set {
                this.accruedRevRecAccountDescrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string AccruedRevInvLedgerCode {
            get {
                return this.accruedRevInvLedgerCodeField;
            }
            set {
                this.accruedRevInvLedgerCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string AccruedRevInvLedgerDescr {
            get {
                return this.accruedRevInvLedgerDescrField;
            }
            set {
                this.accruedRevInvLedgerDescrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string AccruedRevInvChartName {
            get {
                return this.accruedRevInvChartNameField;
            }
            set {
                this.accruedRevInvChartNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string AccruedRevInvAccountInt {
            get {
                return this.accruedRevInvAccountIntField;
            }
            set {
                this.accruedRevInvAccountIntField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string AccruedRevInvAccountExt {
            get {
                return this.accruedRevInvAccountExtField;
            }
            set {
                this.accruedRevInvAccountExtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string AccruedRevInvAccountDescr {
            get {
                return this.accruedRevInvAccountDescrField;
            }
            set {
                this.accruedRevInvAccountDescrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string RetentionHeldLedgerCode {
            get {
                return this.retentionHeldLedgerCodeField;
            }
            set {
                this.retentionHeldLedgerCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string RetentionHeldLedgerDescr {
            get {
                return this.retentionHeldLedgerDescrField;
            }
            set {
                this.retentionHeldLedgerDescrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string RetentionHeldChartName {
            get {
                return this.retentionHeldChartNameField;
            }
            set {
                this.retentionHeldChartNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string RetentionHeldAccountInt {
            get {
                return this.retentionHeldAccountIntField;
            }
            set {
                this.retentionHeldAccountIntField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string RetentionHeldAccountExt {
            get {
                return this.retentionHeldAccountExtField;
            }
            set {
                this.retentionHeldAccountExtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string RetentionHeldAccountDescr {
            get {
                return this.retentionHeldAccountDescrField;
            }
            set {
                this.retentionHeldAccountDescrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string RetentionRelLedgerCode {
            get {
                return this.retentionRelLedgerCodeField;
            }
            set {
                this.retentionRelLedgerCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string RetentionRelLedgerDescr {
            get {
                return this.retentionRelLedgerDescrField;
            }
            set {
                this.retentionRelLedgerDescrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string RetentionRelChartName {
            get {
                return this.retentionRelChartNameField;
            }
            set {
                this.retentionRelChartNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string RetentionRelAccountInt {
            get {
                return this.retentionRelAccountIntField;
            }
            set {
                this.retentionRelAccountIntField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string RetentionRelAccountExt {
            get {
                return this.retentionRelAccountExtField;
            }
            set {
                this.retentionRelAccountExtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string RetentionRelAccountDescr {
            get {
                return this.retentionRelAccountDescrField;
            }
            set {
                this.retentionRelAccountDescrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string BillVatType {
            get {
                return this.billVatTypeField;
            }
            set {
                this.billVatTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string BillVatRateType {
            get {
                return this.billVatRateTypeField;
            }
            set {
                this.billVatRateTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string BillVatRateCodeDescr {
            get {
                return this.billVatRateCodeDescrField;
            }
            set {
                this.billVatRateCodeDescrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string BillDocumentDefinitionDescr {
            get {
                return this.billDocumentDefinitionDescrField;
            }
            set {
                this.billDocumentDefinitionDescrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0)]
        public int BillTermsDays {
            get {
                return this.billTermsDaysField;
            }
            set {
                this.billTermsDaysField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0)]
        public int BillStatementDay {
            get {
                return this.billStatementDayField;
            }
            set {
                this.billStatementDayField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string BillComment {
            get {
                return this.billCommentField;
            }
            set {
                this.billCommentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string BillAddressCodeDescr {
            get {
                return this.billAddressCodeDescrField;
            }
            set {
                this.billAddressCodeDescrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string BillPrintInd {
            get {
                return this.billPrintIndField;
            }
            set {
                this.billPrintIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string BillFaxInd {
            get {
                return this.billFaxIndField;
            }
            set {
                this.billFaxIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string BillEmailInd {
            get {
                return this.billEmailIndField;
            }
            set {
                this.billEmailIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string BillEmailAttachment {
            get {
                return this.billEmailAttachmentField;
            }
            set {
                this.billEmailAttachmentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string BillEmailSeparatorChar {
            get {
                return this.billEmailSeparatorCharField;
            }
            set {
                this.billEmailSeparatorCharField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string BillEmailQuoteChar {
            get {
                return this.billEmailQuoteCharField;
            }
            set {
                this.billEmailQuoteCharField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string BillExportInd {
            get {
                return this.billExportIndField;
            }
            set {
                this.billExportIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string BillSuppressInd {
            get {
                return this.billSuppressIndField;
            }
            set {
                this.billSuppressIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string ForeignCurrencyInd {
            get {
                return this.foreignCurrencyIndField;
            }
            set {
                this.foreignCurrencyIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string ExchangeRateTableName {
            get {
                return this.exchangeRateTableNameField;
            }
            set {
                this.exchangeRateTableNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string BillCurrencyCode {
            get {
                return this.billCurrencyCodeField;
            }
            set {
                this.billCurrencyCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0)]
        public int LastRetentionTransNbr {
            get {
                return this.lastRetentionTransNbrField;
            }
            set {
                this.lastRetentionTransNbrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        public decimal ReleasedRetentions {
            get {
                return this.releasedRetentionsField;
            }
            set {
                this.releasedRetentionsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        public decimal UnreleasedRetentions {
            get {
                return this.unreleasedRetentionsField;
            }
            set {
                this.unreleasedRetentionsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        public decimal TotalRetentions {
            get {
                return this.totalRetentionsField;
            }
            set {
                this.totalRetentionsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string BillWorksheetInd {
            get {
                return this.billWorksheetIndField;
            }
            set {
                this.billWorksheetIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string BillWorksheetName {
            get {
                return this.billWorksheetNameField;
            }
            set {
                this.billWorksheetNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string BillWorksheetUser {
            get {
                return this.billWorksheetUserField;
            }
            set {
                this.billWorksheetUserField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool IsTransmissionApplicable {
            get {
                return this.isTransmissionApplicableField;
            }
            set {
                this.isTransmissionApplicableField = value;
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
        [System.ComponentModel.DefaultValueAttribute("")]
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
        [System.ComponentModel.DefaultValueAttribute("")]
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
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TechnologyOneCorp.com/T1.W1.Public/Services")]
    public partial class Contract_DoUncompleteResponse : ResponseBase {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TechnologyOneCorp.com/T1.W1.Public/Services")]
    public partial class Contract_DoCompleteResponse : ResponseBase {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TechnologyOneCorp.com/T1.W1.Public/Services")]
    public partial class Contract_DoRejectResponse : ResponseBase {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TechnologyOneCorp.com/T1.W1.Public/Services")]
    public partial class Contract_DoApproveResponse : ResponseBase {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TechnologyOneCorp.com/T1.W1.Public/Services")]
    public partial class Contract_DoUpdateResponse : ResponseBase {
        
        private string contractProfileNameField;
        
        private string contractNumberField;
        
        private string contractNumberiField;
        
        private string variationNumberField;
        
        private string currentVariationNumberField;
        
        private int versField;
        
        private bool hasVariationsField;
        
        public Contract_DoUpdateResponse() {
            this.contractProfileNameField = "";
            this.contractNumberField = "";
            this.contractNumberiField = "";
            this.variationNumberField = "";
            this.currentVariationNumberField = "";
            this.versField = 0;
            this.hasVariationsField = false;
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
        public string ContractNumberi {
            get {
                return this.contractNumberiField;
            }
            set {
                this.contractNumberiField = value;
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
        public string CurrentVariationNumber {
            get {
                return this.currentVariationNumberField;
            }
            set {
                this.currentVariationNumberField = value;
            }
        }
        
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
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool HasVariations {
            get {
                return this.hasVariationsField;
            }
            set {
                this.hasVariationsField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TechnologyOneCorp.com/T1.W1.Public/Services")]
    public partial class Contract_DoCreateResponse : ResponseBase {
        
        private string contractProfileNameField;
        
        private string contractNumberField;
        
        private string contractNumberiField;
        
        private string variationNumberField;
        
        private string currentVariationNumberField;
        
        private int versField;
        
        private bool hasVariationsField;
        
        public Contract_DoCreateResponse() {
            this.contractProfileNameField = "";
            this.contractNumberField = "";
            this.contractNumberiField = "";
            this.variationNumberField = "";
            this.currentVariationNumberField = "";
            this.versField = 0;
            this.hasVariationsField = false;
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
        public string ContractNumberi {
            get {
                return this.contractNumberiField;
            }
            set {
                this.contractNumberiField = value;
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
        public string CurrentVariationNumber {
            get {
                return this.currentVariationNumberField;
            }
            set {
                this.currentVariationNumberField = value;
            }
        }
        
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
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool HasVariations {
            get {
                return this.hasVariationsField;
            }
            set {
                this.hasVariationsField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TechnologyOneCorp.com/T1.W1.Public/Services")]
    public partial class Contract_DoGetListResponse : ResponseBase {
        
        private ContractHeaderData[] contractsField;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Contracts")]
        public ContractHeaderData[] Contracts {
            get {
                return this.contractsField;
            }
            set {
                this.contractsField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TechnologyOneCorp.com/T1.W1.Public/Services")]
    public partial class Contract_DoReadResponse : ResponseBase {
        
        private ContractData contractField;
        
        public ContractData Contract {
            get {
                return this.contractField;
            }
            set {
                this.contractField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TechnologyOneCorp.com/T1.W1.Public/Services")]
    public partial class ContractProfile_DoReadResponse : ResponseBase {
        
        private ContractProfileData contractProfileField;
        
        public ContractProfileData ContractProfile {
            get {
                return this.contractProfileField;
            }
            set {
                this.contractProfileField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TechnologyOneCorp.com/T1.W1.Public/Services")]
    public partial class ContractProfile_DoGetListResponse : ResponseBase {
        
        private ContractProfileHeaderData[] contractProfilesField;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("ContractProfile")]
        public ContractProfileHeaderData[] ContractProfiles {
            get {
                return this.contractProfilesField;
            }
            set {
                this.contractProfilesField = value;
            }
        }
    }
}

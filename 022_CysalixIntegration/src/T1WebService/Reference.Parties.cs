#pragma warning disable 1591

namespace Cysalix.Integration.T1WebService {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.Xml.Schema;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TechnologyOneCorp.com/T1.W1.Public/Services")]
    public class PartyHeader {
        
        private string partyProfileNameField;
        
        private string partyProfileNameDescrField;
        
        private string partyNbrField;
        
        private string partyDescrField;
        
        private string partyNarrField;
        
        private string partyStatusField;
        
        private string partyApprovalStatusField;
        
        private string partyReferenceField;
        
        private string supplierCodeField;
        
        private string supplierCodeDescrField;
        
        private string supplierLedgerCodeField;
        
        private string supplierLedgerCodeDescrField;
        
        private string supplierChartNameField;
        
        private string supplierChartAccountInternalField;
        
        private string supplierChartAccountExternalField;
        
        private string supplierChartAccountDescrField;
        
        private string customerLedgerCodeField;
        
        private string customerLedgerCodeDescrField;
        
        private string customerChartNameField;
        
        private string customerChartAccountInternalField;
        
        private string customerChartAccountExternalField;
        
        private string customerChartAccountDescrField;
        
        private bool isCustomerWorksInterfaceLedgerField;
        
        private string customerLedgerWorkSystemNameField;
        
        
        private string rechargeResourceGroupField;
        
        private string rechargeResourceCodeField;
        
        private string rechargeResourceCodeDescrField;
        
        private string accruedRevenueRecognisedLedgerCodeField;
        
        private string accruedRevenueRecognisedLedgerCodeDescrField;
        
        private string accruedRevenueRecognisedChartNameField;
        
        private string accruedRevenueRecognisedAccountInternalField;
        
        private string accruedRevenueRecognisedAccountExternalField;
        
        private string accruedRevenueRecognisedAccountDescrField;
        
        private string accruedRevenueInvoicedLedgerCodeField;
        
        private string accruedRevenueInvoicedLedgerCodeDescrField;
        
        private string accruedRevenueInvoicedChartNameField;
        
        private string accruedRevenueInvoicedAccountInternalField;
        
        private string accruedRevenueInvoicedAccountExternalField;
        
        private string accruedRevenueInvoicedAccountDescrField;
        
        private string retentionHeldLedgerCodeField;
        
        private string retentionHeldLedgerCodeDescrField;
        
        private string retentionHeldChartNameField;
        
        private string retentionHeldAccountInternalField;
        
        private string retentionHeldAccountExternalField;
        
        private string retentionHeldAccountDescrField;
        
        private string retentionReleaseLedgerCodeField;
        
        private string retentionReleaseLedgerCodeDescrField;
        
        private string retentionReleaseChartNameField;
        
        private string retentionReleaseAccountInternalField;
        
        private string retentionReleaseAccountExternalField;
        
        private string retentionReleaseAccountDescrField;
        
        
        private string commentsField;
        
        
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

        public PartyHeader()
        {
            this.partyProfileNameField = "";
            this.partyProfileNameDescrField = "";
            this.partyNbrField = "";
            this.partyDescrField = "";
            this.partyNarrField = "";
            this.partyStatusField = "";
            this.partyApprovalStatusField = "";
            this.partyReferenceField = "";
            this.supplierCodeField = "";
            this.supplierCodeDescrField = "";
            this.supplierLedgerCodeField = "";
            this.supplierLedgerCodeDescrField = "";
            this.supplierChartNameField = "";
            this.supplierChartAccountInternalField = "";
            this.supplierChartAccountExternalField = "";
            this.supplierChartAccountDescrField = "";
            this.customerLedgerCodeField = "";
            this.customerLedgerCodeDescrField = "";
            this.customerChartNameField = "";
            this.customerChartAccountInternalField = "";
            this.customerChartAccountExternalField = "";
            this.customerChartAccountDescrField = "";
            this.isCustomerWorksInterfaceLedgerField = false;
            this.customerLedgerWorkSystemNameField = "";
            
            this.rechargeResourceGroupField = "";
            this.rechargeResourceCodeField = "";
            this.rechargeResourceCodeDescrField = "";
            this.accruedRevenueRecognisedLedgerCodeField = "";
            this.accruedRevenueRecognisedLedgerCodeDescrField = "";
            this.accruedRevenueRecognisedChartNameField = "";
            this.accruedRevenueRecognisedAccountInternalField = "";
            this.accruedRevenueRecognisedAccountExternalField = "";
            this.accruedRevenueRecognisedAccountDescrField = "";
            this.accruedRevenueInvoicedLedgerCodeField = "";
            this.accruedRevenueInvoicedLedgerCodeDescrField = "";
            this.accruedRevenueInvoicedChartNameField = "";
            this.accruedRevenueInvoicedAccountInternalField = "";
            this.accruedRevenueInvoicedAccountExternalField = "";
            this.accruedRevenueInvoicedAccountDescrField = "";
            this.retentionHeldLedgerCodeField = "";
            this.retentionHeldLedgerCodeDescrField = "";
            this.retentionHeldChartNameField = "";
            this.retentionHeldAccountInternalField = "";
            this.retentionHeldAccountExternalField = "";
            this.retentionHeldAccountDescrField = "";
            this.retentionReleaseLedgerCodeField = "";
            this.retentionReleaseLedgerCodeDescrField = "";
            this.retentionReleaseChartNameField = "";
            this.retentionReleaseAccountInternalField = "";
            this.retentionReleaseAccountExternalField = "";
            this.retentionReleaseAccountDescrField = "";
            this.commentsField = "";
            
            this.createWindowField = "";
            
            this.lastModWindowField = "";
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
        public string PartyProfileNameDescr {
            get {
                return this.partyProfileNameDescrField;
            }
            set {
                this.partyProfileNameDescrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string PartyNbr {
            get {
                return this.partyNbrField;
            }
            set {
                this.partyNbrField = value;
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
        public string PartyNarr {
            get {
                return this.partyNarrField;
            }
            set {
                this.partyNarrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string PartyStatus {
            get {
                return this.partyStatusField;
            }
            set {
                this.partyStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string PartyApprovalStatus {
            get {
                return this.partyApprovalStatusField;
            }
            set {
                this.partyApprovalStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string PartyReference {
            get {
                return this.partyReferenceField;
            }
            set {
                this.partyReferenceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string SupplierCode {
            get {
                return this.supplierCodeField;
            }
            set {
                this.supplierCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string SupplierCodeDescr {
            get {
                return this.supplierCodeDescrField;
            }
            set {
                this.supplierCodeDescrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string SupplierLedgerCode {
            get {
                return this.supplierLedgerCodeField;
            }
            set {
                this.supplierLedgerCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string SupplierLedgerCodeDescr {
            get {
                return this.supplierLedgerCodeDescrField;
            }
            set {
                this.supplierLedgerCodeDescrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string SupplierChartName {
            get {
                return this.supplierChartNameField;
            }
            set {
                this.supplierChartNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string SupplierChartAccountInternal {
            get {
                return this.supplierChartAccountInternalField;
            }
            set {
                this.supplierChartAccountInternalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string SupplierChartAccountExternal {
            get {
                return this.supplierChartAccountExternalField;
            }
            set {
                this.supplierChartAccountExternalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string SupplierChartAccountDescr {
            get {
                return this.supplierChartAccountDescrField;
            }
            set {
                this.supplierChartAccountDescrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string CustomerLedgerCode {
            get {
                return this.customerLedgerCodeField;
            }
            set {
                this.customerLedgerCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string CustomerLedgerCodeDescr {
            get {
                return this.customerLedgerCodeDescrField;
            }
            set {
                this.customerLedgerCodeDescrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string CustomerChartName {
            get {
                return this.customerChartNameField;
            }
            set {
                this.customerChartNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string CustomerChartAccountInternal {
            get {
                return this.customerChartAccountInternalField;
            }
            set {
                this.customerChartAccountInternalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string CustomerChartAccountExternal {
            get {
                return this.customerChartAccountExternalField;
            }
            set {
                this.customerChartAccountExternalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string CustomerChartAccountDescr {
            get {
                return this.customerChartAccountDescrField;
            }
            set {
                this.customerChartAccountDescrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool IsCustomerWorksInterfaceLedger {
            get {
                return this.isCustomerWorksInterfaceLedgerField;
            }
            set {
                this.isCustomerWorksInterfaceLedgerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string CustomerLedgerWorkSystemName {
            get {
                return this.customerLedgerWorkSystemNameField;
            }
            set {
                this.customerLedgerWorkSystemNameField = value;
            }
        }

        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string RechargeResourceGroup {
            get {
                return this.rechargeResourceGroupField;
            }
            set {
                this.rechargeResourceGroupField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string RechargeResourceCode {
            get {
                return this.rechargeResourceCodeField;
            }
            set {
                this.rechargeResourceCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string RechargeResourceCodeDescr {
            get {
                return this.rechargeResourceCodeDescrField;
            }
            set {
                this.rechargeResourceCodeDescrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string AccruedRevenueRecognisedLedgerCode {
            get {
                return this.accruedRevenueRecognisedLedgerCodeField;
            }
            set {
                this.accruedRevenueRecognisedLedgerCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string AccruedRevenueRecognisedLedgerCodeDescr {
            get {
                return this.accruedRevenueRecognisedLedgerCodeDescrField;
            }
            set {
                this.accruedRevenueRecognisedLedgerCodeDescrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string AccruedRevenueRecognisedChartName {
            get {
                return this.accruedRevenueRecognisedChartNameField;
            }
            set {
                this.accruedRevenueRecognisedChartNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string AccruedRevenueRecognisedAccountInternal {
            get {
                return this.accruedRevenueRecognisedAccountInternalField;
            }
            set {
                this.accruedRevenueRecognisedAccountInternalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string AccruedRevenueRecognisedAccountExternal {
            get {
                return this.accruedRevenueRecognisedAccountExternalField;
            }
            set {
                this.accruedRevenueRecognisedAccountExternalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string AccruedRevenueRecognisedAccountDescr {
            get {
                return this.accruedRevenueRecognisedAccountDescrField;
            }
            set {
                this.accruedRevenueRecognisedAccountDescrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string AccruedRevenueInvoicedLedgerCode {
            get {
                return this.accruedRevenueInvoicedLedgerCodeField;
            }
            set {
                this.accruedRevenueInvoicedLedgerCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string AccruedRevenueInvoicedLedgerCodeDescr {
            get {
                return this.accruedRevenueInvoicedLedgerCodeDescrField;
            }
            set {
                this.accruedRevenueInvoicedLedgerCodeDescrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string AccruedRevenueInvoicedChartName {
            get {
                return this.accruedRevenueInvoicedChartNameField;
            }
            set {
                this.accruedRevenueInvoicedChartNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string AccruedRevenueInvoicedAccountInternal {
            get {
                return this.accruedRevenueInvoicedAccountInternalField;
            }
            set {
                this.accruedRevenueInvoicedAccountInternalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string AccruedRevenueInvoicedAccountExternal {
            get {
                return this.accruedRevenueInvoicedAccountExternalField;
            }
            set {
                this.accruedRevenueInvoicedAccountExternalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string AccruedRevenueInvoicedAccountDescr {
            get {
                return this.accruedRevenueInvoicedAccountDescrField;
            }
            set {
                this.accruedRevenueInvoicedAccountDescrField = value;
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
        public string RetentionHeldLedgerCodeDescr {
            get {
                return this.retentionHeldLedgerCodeDescrField;
            }
            set {
                this.retentionHeldLedgerCodeDescrField = value;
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
        public string RetentionHeldAccountInternal {
            get {
                return this.retentionHeldAccountInternalField;
            }
            set {
                this.retentionHeldAccountInternalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string RetentionHeldAccountExternal {
            get {
                return this.retentionHeldAccountExternalField;
            }
            set {
                this.retentionHeldAccountExternalField = value;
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
        public string RetentionReleaseLedgerCode {
            get {
                return this.retentionReleaseLedgerCodeField;
            }
            set {
                this.retentionReleaseLedgerCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string RetentionReleaseLedgerCodeDescr {
            get {
                return this.retentionReleaseLedgerCodeDescrField;
            }
            set {
                this.retentionReleaseLedgerCodeDescrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string RetentionReleaseChartName {
            get {
                return this.retentionReleaseChartNameField;
            }
            set {
                this.retentionReleaseChartNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string RetentionReleaseAccountInternal {
            get {
                return this.retentionReleaseAccountInternalField;
            }
            set {
                this.retentionReleaseAccountInternalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string RetentionReleaseAccountExternal {
            get {
                return this.retentionReleaseAccountExternalField;
            }
            set {
                this.retentionReleaseAccountExternalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string RetentionReleaseAccountDescr {
            get {
                return this.retentionReleaseAccountDescrField;
            }
            set {
                this.retentionReleaseAccountDescrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Comments {
            get {
                return this.commentsField;
            }
            set {
                this.commentsField = value;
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TechnologyOneCorp.com/T1.W1.Public/Services")]
    public class PartyProfile_DoGetListResponse : ResponseBase {
        
        private PartyProfileHeader[] partyProfilesField;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("PartyProfile")]
        public PartyProfileHeader[] PartyProfiles {
            get {
                return this.partyProfilesField;
            }
            set {
                this.partyProfilesField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TechnologyOneCorp.com/T1.W1.Public/Services")]
    public class Party_DoReadResponse : ResponseBase {
        
        private PartyData partyField;
        
        private bool loadedField;
        
        public Party_DoReadResponse() {
            this.loadedField = false;
        }
        
        public PartyData Party {
            get {
                return this.partyField;
            }
            set {
                this.partyField = value;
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
    public class PartyData {
        
        private PartyHeader partyField;
        
        private PartyUserfields userfieldsField;
        
        private PartyQualification[] qualificationsField;
        
        private Contact[] contactsField;
        
        private ContactType[] contactTypesField;
        
        private bool loadedField;
        
        public PartyData() {
            this.loadedField = false;
        }
        
        public PartyHeader Party {
            get {
                return this.partyField;
            }
            set {
                this.partyField = value;
            }
        }
        
        public PartyUserfields Userfields {
            get {
                return this.userfieldsField;
            }
            set {
                this.userfieldsField = value;
            }
        }
        
        public PartyQualification[] Qualifications {
            get {
                return this.qualificationsField;
            }
            set {
                this.qualificationsField = value;
            }
        }
        
        public Contact[] Contacts {
            get {
                return this.contactsField;
            }
            set {
                this.contactsField = value;
            }
        }

        public ContactType[] ContactTypes {
            get {
                return this.contactTypesField;
            }
            set {
                this.contactTypesField = value;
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
}

#pragma warning restore 1591

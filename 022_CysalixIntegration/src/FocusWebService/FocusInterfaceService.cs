using System;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace Cysalix.Integration.FocusWebService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="FocusInterfaceServiceSoapBinding", Namespace="urn:FocusInterfaceService")]
    public class FocusInterfaceService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback getServiceVersionOperationCompleted;
        
        private System.Threading.SendOrPostCallback getServiceDescriptionOperationCompleted;
        
        private System.Threading.SendOrPostCallback createCaseOperationCompleted;
        
        private System.Threading.SendOrPostCallback createTaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback createInvoiceItemOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        public FocusInterfaceService() {
            this.Url = Cysalix.Integration.Properties.Settings.Default.Cysalix_Integration_FocusWebService_FocusInterfaceService;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public event getServiceVersionCompletedEventHandler getServiceVersionCompleted;
        
        public event getServiceDescriptionCompletedEventHandler getServiceDescriptionCompleted;
        
        public event createCaseCompletedEventHandler createCaseCompleted;
        
        public event createTaskCompletedEventHandler createTaskCompleted;
        
        public event createInvoiceItemCompletedEventHandler createInvoiceItemCompleted;
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="urn:FocusInterfaceService", ResponseNamespace="urn:FocusInterfaceService")]
        [return: System.Xml.Serialization.SoapElementAttribute("getServiceVersionReturn")]
        public string getServiceVersion() {
            object[] results = this.Invoke("getServiceVersion", new object[0]);
            return ((string)(results[0]));
        }
        
        public void getServiceVersionAsync() {
            this.getServiceVersionAsync(null);
        }
        
        public void getServiceVersionAsync(object userState) {
            if ((this.getServiceVersionOperationCompleted == null)) {
                this.getServiceVersionOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetServiceVersionOperationCompleted);
            }
            this.InvokeAsync("getServiceVersion", new object[0], this.getServiceVersionOperationCompleted, userState);
        }
        
        private void OngetServiceVersionOperationCompleted(object arg) {
            if ((this.getServiceVersionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getServiceVersionCompleted(this, new getServiceVersionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="urn:FocusInterfaceService", ResponseNamespace="urn:FocusInterfaceService")]
        [return: System.Xml.Serialization.SoapElementAttribute("getServiceDescriptionReturn")]
        public string[] getServiceDescription() {
            object[] results = this.Invoke("getServiceDescription", new object[0]);
            return ((string[])(results[0]));
        }
        
        public void getServiceDescriptionAsync() {
            this.getServiceDescriptionAsync(null);
        }
        
        public void getServiceDescriptionAsync(object userState) {
            if ((this.getServiceDescriptionOperationCompleted == null)) {
                this.getServiceDescriptionOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetServiceDescriptionOperationCompleted);
            }
            this.InvokeAsync("getServiceDescription", new object[0], this.getServiceDescriptionOperationCompleted, userState);
        }
        
        private void OngetServiceDescriptionOperationCompleted(object arg) {
            if ((this.getServiceDescriptionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getServiceDescriptionCompleted(this, new getServiceDescriptionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="urn:FocusInterfaceService", ResponseNamespace="urn:FocusInterfaceService")]
        [return: System.Xml.Serialization.SoapElementAttribute("createCaseReturn")]
        public CaseRecord createCase(CaseRecord externalCase) {
            object[] results = this.Invoke("createCase", new object[] {
                        externalCase});
            return ((CaseRecord)(results[0]));
        }
        
        public void createCaseAsync(CaseRecord externalCase) {
            this.createCaseAsync(externalCase, null);
        }
        
        public void createCaseAsync(CaseRecord externalCase, object userState) {
            if ((this.createCaseOperationCompleted == null)) {
                this.createCaseOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateCaseOperationCompleted);
            }
            this.InvokeAsync("createCase", new object[] {
                        externalCase}, this.createCaseOperationCompleted, userState);
        }
        
        private void OncreateCaseOperationCompleted(object arg) {
            if ((this.createCaseCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.createCaseCompleted(this, new createCaseCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="urn:FocusInterfaceService", ResponseNamespace="urn:FocusInterfaceService")]
        [return: System.Xml.Serialization.SoapElementAttribute("createTaskReturn")]
        public TaskRecord createTask(TaskRecord externalTask) {
            object[] results = this.Invoke("createTask", new object[] {
                        externalTask});
            return ((TaskRecord)(results[0]));
        }
        
        public void createTaskAsync(TaskRecord externalTask) {
            this.createTaskAsync(externalTask, null);
        }
        
        public void createTaskAsync(TaskRecord externalTask, object userState) {
            if ((this.createTaskOperationCompleted == null)) {
                this.createTaskOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateTaskOperationCompleted);
            }
            this.InvokeAsync("createTask", new object[] {
                        externalTask}, this.createTaskOperationCompleted, userState);
        }
        
        private void OncreateTaskOperationCompleted(object arg) {
            if ((this.createTaskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.createTaskCompleted(this, new createTaskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="urn:FocusInterfaceService", ResponseNamespace="urn:FocusInterfaceService")]
        [return: System.Xml.Serialization.SoapElementAttribute("createInvoiceItemReturn")]
        public double createInvoiceItem(InvoiceItemRecord newInvoiceItem) {
            object[] results = this.Invoke("createInvoiceItem", new object[] {
                        newInvoiceItem});
            return ((double)(results[0]));
        }
        
        public void createInvoiceItemAsync(InvoiceItemRecord newInvoiceItem) {
            this.createInvoiceItemAsync(newInvoiceItem, null);
        }
        
        public void createInvoiceItemAsync(InvoiceItemRecord newInvoiceItem, object userState) {
            if ((this.createInvoiceItemOperationCompleted == null)) {
                this.createInvoiceItemOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateInvoiceItemOperationCompleted);
            }
            this.InvokeAsync("createInvoiceItem", new object[] {
                        newInvoiceItem}, this.createInvoiceItemOperationCompleted, userState);
        }
        
        private void OncreateInvoiceItemOperationCompleted(object arg) {
            if ((this.createInvoiceItemCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.createInvoiceItemCompleted(this, new createInvoiceItemCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="services.viryanet.com")]
    public class CaseRecord {
        
        private double idField;
        
        private string addressLocationDescField;
        
        private string addressPostcodeField;
        
        private string addressPropertyBillingGroupField;
        
        private string addressPropertyIDField;
        
        private string addressPropertyNoField;

        private string addressStateField;

        private string addressStreetField;

        private string addressStreetNoField;

        private string addressStreetTypeField;

        private string addressSuburbField;

        private string addressUnitNoField;

        private string addressZoneField;

        private System.Nullable<System.DateTime> caseDateField;

        private string caseDescField;

        private string caseTypeField;

        private string createdByField;

        private string ctcAddressPostcodeField;

        private string ctcAddressStateField;

        private string ctcAddressStreetField;

        private string ctcAddressStreetNoField;

        private string ctcAddressStreetTypeField;

        private string ctcAddressSuburbField;

        private string ctcAddressUnitNoField;

        private string ctcCommsDetailField;

        private string ctcCommsMethodField;

        private string ctcFirstNameField;

        private string ctcLastNameField;

        private System.Nullable<System.DateTime> expectedResolutionTimeField;

        private System.Nullable<System.DateTime> expectedResponseTimeField;

        private string extCaseIDField;

        private string groupNameField;

        private string intrayField;

        private string priorityField;

        private string sourceField;

        private System.Nullable<System.DateTime> targetResponseTimeField;

        private TaskRecord[] tasksField;
        
        public double ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string addressLocationDesc {
            get {
                return this.addressLocationDescField;
            }
            set {
                this.addressLocationDescField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string addressPostcode {
            get {
                return this.addressPostcodeField;
            }
            set {
                this.addressPostcodeField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string addressPropertyBillingGroup {
            get {
                return this.addressPropertyBillingGroupField;
            }
            set {
                this.addressPropertyBillingGroupField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string addressPropertyID {
            get {
                return this.addressPropertyIDField;
            }
            set {
                this.addressPropertyIDField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string addressPropertyNo {
            get {
                return this.addressPropertyNoField;
            }
            set {
                this.addressPropertyNoField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string addressState {
            get {
                return this.addressStateField;
            }
            set {
                this.addressStateField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string addressStreet {
            get {
                return this.addressStreetField;
            }
            set {
                this.addressStreetField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string addressStreetNo {
            get {
                return this.addressStreetNoField;
            }
            set {
                this.addressStreetNoField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string addressStreetType {
            get {
                return this.addressStreetTypeField;
            }
            set {
                this.addressStreetTypeField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string addressSuburb {
            get {
                return this.addressSuburbField;
            }
            set {
                this.addressSuburbField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string addressUnitNo {
            get {
                return this.addressUnitNoField;
            }
            set {
                this.addressUnitNoField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string addressZone {
            get {
                return this.addressZoneField;
            }
            set {
                this.addressZoneField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public Nullable<System.DateTime> caseDate {
            get {
                return this.caseDateField;
            }
            set {
                this.caseDateField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string caseDesc {
            get {
                return this.caseDescField;
            }
            set {
                this.caseDescField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string caseType {
            get {
                return this.caseTypeField;
            }
            set {
                this.caseTypeField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string createdBy {
            get {
                return this.createdByField;
            }
            set {
                this.createdByField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string ctcAddressPostcode {
            get {
                return this.ctcAddressPostcodeField;
            }
            set {
                this.ctcAddressPostcodeField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string ctcAddressState {
            get {
                return this.ctcAddressStateField;
            }
            set {
                this.ctcAddressStateField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string ctcAddressStreet {
            get {
                return this.ctcAddressStreetField;
            }
            set {
                this.ctcAddressStreetField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string ctcAddressStreetNo {
            get {
                return this.ctcAddressStreetNoField;
            }
            set {
                this.ctcAddressStreetNoField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string ctcAddressStreetType {
            get {
                return this.ctcAddressStreetTypeField;
            }
            set {
                this.ctcAddressStreetTypeField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string ctcAddressSuburb {
            get {
                return this.ctcAddressSuburbField;
            }
            set {
                this.ctcAddressSuburbField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string ctcAddressUnitNo {
            get {
                return this.ctcAddressUnitNoField;
            }
            set {
                this.ctcAddressUnitNoField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string ctcCommsDetail {
            get {
                return this.ctcCommsDetailField;
            }
            set {
                this.ctcCommsDetailField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string ctcCommsMethod {
            get {
                return this.ctcCommsMethodField;
            }
            set {
                this.ctcCommsMethodField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string ctcFirstName {
            get {
                return this.ctcFirstNameField;
            }
            set {
                this.ctcFirstNameField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string ctcLastName {
            get {
                return this.ctcLastNameField;
            }
            set {
                this.ctcLastNameField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public Nullable<System.DateTime> expectedResolutionTime {
            get {
                return this.expectedResolutionTimeField;
            }
            set {
                this.expectedResolutionTimeField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public Nullable<System.DateTime> expectedResponseTime {
            get {
                return this.expectedResponseTimeField;
            }
            set {
                this.expectedResponseTimeField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string extCaseID {
            get {
                return this.extCaseIDField;
            }
            set {
                this.extCaseIDField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string groupName {
            get {
                return this.groupNameField;
            }
            set {
                this.groupNameField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string intray {
            get {
                return this.intrayField;
            }
            set {
                this.intrayField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string priority {
            get {
                return this.priorityField;
            }
            set {
                this.priorityField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string source {
            get {
                return this.sourceField;
            }
            set {
                this.sourceField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public Nullable<System.DateTime> targetResponseTime {
            get {
                return this.targetResponseTimeField;
            }
            set {
                this.targetResponseTimeField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public TaskRecord[] tasks {
            get {
                return this.tasksField;
            }
            set {
                this.tasksField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="services.viryanet.com")]
    public class TaskRecord {
        
        private double idField;
        
        private double caseIDField;
        
        private string createdByField;
        
        private System.Nullable<System.DateTime> dateDueField;
        
        private System.Nullable<System.DateTime> dateScheduledField;
        
        private string extAssetDescField;
        
        private string extAssetIDField;
        
        private string extAssetTypeField;
        
        private string extCaseIDField;

        private string extTaskIDField;

        private string gisAssetIDField;

        private string gisAssetTypeField;

        private InvoiceItemRecord[] invoiceItemsField;

        private string sourceField;

        private string taskDescField;

        private string taskTypeField;
        
        public double ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public double caseID {
            get {
                return this.caseIDField;
            }
            set {
                this.caseIDField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string createdBy {
            get {
                return this.createdByField;
            }
            set {
                this.createdByField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public Nullable<System.DateTime> dateDue {
            get {
                return this.dateDueField;
            }
            set {
                this.dateDueField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public Nullable<System.DateTime> dateScheduled {
            get {
                return this.dateScheduledField;
            }
            set {
                this.dateScheduledField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string extAssetDesc {
            get {
                return this.extAssetDescField;
            }
            set {
                this.extAssetDescField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string extAssetID {
            get {
                return this.extAssetIDField;
            }
            set {
                this.extAssetIDField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string extAssetType {
            get {
                return this.extAssetTypeField;
            }
            set {
                this.extAssetTypeField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string extCaseID {
            get {
                return this.extCaseIDField;
            }
            set {
                this.extCaseIDField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string extTaskID {
            get {
                return this.extTaskIDField;
            }
            set {
                this.extTaskIDField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string gisAssetID {
            get {
                return this.gisAssetIDField;
            }
            set {
                this.gisAssetIDField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string gisAssetType {
            get {
                return this.gisAssetTypeField;
            }
            set {
                this.gisAssetTypeField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public InvoiceItemRecord[] invoiceItems {
            get {
                return this.invoiceItemsField;
            }
            set {
                this.invoiceItemsField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string source {
            get {
                return this.sourceField;
            }
            set {
                this.sourceField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string taskDesc {
            get {
                return this.taskDescField;
            }
            set {
                this.taskDescField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string taskType {
            get {
                return this.taskTypeField;
            }
            set {
                this.taskTypeField = value;
            }
        }
    }
}

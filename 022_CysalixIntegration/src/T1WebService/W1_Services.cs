namespace Cysalix.Integration.T1WebService {
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.17379")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="W1_ServicesSoap", Namespace="http://TechnologyOneCorp.com/T1.W1.Public/Services")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ActivityBase))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RequestBase))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DataItemBase))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ContractScheduleItemBaseData))]
    public partial class W1_Services : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback Task_DoValidateOperationCompleted;
        
        private System.Threading.SendOrPostCallback Task_DoGetListOperationCompleted;
        
        private System.Threading.SendOrPostCallback Task_DoGetListV2OperationCompleted;
        
        private System.Threading.SendOrPostCallback Asset_DoGetListOperationCompleted;
        
        private System.Threading.SendOrPostCallback Asset_DoGetListV2OperationCompleted;
        
        private System.Threading.SendOrPostCallback Asset_DoCreateOperationCompleted;
        
        private System.Threading.SendOrPostCallback Asset_DoCreateV2OperationCompleted;
        
        private System.Threading.SendOrPostCallback Asset_DoReadOperationCompleted;
        
        private System.Threading.SendOrPostCallback Asset_DoReadV2OperationCompleted;
        
        private System.Threading.SendOrPostCallback Asset_DoUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback Asset_DoUpdateV2OperationCompleted;
        
        private System.Threading.SendOrPostCallback Asset_DoFullAssetDisposalOperationCompleted;
        
        private System.Threading.SendOrPostCallback AssetAttachments_AddOperationCompleted;
        
        private System.Threading.SendOrPostCallback AssetAttachments_DoReadOperationCompleted;
        
        private System.Threading.SendOrPostCallback AssetAttachments_DoUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback AssetNotes_DoCreateOperationCompleted;
        
        private System.Threading.SendOrPostCallback AssetNotes_DoReadOperationCompleted;
        
        private System.Threading.SendOrPostCallback AssetNotes_DoUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback AssetBook_DoCommissionOperationCompleted;
        
        private System.Threading.SendOrPostCallback AssetRelationships_AddNetworkNodesOperationCompleted;
        
        private System.Threading.SendOrPostCallback AssetRelationships_AddHierarchicalNodesOperationCompleted;
        
        private System.Threading.SendOrPostCallback AssetRelationships_RemoveNetworkNodesOperationCompleted;
        
        private System.Threading.SendOrPostCallback AssetRelationships_RemoveHierarchicalNodesOperationCompleted;
        
        private System.Threading.SendOrPostCallback AssetRelationships_AddNetworkLinksOperationCompleted;
        
        private System.Threading.SendOrPostCallback AssetRelationships_RemoveNetworkLinksOperationCompleted;
        
        private System.Threading.SendOrPostCallback AssetRelationships_SwapNetworkAssetsOperationCompleted;
        
        private System.Threading.SendOrPostCallback AssetRelationships_SwapHierarchicalAssetsOperationCompleted;
        
        private System.Threading.SendOrPostCallback AssetRelationships_FindParentHierAssetOperationCompleted;
        
        private System.Threading.SendOrPostCallback AssetDataCollection_DoReadOperationCompleted;
        
        private System.Threading.SendOrPostCallback AssetDataCollection_DoUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback AssetDataCollection_DoFinaliseOperationCompleted;
        
        private System.Threading.SendOrPostCallback AssetDataCollection_DoUnFinaliseOperationCompleted;
        
        private System.Threading.SendOrPostCallback AttributeItem_ReadOperationCompleted;
        
        private System.Threading.SendOrPostCallback AttributeItem_UpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback AttributeItem_CreateOperationCompleted;
        
        private System.Threading.SendOrPostCallback AttributeItem_DeleteOperationCompleted;
        
        private System.Threading.SendOrPostCallback WorkSystem_DoReadOperationCompleted;
        
        private System.Threading.SendOrPostCallback WorkSystemUtility_DoGetLedgerNameForWorkSystemOperationCompleted;
        
        private System.Threading.SendOrPostCallback WorkSystemUtility_DoValidateWorkSystemInterfaceLedgerCodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback WorkSystemUtility_DoValidateWorkSystemInterfaceLedgerNameOperationCompleted;
        
        private System.Threading.SendOrPostCallback WorkSystemUtility_DoGetWorkSystemsForProcessingGroupOperationCompleted;
        
        private System.Threading.SendOrPostCallback WorkSystemUtility_DoGetWorkSystemForLedgerCodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback WorkSystemUtility_DoGetWorkSystemForLedgerNameOperationCompleted;
        
        private System.Threading.SendOrPostCallback WorkSystemUtility_DoGetSystemProfileForWorkSystemOperationCompleted;
        
        private System.Threading.SendOrPostCallback WorkSystemUtility_DoGetResourceCodeUOMRateOperationCompleted;
        
        private System.Threading.SendOrPostCallback WorkSystemUtility_DoGetInternalTaskNumberOperationCompleted;
        
        private System.Threading.SendOrPostCallback WorkSystemUtility_DoFormatTaskNumberOperationCompleted;
        
        private System.Threading.SendOrPostCallback WorkSystemUtility_DoValidateResourceComponentMaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback WorkSystemUtility_DoGetWorkSystemTaskTermOperationCompleted;
        
        private System.Threading.SendOrPostCallback WorkSystemUtility_DoValidateTaskForDataEntryOperationCompleted;
        
        private System.Threading.SendOrPostCallback WorkRequest_DoCreateOperationCompleted;
        
        private System.Threading.SendOrPostCallback WorkRequest_DoReadOperationCompleted;
        
        private System.Threading.SendOrPostCallback WorkRequest_DoUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback Resource_DoGetListOperationCompleted;
        
        private System.Threading.SendOrPostCallback Resource_DoReadOperationCompleted;
        
        private System.Threading.SendOrPostCallback Resource_DoGetRatesOperationCompleted;
        
        private System.Threading.SendOrPostCallback Resource_DoValidateRateOperationCompleted;
        
        private System.Threading.SendOrPostCallback Resource_DoValidateUOMOperationCompleted;
        
        private System.Threading.SendOrPostCallback ResourceGroup_DoGetListOperationCompleted;
        
        private System.Threading.SendOrPostCallback ResourceGroup_DoReadOperationCompleted;
        
        private System.Threading.SendOrPostCallback ResourceGroup_DoValidateOperationCompleted;
        
        private System.Threading.SendOrPostCallback Project_DoCreateOperationCompleted;
        
        private System.Threading.SendOrPostCallback Project_DoCreateV2OperationCompleted;
        
        private System.Threading.SendOrPostCallback Project_DoReadOperationCompleted;
        
        private System.Threading.SendOrPostCallback Project_DoReadV2OperationCompleted;
        
        private System.Threading.SendOrPostCallback Project_DoUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback Project_DoUpdateV2OperationCompleted;
        
        private System.Threading.SendOrPostCallback Project_DoDeleteOperationCompleted;
        
        private System.Threading.SendOrPostCallback Project_DoValidateOperationCompleted;
        
        private System.Threading.SendOrPostCallback Project_DoGetListOperationCompleted;
        
        private System.Threading.SendOrPostCallback Project_DoGetListV2OperationCompleted;
        
        private System.Threading.SendOrPostCallback Activity_DoReadOperationCompleted;
        
        private System.Threading.SendOrPostCallback Activity_DoGetListOperationCompleted;
        
        private System.Threading.SendOrPostCallback ContractProfile_DoGetListOperationCompleted;
        
        private System.Threading.SendOrPostCallback ContractProfile_DoReadOperationCompleted;
        
        private System.Threading.SendOrPostCallback Contract_DoReadOperationCompleted;
        
        private System.Threading.SendOrPostCallback Contract_DoGetListOperationCompleted;
        
        private System.Threading.SendOrPostCallback Contract_DoCreateOperationCompleted;
        
        private System.Threading.SendOrPostCallback Contract_DoUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback Contract_DoApproveOperationCompleted;
        
        private System.Threading.SendOrPostCallback Contract_DoRejectOperationCompleted;
        
        private System.Threading.SendOrPostCallback Contract_DoCompleteOperationCompleted;
        
        private System.Threading.SendOrPostCallback Contract_DoUncompleteOperationCompleted;
        
        private System.Threading.SendOrPostCallback Contract_DoDefaultOperationCompleted;
        
        private System.Threading.SendOrPostCallback ContractParty_DoCreateOperationCompleted;
        
        private System.Threading.SendOrPostCallback ContractSchedule_DoCreateOperationCompleted;
        
        private System.Threading.SendOrPostCallback ContractSchedule_DoUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback ContractSchedule_DoReadOperationCompleted;
        
        private System.Threading.SendOrPostCallback ContractVariation_DoCreateOperationCompleted;
        
        private System.Threading.SendOrPostCallback ContractVariation_DoApproveOperationCompleted;
        
        private System.Threading.SendOrPostCallback ContractVariation_DoRejectOperationCompleted;
        
        private System.Threading.SendOrPostCallback ContractVariation_DoReadOperationCompleted;
        
        private System.Threading.SendOrPostCallback ContractVariation_DoUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback ContractVariation_DoInitialiseOperationCompleted;
        
        private System.Threading.SendOrPostCallback PartyProfile_DoReadOperationCompleted;
        
        private System.Threading.SendOrPostCallback Party_DoReadOperationCompleted;
        
        private System.Threading.SendOrPostCallback PartyProfile_DoGetListOperationCompleted;
        
        private System.Threading.SendOrPostCallback Party_DoGetListOperationCompleted;
        
        private System.Threading.SendOrPostCallback Party_DoCreateOperationCompleted;
        
        private System.Threading.SendOrPostCallback Party_DoUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback Party_DoApproveOperationCompleted;
        
        private System.Threading.SendOrPostCallback Party_DoRejectOperationCompleted;
        
        private System.Threading.SendOrPostCallback Task_DoCreateOperationCompleted;
        
        private System.Threading.SendOrPostCallback Task_DoCreateV2OperationCompleted;
        
        private System.Threading.SendOrPostCallback Task_DoReadOperationCompleted;
        
        private System.Threading.SendOrPostCallback Task_DoReadV2OperationCompleted;
        
        private System.Threading.SendOrPostCallback Task_DoUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback Task_DoUpdateV2OperationCompleted;
        
        private System.Threading.SendOrPostCallback Task_DoDeleteOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        public W1_Services() {
            this.Url = global::Cysalix.Integration.Properties.Settings.Default.Cysalix_Integration_T1WebService_W1_Services;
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
        
        public event Task_DoValidateCompletedEventHandler Task_DoValidateCompleted;
        
        public event Task_DoGetListCompletedEventHandler Task_DoGetListCompleted;
        
        public event Task_DoGetListV2CompletedEventHandler Task_DoGetListV2Completed;
        
        public event Asset_DoGetListCompletedEventHandler Asset_DoGetListCompleted;

        public event Asset_DoGetListV2CompletedEventHandler Asset_DoGetListV2Completed;
        
        public event Asset_DoCreateCompletedEventHandler Asset_DoCreateCompleted;
        
        public event Asset_DoCreateV2CompletedEventHandler Asset_DoCreateV2Completed;
        
        public event Asset_DoReadCompletedEventHandler Asset_DoReadCompleted;
        
        public event Asset_DoReadV2CompletedEventHandler Asset_DoReadV2Completed;
        
        public event Asset_DoUpdateCompletedEventHandler Asset_DoUpdateCompleted;
        
        public event Asset_DoUpdateV2CompletedEventHandler Asset_DoUpdateV2Completed;
    }


}


#pragma warning restore 1591

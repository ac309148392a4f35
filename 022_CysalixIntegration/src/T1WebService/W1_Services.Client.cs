/*
 * Client proxy for a SOAP web service. Synchronous methods send one request object through the
 * base class Invoke and cast the first returned value to the response type. The asynchronous path
 * starts InvokeAsync with a cached callback, and that callback later turns the raw completion data
 * into a typed event argument for the subscribed handlers. The private delegate fields below hold
 * each completion event's subscriber list: the add and remove accessors in the other part of this
 * partial class replace them, and the completion callbacks read them. A private helper checks
 * whether a service address names localhost on port 1024 or above.
 */
namespace Cysalix.Integration.T1WebService {
    
    
    public partial class W1_Services : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Each field below holds the current invocation list for one completion event, or null
        /// while nobody is subscribed. The event accessors in the other part of the class replace
        /// the whole value with one atomic swap instead of editing it, so a reader always gets a
        /// complete list.
        /// </summary>
        private Asset_DoFullAssetDisposalCompletedEventHandler asset_DoFullAssetDisposalCompletedHandler;
        
        private AssetAttachments_AddCompletedEventHandler assetAttachments_AddCompletedHandler;
        
        private AssetAttachments_DoReadCompletedEventHandler assetAttachments_DoReadCompletedHandler;
        
        private AssetAttachments_DoUpdateCompletedEventHandler assetAttachments_DoUpdateCompletedHandler;
        
        private AssetNotes_DoCreateCompletedEventHandler assetNotes_DoCreateCompletedHandler;
        
        private AssetNotes_DoReadCompletedEventHandler assetNotes_DoReadCompletedHandler;
        
        private AssetNotes_DoUpdateCompletedEventHandler assetNotes_DoUpdateCompletedHandler;
        
        private AssetBook_DoCommissionCompletedEventHandler assetBook_DoCommissionCompletedHandler;
        
        private AssetRelationships_AddNetworkNodesCompletedEventHandler assetRelationships_AddNetworkNodesCompletedHandler;
        
        private AssetRelationships_AddHierarchicalNodesCompletedEventHandler assetRelationships_AddHierarchicalNodesCompletedHandler;
        
        private AssetRelationships_RemoveNetworkNodesCompletedEventHandler assetRelationships_RemoveNetworkNodesCompletedHandler;
        
        private AssetRelationships_RemoveHierarchicalNodesCompletedEventHandler assetRelationships_RemoveHierarchicalNodesCompletedHandler;
        
        private AssetRelationships_AddNetworkLinksCompletedEventHandler assetRelationships_AddNetworkLinksCompletedHandler;
        
        private AssetRelationships_RemoveNetworkLinksCompletedEventHandler assetRelationships_RemoveNetworkLinksCompletedHandler;
        
        private AssetRelationships_SwapNetworkAssetsCompletedEventHandler assetRelationships_SwapNetworkAssetsCompletedHandler;
        
        private AssetRelationships_SwapHierarchicalAssetsCompletedEventHandler assetRelationships_SwapHierarchicalAssetsCompletedHandler;
        
        private AssetRelationships_FindParentHierAssetCompletedEventHandler assetRelationships_FindParentHierAssetCompletedHandler;
        
        private AssetDataCollection_DoReadCompletedEventHandler assetDataCollection_DoReadCompletedHandler;
        
        private AssetDataCollection_DoUpdateCompletedEventHandler assetDataCollection_DoUpdateCompletedHandler;
        
        private AssetDataCollection_DoFinaliseCompletedEventHandler assetDataCollection_DoFinaliseCompletedHandler;
        
        private AssetDataCollection_DoUnFinaliseCompletedEventHandler assetDataCollection_DoUnFinaliseCompletedHandler;
        
        private AttributeItem_ReadCompletedEventHandler attributeItem_ReadCompletedHandler;
        
        private AttributeItem_UpdateCompletedEventHandler attributeItem_UpdateCompletedHandler;
        
        private AttributeItem_CreateCompletedEventHandler attributeItem_CreateCompletedHandler;
        
        private AttributeItem_DeleteCompletedEventHandler attributeItem_DeleteCompletedHandler;
        
        private WorkSystem_DoReadCompletedEventHandler workSystem_DoReadCompletedHandler;
        
        private WorkSystemUtility_DoGetLedgerNameForWorkSystemCompletedEventHandler workSystemUtility_DoGetLedgerNameForWorkSystemCompletedHandler;
        
        private WorkSystemUtility_DoValidateWorkSystemInterfaceLedgerCodeCompletedEventHandler workSystemUtility_DoValidateWorkSystemInterfaceLedgerCodeCompletedHandler;
        
        private WorkSystemUtility_DoValidateWorkSystemInterfaceLedgerNameCompletedEventHandler workSystemUtility_DoValidateWorkSystemInterfaceLedgerNameCompletedHandler;
        
        private WorkSystemUtility_DoGetWorkSystemsForProcessingGroupCompletedEventHandler workSystemUtility_DoGetWorkSystemsForProcessingGroupCompletedHandler;
        
        private WorkSystemUtility_DoGetWorkSystemForLedgerCodeCompletedEventHandler workSystemUtility_DoGetWorkSystemForLedgerCodeCompletedHandler;
        
        private WorkSystemUtility_DoGetWorkSystemForLedgerNameCompletedEventHandler workSystemUtility_DoGetWorkSystemForLedgerNameCompletedHandler;
        
        private WorkSystemUtility_DoGetSystemProfileForWorkSystemCompletedEventHandler workSystemUtility_DoGetSystemProfileForWorkSystemCompletedHandler;
        
        private WorkSystemUtility_DoGetResourceCodeUOMRateCompletedEventHandler workSystemUtility_DoGetResourceCodeUOMRateCompletedHandler;
        
        private WorkSystemUtility_DoGetInternalTaskNumberCompletedEventHandler workSystemUtility_DoGetInternalTaskNumberCompletedHandler;
        
        private WorkSystemUtility_DoFormatTaskNumberCompletedEventHandler workSystemUtility_DoFormatTaskNumberCompletedHandler;
        
        private WorkSystemUtility_DoValidateResourceComponentMaskCompletedEventHandler workSystemUtility_DoValidateResourceComponentMaskCompletedHandler;
        
        private WorkSystemUtility_DoGetWorkSystemTaskTermCompletedEventHandler workSystemUtility_DoGetWorkSystemTaskTermCompletedHandler;
        
        private WorkSystemUtility_DoValidateTaskForDataEntryCompletedEventHandler workSystemUtility_DoValidateTaskForDataEntryCompletedHandler;
        
        private WorkRequest_DoCreateCompletedEventHandler workRequest_DoCreateCompletedHandler;
        
        private WorkRequest_DoReadCompletedEventHandler workRequest_DoReadCompletedHandler;
        
        private WorkRequest_DoUpdateCompletedEventHandler workRequest_DoUpdateCompletedHandler;
        
        /// <summary>
        /// resource_DoValidateRateCompletedHandler and resource_DoValidateUOMCompletedHandler in
        /// this group are changed by the compare-and-swap accessors of their events, and they are
        /// read when those events are raised.
        /// </summary>
        private Resource_DoGetListCompletedEventHandler resource_DoGetListCompletedHandler;
        
        private Resource_DoReadCompletedEventHandler resource_DoReadCompletedHandler;
        
        private Resource_DoGetRatesCompletedEventHandler resource_DoGetRatesCompletedHandler;
        
        private Resource_DoValidateRateCompletedEventHandler resource_DoValidateRateCompletedHandler;
        
        private Resource_DoValidateUOMCompletedEventHandler resource_DoValidateUOMCompletedHandler;
        
        private ResourceGroup_DoGetListCompletedEventHandler resourceGroup_DoGetListCompletedHandler;
        
        private ResourceGroup_DoReadCompletedEventHandler resourceGroup_DoReadCompletedHandler;
        
        private ResourceGroup_DoValidateCompletedEventHandler resourceGroup_DoValidateCompletedHandler;
        
        /// <summary>
        /// Each project field is read and replaced only through a matching pair of accessors, and
        /// no field backs two events.
        /// </summary>
        private Project_DoCreateCompletedEventHandler project_DoCreateCompletedHandler;
        
        private Project_DoCreateV2CompletedEventHandler project_DoCreateV2CompletedHandler;
        
        private Project_DoReadCompletedEventHandler project_DoReadCompletedHandler;
        
        private Project_DoReadV2CompletedEventHandler project_DoReadV2CompletedHandler;
        
        private Project_DoUpdateCompletedEventHandler project_DoUpdateCompletedHandler;
        
        private Project_DoUpdateV2CompletedEventHandler project_DoUpdateV2CompletedHandler;
        
        private Project_DoDeleteCompletedEventHandler project_DoDeleteCompletedHandler;
        
        private Project_DoValidateCompletedEventHandler project_DoValidateCompletedHandler;
        
        private Project_DoGetListCompletedEventHandler project_DoGetListCompletedHandler;
        
        private Project_DoGetListV2CompletedEventHandler project_DoGetListV2CompletedHandler;
        
        private Activity_DoReadCompletedEventHandler activity_DoReadCompletedHandler;
        
        private Activity_DoGetListCompletedEventHandler activity_DoGetListCompletedHandler;
        
        private ContractProfile_DoGetListCompletedEventHandler contractProfile_DoGetListCompletedHandler;
        
        private ContractProfile_DoReadCompletedEventHandler contractProfile_DoReadCompletedHandler;
        
        private Contract_DoReadCompletedEventHandler contract_DoReadCompletedHandler;
        
        private Contract_DoGetListCompletedEventHandler contract_DoGetListCompletedHandler;
        
        private Contract_DoCreateCompletedEventHandler contract_DoCreateCompletedHandler;
        
        private Contract_DoUpdateCompletedEventHandler contract_DoUpdateCompletedHandler;
        
        private Contract_DoApproveCompletedEventHandler contract_DoApproveCompletedHandler;
        
        private Contract_DoRejectCompletedEventHandler contract_DoRejectCompletedHandler;
        
        private Contract_DoCompleteCompletedEventHandler contract_DoCompleteCompletedHandler;
        
        private Contract_DoUncompleteCompletedEventHandler contract_DoUncompleteCompletedHandler;
        
        private Contract_DoDefaultCompletedEventHandler contract_DoDefaultCompletedHandler;
        
        private ContractParty_DoCreateCompletedEventHandler contractParty_DoCreateCompletedHandler;
        
        private ContractSchedule_DoCreateCompletedEventHandler contractSchedule_DoCreateCompletedHandler;
        
        private ContractSchedule_DoUpdateCompletedEventHandler contractSchedule_DoUpdateCompletedHandler;
        
        private ContractSchedule_DoReadCompletedEventHandler contractSchedule_DoReadCompletedHandler;
        
        private ContractVariation_DoCreateCompletedEventHandler contractVariation_DoCreateCompletedHandler;
        
        private ContractVariation_DoApproveCompletedEventHandler contractVariation_DoApproveCompletedHandler;
        
        private ContractVariation_DoRejectCompletedEventHandler contractVariation_DoRejectCompletedHandler;
        
        private ContractVariation_DoReadCompletedEventHandler contractVariation_DoReadCompletedHandler;
        
        private ContractVariation_DoUpdateCompletedEventHandler contractVariation_DoUpdateCompletedHandler;
        
        private ContractVariation_DoInitialiseCompletedEventHandler contractVariation_DoInitialiseCompletedHandler;
        
        /// <summary>
        /// This is the field that OnPartyProfile_DoReadOperationCompleted reads before it raises
        /// the typed completion event.
        /// </summary>
        private PartyProfile_DoReadCompletedEventHandler partyProfile_DoReadCompletedHandler;
        
        private Party_DoReadCompletedEventHandler party_DoReadCompletedHandler;
        
        private PartyProfile_DoGetListCompletedEventHandler partyProfile_DoGetListCompletedHandler;
        
        private Party_DoGetListCompletedEventHandler party_DoGetListCompletedHandler;
        
        private Party_DoCreateCompletedEventHandler party_DoCreateCompletedHandler;
        
        private Party_DoUpdateCompletedEventHandler party_DoUpdateCompletedHandler;
        
        private Party_DoApproveCompletedEventHandler party_DoApproveCompletedHandler;
        
        private Party_DoRejectCompletedEventHandler party_DoRejectCompletedHandler;
        
        private Task_DoCreateCompletedEventHandler task_DoCreateCompletedHandler;
        
        private Task_DoCreateV2CompletedEventHandler task_DoCreateV2CompletedHandler;
        
        private Task_DoReadCompletedEventHandler task_DoReadCompletedHandler;
        
        private Task_DoReadV2CompletedEventHandler task_DoReadV2CompletedHandler;
        
        private Task_DoUpdateCompletedEventHandler task_DoUpdateCompletedHandler;
        
        private Task_DoUpdateV2CompletedEventHandler task_DoUpdateV2CompletedHandler;
        
        private Task_DoDeleteCompletedEventHandler task_DoDeleteCompletedHandler;
        
        /// <summary>
        /// Runs when an asynchronous Task_DoValidate call finishes. It tests the public event
        /// rather than a private field. When someone is subscribed, it repackages the base class's
        /// completion data into the typed argument: the results array, any error, the cancel flag
        /// and the caller's state. With no subscriber the outcome is dropped, and any error goes
        /// unreported.
        /// </summary>
        private void OnTask_DoValidateOperationCompleted(object arg) {
            if ((this.Task_DoValidateCompleted != null)) {
                // The cast holds because InvokeAsync hands its completion callback an
                // InvokeCompletedEventArgs.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.Task_DoValidateCompleted(this, new Task_DoValidateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://TechnologyOneCorp.com/T1.W1.Public/Services/Asset_DoGetListV2", RequestNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", ResponseNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Asset_DoGetListResponseV2 Asset_DoGetListV2(Asset_DoGetListRequest Request) {
            // Invoke serialises the single request as the wrapped, literal SOAP body described by
            // the attribute, sends it to the client's Url and blocks until the reply arrives. A
            // SOAP fault comes back as an exception, not as a result.
            object[] results = this.Invoke("Asset_DoGetListV2", new object[] {
                        Request});
            // The reply carries one return value, so element 0 is the whole response. The request
            // type has no V2 suffix while the response type does.
            return ((Asset_DoGetListResponseV2)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://TechnologyOneCorp.com/T1.W1.Public/Services/Asset_DoCreateV2", RequestNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", ResponseNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Asset_DoCreateResponse Asset_DoCreateV2(Asset_DoCreateRequestV2 Request) {
            // The string passed to Invoke names this proxy method. Renaming the method without
            // updating the string breaks the call.
            object[] results = this.Invoke("Asset_DoCreateV2", new object[] {
                        Request});
            // Here the request type carries the V2 suffix and the response type does not.
            return ((Asset_DoCreateResponse)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://TechnologyOneCorp.com/T1.W1.Public/Services/Asset_DoUpdateV2", RequestNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", ResponseNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Asset_DoUpdateResponse Asset_DoUpdateV2(Asset_DoUpdateRequestV2 Request) {
            // Update follows the same round trip: one request object goes in, and the first
            // element of the result array comes out as the response.
            object[] results = this.Invoke("Asset_DoUpdateV2", new object[] {
                        Request});
            return ((Asset_DoUpdateResponse)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://TechnologyOneCorp.com/T1.W1.Public/Services/Asset_DoFullAssetDisposal", RequestNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", ResponseNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Asset_DoFullAssetDisposalResponse Asset_DoFullAssetDisposal(Asset_DoFullAssetDisposalRequest Request) {
            // Nothing here catches exceptions, so any transport error or SOAP fault raised by
            // Invoke reaches the caller unchanged.
            object[] results = this.Invoke("Asset_DoFullAssetDisposal", new object[] {
                        Request});
            return ((Asset_DoFullAssetDisposalResponse)(results[0]));
        }
        
        /// <remarks/>
        public void PartyProfile_DoReadAsync(PartyProfile_DoReadRequest request, object userState) {
            // The callback delegate is created on the first asynchronous call and then reused, so
            // later calls do not allocate a new SendOrPostCallback.
            if ((this.PartyProfile_DoReadOperationCompleted == null)) {
                this.PartyProfile_DoReadOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPartyProfile_DoReadOperationCompleted);
            }
            // InvokeAsync returns at once. When the reply or an error arrives, the callback runs
            // through the synchronization context captured at this call, and userState comes back
            // unchanged so the caller can tell overlapping requests apart.
            this.InvokeAsync("PartyProfile_DoRead", new object[] {
                        request}, this.PartyProfile_DoReadOperationCompleted, userState);
        }
        
        private void OnPartyProfile_DoReadOperationCompleted(object arg) {
            // Unlike the task callback, this one reads the private backing field directly. That is
            // the same field the event accessors maintain.
            if ((this.partyProfile_DoReadCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Errors and cancellation travel inside the argument instead of being thrown, so a
                // handler must check them before it reads the result.
                this.partyProfile_DoReadCompletedHandler(this, new PartyProfile_DoReadCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            // Null and empty strings are answered false before the Uri constructor sees them,
            // because it would throw on them.
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            // A non-empty string that is not an absolute URI makes this constructor throw
            // UriFormatException instead of returning false.
            System.Uri wsUri = new System.Uri(url);
            // Both tests must hold. The host is compared as text, so an IP address, or another
            // name for the same machine, does not count as local.
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
}

namespace Cysalix.Integration.T1WebService {
    
    
    public partial class W1_Services : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private Asset_DoFullAssetDisposalCompletedEventHandler v;
        
        private AssetAttachments_AddCompletedEventHandler w;
        
        private AssetAttachments_DoReadCompletedEventHandler z;
        
        private AssetAttachments_DoUpdateCompletedEventHandler aa;
        
        private AssetNotes_DoCreateCompletedEventHandler ab;
        
        private AssetNotes_DoReadCompletedEventHandler ac;
        
        private AssetNotes_DoUpdateCompletedEventHandler ad;
        
        private AssetBook_DoCommissionCompletedEventHandler ae;
        
        private AssetRelationships_AddNetworkNodesCompletedEventHandler af;
        
        private AssetRelationships_AddHierarchicalNodesCompletedEventHandler ag;
        
        private AssetRelationships_RemoveNetworkNodesCompletedEventHandler ah;
        
        private AssetRelationships_RemoveHierarchicalNodesCompletedEventHandler ai;
        
        private AssetRelationships_AddNetworkLinksCompletedEventHandler aj;
        
        private AssetRelationships_RemoveNetworkLinksCompletedEventHandler ak;
        
        private AssetRelationships_SwapNetworkAssetsCompletedEventHandler al;
        
        private AssetRelationships_SwapHierarchicalAssetsCompletedEventHandler am;
        
        private AssetRelationships_FindParentHierAssetCompletedEventHandler an;
        
        private AssetDataCollection_DoReadCompletedEventHandler ao;
        
        private AssetDataCollection_DoUpdateCompletedEventHandler ap;
        
        private AssetDataCollection_DoFinaliseCompletedEventHandler aq;
        
        private AssetDataCollection_DoUnFinaliseCompletedEventHandler ar;
        
        private AttributeItem_ReadCompletedEventHandler at;
        
        private AttributeItem_UpdateCompletedEventHandler au;
        
        private AttributeItem_CreateCompletedEventHandler av;
        
        private AttributeItem_DeleteCompletedEventHandler aw;
        
        private WorkSystem_DoReadCompletedEventHandler ax;
        
        private WorkSystemUtility_DoGetLedgerNameForWorkSystemCompletedEventHandler ay;
        
        private WorkSystemUtility_DoValidateWorkSystemInterfaceLedgerCodeCompletedEventHandler az;
        
        private WorkSystemUtility_DoValidateWorkSystemInterfaceLedgerNameCompletedEventHandler ba;
        
        private WorkSystemUtility_DoGetWorkSystemsForProcessingGroupCompletedEventHandler bb;
        
        private WorkSystemUtility_DoGetWorkSystemForLedgerCodeCompletedEventHandler bc;
        
        private WorkSystemUtility_DoGetWorkSystemForLedgerNameCompletedEventHandler bd;
        
        private WorkSystemUtility_DoGetSystemProfileForWorkSystemCompletedEventHandler be;
        
        private WorkSystemUtility_DoGetResourceCodeUOMRateCompletedEventHandler bf;
        
        private WorkSystemUtility_DoGetInternalTaskNumberCompletedEventHandler bg;
        
        private WorkSystemUtility_DoFormatTaskNumberCompletedEventHandler bh;
        
        private WorkSystemUtility_DoValidateResourceComponentMaskCompletedEventHandler bi;
        
        private WorkSystemUtility_DoGetWorkSystemTaskTermCompletedEventHandler bj;
        
        private WorkSystemUtility_DoValidateTaskForDataEntryCompletedEventHandler bk;
        
        private WorkRequest_DoCreateCompletedEventHandler bl;
        
        private WorkRequest_DoReadCompletedEventHandler bm;
        
        private WorkRequest_DoUpdateCompletedEventHandler bn;
        
        private Resource_DoGetListCompletedEventHandler bo;
        
        private Resource_DoReadCompletedEventHandler bp;
        
        private Resource_DoGetRatesCompletedEventHandler bq;
        
        private Resource_DoValidateRateCompletedEventHandler br;
        
        private Resource_DoValidateUOMCompletedEventHandler bs;
        
        private ResourceGroup_DoGetListCompletedEventHandler bt;
        
        private ResourceGroup_DoReadCompletedEventHandler bu;
        
        private ResourceGroup_DoValidateCompletedEventHandler bv;
        
        private Project_DoCreateCompletedEventHandler bw;
        
        private Project_DoCreateV2CompletedEventHandler bx;
        
        private Project_DoReadCompletedEventHandler bz;
        
        private Project_DoReadV2CompletedEventHandler ca;
        
        private Project_DoUpdateCompletedEventHandler cb;
        
        private Project_DoUpdateV2CompletedEventHandler cc;
        
        private Project_DoDeleteCompletedEventHandler cd;
        
        private Project_DoValidateCompletedEventHandler ce;
        
        private Project_DoGetListCompletedEventHandler cf;
        
        private Project_DoGetListV2CompletedEventHandler cg;
        
        private Activity_DoReadCompletedEventHandler ch;
        
        private Activity_DoGetListCompletedEventHandler ci;
        
        private ContractProfile_DoGetListCompletedEventHandler cj;
        
        private ContractProfile_DoReadCompletedEventHandler ck;
        
        private Contract_DoReadCompletedEventHandler cl;
        
        private Contract_DoGetListCompletedEventHandler cm;
        
        private Contract_DoCreateCompletedEventHandler cn;
        
        private Contract_DoUpdateCompletedEventHandler co;
        
        private Contract_DoApproveCompletedEventHandler cp;
        
        private Contract_DoRejectCompletedEventHandler cq;
        
        private Contract_DoCompleteCompletedEventHandler cr;
        
        private Contract_DoUncompleteCompletedEventHandler cs;
        
        private Contract_DoDefaultCompletedEventHandler ct;
        
        private ContractParty_DoCreateCompletedEventHandler cu;
        
        private ContractSchedule_DoCreateCompletedEventHandler cv;
        
        private ContractSchedule_DoUpdateCompletedEventHandler cw;
        
        private ContractSchedule_DoReadCompletedEventHandler cx;
        
        private ContractVariation_DoCreateCompletedEventHandler cy;
        
        private ContractVariation_DoApproveCompletedEventHandler cz;
        
        private ContractVariation_DoRejectCompletedEventHandler da;
        
        private ContractVariation_DoReadCompletedEventHandler db;
        
        private ContractVariation_DoUpdateCompletedEventHandler dc;
        
        private ContractVariation_DoInitialiseCompletedEventHandler dd;
        
        private PartyProfile_DoReadCompletedEventHandler de;
        
        private Party_DoReadCompletedEventHandler df;
        
        private PartyProfile_DoGetListCompletedEventHandler dg;
        
        private Party_DoGetListCompletedEventHandler dh;
        
        private Party_DoCreateCompletedEventHandler di;
        
        private Party_DoUpdateCompletedEventHandler dj;
        
        private Party_DoApproveCompletedEventHandler dk;
        
        private Party_DoRejectCompletedEventHandler dl;
        
        private Task_DoCreateCompletedEventHandler dm;
        
        private Task_DoCreateV2CompletedEventHandler dn;
        
        private Task_DoReadCompletedEventHandler dp;
        
        private Task_DoReadV2CompletedEventHandler dq;
        
        private Task_DoUpdateCompletedEventHandler dr;
        
        private Task_DoUpdateV2CompletedEventHandler ds;
        
        private Task_DoDeleteCompletedEventHandler dt;
        
        private void OnTask_DoValidateOperationCompleted(object arg) {
            if ((this.Task_DoValidateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.Task_DoValidateCompleted(this, new Task_DoValidateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://TechnologyOneCorp.com/T1.W1.Public/Services/Asset_DoGetListV2", RequestNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", ResponseNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Asset_DoGetListResponseV2 Asset_DoGetListV2(Asset_DoGetListRequest Request) {
            object[] results = this.Invoke("Asset_DoGetListV2", new object[] {
                        Request});
            return ((Asset_DoGetListResponseV2)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://TechnologyOneCorp.com/T1.W1.Public/Services/Asset_DoCreateV2", RequestNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", ResponseNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Asset_DoCreateResponse Asset_DoCreateV2(Asset_DoCreateRequestV2 Request) {
            object[] results = this.Invoke("Asset_DoCreateV2", new object[] {
                        Request});
            return ((Asset_DoCreateResponse)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://TechnologyOneCorp.com/T1.W1.Public/Services/Asset_DoUpdateV2", RequestNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", ResponseNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Asset_DoUpdateResponse Asset_DoUpdateV2(Asset_DoUpdateRequestV2 Request) {
            object[] results = this.Invoke("Asset_DoUpdateV2", new object[] {
                        Request});
            return ((Asset_DoUpdateResponse)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://TechnologyOneCorp.com/T1.W1.Public/Services/Asset_DoFullAssetDisposal", RequestNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", ResponseNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Asset_DoFullAssetDisposalResponse Asset_DoFullAssetDisposal(Asset_DoFullAssetDisposalRequest Request) {
            object[] results = this.Invoke("Asset_DoFullAssetDisposal", new object[] {
                        Request});
            return ((Asset_DoFullAssetDisposalResponse)(results[0]));
        }
        
        /// <remarks/>
        public void PartyProfile_DoReadAsync(PartyProfile_DoReadRequest request, object userState) {
            if ((this.PartyProfile_DoReadOperationCompleted == null)) {
                this.PartyProfile_DoReadOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPartyProfile_DoReadOperationCompleted);
            }
            this.InvokeAsync("PartyProfile_DoRead", new object[] {
                        request}, this.PartyProfile_DoReadOperationCompleted, userState);
        }
        
        private void OnPartyProfile_DoReadOperationCompleted(object arg) {
            if ((this.de != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.de(this, new PartyProfile_DoReadCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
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
}

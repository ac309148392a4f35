namespace Cysalix.Integration.T1WebService {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TechnologyOneCorp.com/T1.W1.Public/Services")]
    public class TaskSummaryV2 : TaskSummary {
        private string taskVarnApprovalStatusField;
        
        private string taskApprovalUserField;
        
        private string taskApprovalDateField;
        
        private string workCompletionStatusField;
        
        private string workCompletionUserField;
        
        private string finalCompletionStatusField;
        
        private string finalCompletionUserField;
        
        private string finalCompletionDateField;
        
        private string taskStageField;
        
        private string estimatedStartTimeField;
        
        private string estimatedFinishTimeField;
        
        private string taskStartTimeField;
        
        private string taskFinishTimeField;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TaskVarnApprovalStatus {
            get {
                return this.taskVarnApprovalStatusField;
            }
            set {
                this.taskVarnApprovalStatusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TaskApprovalUser {
            get {
                return this.taskApprovalUserField;
            }
            set {
                this.taskApprovalUserField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TaskApprovalDate {
            get {
                return this.taskApprovalDateField;
            }
            set {
                this.taskApprovalDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string WorkCompletionStatus {
            get {
                return this.workCompletionStatusField;
            }
            set {
                this.workCompletionStatusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string WorkCompletionUser {
            get {
                return this.workCompletionUserField;
            }
            set {
                this.workCompletionUserField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FinalCompletionStatus {
            get {
                return this.finalCompletionStatusField;
            }
            set {
                this.finalCompletionStatusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FinalCompletionUser {
            get {
                return this.finalCompletionUserField;
            }
            set {
                this.finalCompletionUserField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FinalCompletionDate {
            get {
                return this.finalCompletionDateField;
            }
            set {
                this.finalCompletionDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TaskStage {
            get {
                return this.taskStageField;
            }
            set {
                this.taskStageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string EstimatedStartTime {
            get {
                return this.estimatedStartTimeField;
            }
            set {
                this.estimatedStartTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string EstimatedFinishTime {
            get {
                return this.estimatedFinishTimeField;
            }
            set {
                this.estimatedFinishTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TaskStartTime {
            get {
                return this.taskStartTimeField;
            }
            set {
                this.taskStartTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TaskFinishTime {
            get {
                return this.taskFinishTimeField;
            }
            set {
                this.taskFinishTimeField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="WebService")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]    
    public class WebErrorItem {
        
        private string errorTypeField;
        
        private string errorCodeField;
        
        private string descriptionField;
        
        private string shortDescriptionField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ErrorType {
            get {
                return this.errorTypeField;
            }
            set {
                this.errorTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ErrorCode {
            get {
                return this.errorCodeField;
            }
            set {
                this.errorCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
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
        public string ShortDescription {
            get {
                return this.shortDescriptionField;
            }
            set {
                this.shortDescriptionField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="WebService")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class WebErrors {
        
        private WebErrorItem[] itemsField;
        
        private bool isErrorField;
        
        private bool isWarningField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("ErrorItem")]
        public WebErrorItem[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool IsError {
            get {
                return this.isErrorField;
            }
            set {
                this.isErrorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool IsWarning {
            get {
                return this.isWarningField;
            }
            set {
                this.isWarningField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AssetRelationships_FindParentHierNodeResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AssetRelationships_SwapHierAssetsResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AssetRelationships_SwapNetworkAssetsResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WorkSystemUtility_DoGetWorkSystemForLedgerNameResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WorkSystemUtility_DoGetWorkSystemForLedgerCodeResponse))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TechnologyOneCorp.com/T1.W1.Public/Services")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Task_DoReadResponseV2))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Task_DoReadResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Task_DoCreateResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Party_DoRejectResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Party_DoApproveResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Party_DoUpdateResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Party_DoCreateResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Party_DoGetListResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PartyProfile_DoGetListResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Party_DoReadResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PartyProfile_DoReadResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ContractVariation_DoInitialiseResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ContractVariation_DoUpdateResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ContractVariation_DoReadResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ContractVariation_DoRejectResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ContractVariation_DoApproveResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ContractVariation_DoCreateResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ContractSchedule_DoReadResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ContractSchedule_DoUpdateResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ContractSchedule_DoCreateResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ContractParty_DoCreateResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Contract_DoDefaultResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Contract_DoUncompleteResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Contract_DoCompleteResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Contract_DoRejectResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Contract_DoApproveResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Contract_DoUpdateResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Contract_DoCreateResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Contract_DoGetListResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Contract_DoReadResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ContractProfile_DoReadResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ContractProfile_DoGetListResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Activity_DoGetListResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Activity_DoReadResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Project_DoGetListResponseV2))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Project_DoGetListResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Project_DoReadResponseV2))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Project_DoReadResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Project_DoCreateResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ResourceGroup_DoValidateResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ResourceGroup_DoReadResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ResourceGroup_DoGetListResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Resource_DoValidateUOMResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Resource_DoValidateRateResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Resource_DoGetRatesResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Resource_DoReadResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Resource_DoGetListResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WorkRequest_DoReadResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WorkRequest_DoCreateResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WorkSystemUtility_DoValidateTaskForDataEntryResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WorkSystemUtility_DoGetWorkSystemTaskTermResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WorkSystemUtility_DoValidateResourceComponentMaskResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WorkSystemUtility_DoFormatTaskNumberResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WorkSystemUtility_DoGetInternalTaskNumberResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WorkSystemUtility_DoGetResourceCodeUOMRateResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WorkSystemUtility_DoGetSystemProfileForWorkSystemResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WorkSystemUtility_DoGetWorkSystemsForProcessingGroupResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WorkSystemUtility_DoValidateWorkSystemInterfaceLedgerNameResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WorkSystemUtility_DoValidateWorkSystemInterfaceLedgerCodeResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WorkSystemUtility_DoGetLedgerNameForWorkSystemResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WorkSystem_DoReadResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AttributeItem_DeleteResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AttributeItem_CreateResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AttributeItem_UpdateResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AttributeItem_ReadResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AssetDataCollection_DoUnFinaliseResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AssetDataCollection_DoFinaliseResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AssetDataCollection_DoUpdateResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AssetDataCollection_DoReadResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AssetRelationships_RemoveNetworkLinksResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AssetRelationships_AddNetworkLinksResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AssetRelationships_RemoveHierNodesResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AssetRelationships_RemoveNetworkNodesResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AssetRelationships_AddHierNodesResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AssetRelationships_AddNetworkNodesResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AssetBook_DoCommissionResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AssetNotes_DoUpdateResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AssetNotes_DoReadResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AssetNotes_DoCreateResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AssetAttachments_DoUpdateResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AssetAttachments_DoReadResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AssetAttachments_AddResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Asset_DoFullAssetDisposalResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Asset_DoUpdateResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Asset_DoReadResponseV2))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Asset_DoReadResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Asset_DoCreateResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Asset_DoGetListResponseV2))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Asset_DoGetListResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Task_DoGetListResponseV2))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Task_DoGetListResponse))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ResponseBase {
        
        private WebErrors errorsField;
        
        /// <remarks/>
        public WebErrors Errors {
            get {
                return this.errorsField;
            }
            set {
                this.errorsField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TechnologyOneCorp.com/T1.W1.Public/Services")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Task_DoReadResponseV2 : ResponseBase {
        
        private TaskV2 taskField;
        
        private Task_TaskAsset[] taskAssetsField;
        
        private Task_TaskFixedPricedSchedule[] taskFixedPriceSchedulesField;
        
        private Task_TaskLine[] taskLinesField;
        
        /// <remarks/>
        public TaskV2 Task {
            get {
                return this.taskField;
            }
            set {
                this.taskField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("TaskAsset")]
        public Task_TaskAsset[] TaskAssets {
            get {
                return this.taskAssetsField;
            }
            set {
                this.taskAssetsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("TaskFixedPriceSchedule")]
        public Task_TaskFixedPricedSchedule[] TaskFixedPriceSchedules {
            get {
                return this.taskFixedPriceSchedulesField;
            }
            set {
                this.taskFixedPriceSchedulesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("TaskLine")]
        public Task_TaskLine[] TaskLines {
            get {
                return this.taskLinesField;
            }
            set {
                this.taskLinesField = value;
            }
        }
    }
}

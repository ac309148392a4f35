namespace Cysalix.Integration.T1WebService
{
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TaskBase))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Task))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TaskV2))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://TechnologyOneCorp.com/T1.W1.Public/Services")]
    public partial class TaskBaseV2
    {

        private string[] captialComponentsField;

        private string[] operatingComponentsField;

        private string[] generalComponentsField;

        private AttachmentDetailsItem[] attachmentsField;

        private UserFieldData[] userFieldsField;

        private SelectionCodeData[] selectionCodesField;

        private WorkTypeUserFieldData[] workTypeUserFieldsField;

        private WorkTypeSelectionCodeData[] workTypeSelectionCodesField;

        private string workSystemNameField;

        private string templateIndField;

        private string templateTaskNumberField;

        private string taskNumberField;

        private string taskNumberUserEnteredField;

        private string descriptionField;

        private string narrationField;

        private string approveTaskField;

        private string updateStageField;

        private string budgetTaskIndField;

        private string taskTypeField;

        private string estimatedStartDateField;

        private string estimatedFinishDateField;

        private string taskStartDateField;

        private string taskFinishDateField;

        private string estimatedStartTimeField;

        private string estimatedFinishTimeField;

        private string taskStartTimeField;

        private string taskFinishTimeField;

        private string percentCompleteField;

        private string availableForBudgetingIndField;

        private string proclaim1UniqueIdField;

        private string proclaim1EventCtrField;

        private string pRSourceEventIDField;

        private string thirdPartyEntityKey1Field;

        private string thirdPartyEntityKey2Field;

        private string thirdPartyEntityKey3Field;

        private string thirdPartyEntityKey4Field;

        private string thirdPartyEntityKey5Field;

        private string externalReferenceField;

        private string responsiblePersonField;

        private string projectCodeField;

        private string activityCodeField;

        private string priorityCodeField;

        private string taskSourceField;

        private string taskLevelField;

        private string headerTaskNbrField;

        private string workTypeCodeField;

        private string gISLayerField;

        private string transmissionPrintIndField;

        private string transmissionFaxIndField;

        private string transmissionEmailIndField;

        private string transmissionEmailAttachmentTypeField;

        private string transmissionEmailSeparatorCharacterField;

        private string transmissionEmailQuoteCharacterField;

        private string transmissionExportIndField;

        private string transmissionSuppressPrintTransmitIndField;

        private string commentField;

        private string billingGenerateSeparateBillIndField;

        private string billingLdgCodeField;

        private string billingAccnbriField;

        private string billingRechResGroupField;

        private string billingRechResCodeField;

        private string billingDocDefnNameField;

        private string billingVatRateCodeField;

        private string billingAccRevItemTypeIndField;

        private string billingAccRevLdgCodeField;

        private string billingAccRevAccnbriField;

        private string billingItemCodeField;

        private string billingTypeField;

        private string billingMethodField;

        private string billingLimitIndField;

        private string billingLimitAmtField;

        private string billingLimitRevEstIndField;

        private string billingCommentField;

        private string billingTermsDaysField;

        private string billAddressCodeField;

        private string billPrintIndField;

        private string billFaxIndField;

        private string billEmailIndField;

        private string billEmailAttachField;

        private string billEmailSepField;

        private string billEmailQuoteField;

        private string billExportIndField;

        private string billSuppressIndField;

        private string milestoneBasisField;

        private string billableIndField;

        private string stopTimeAndMaterialsBillingIndField;

        private string stopTimeAndMaterialsBillingEffectiveDateField;

        private string stopTimeAndMaterialsBillingCommentField;

        private string revenueRecognitionIndField;

        private string revenueLdgCodeField;

        private string revenueAccnbriField;

        private string revenueDocDefnNameField;

        private string revenueVATTypeField;

        private string revenueVATRateTypeField;

        private string revenueVATRateCodeField;

        private string revenueItemTypeField;

        private string revenueItemCodeField;

        private string revenueLimitIndField;

        private string revenueLimitAmtField;

        private string revenueLimitRevEstIndField;

        private bool performCommitField;

        private bool performReadDescriptionsField;

        private bool performReadAttachmentsField;

        private bool performSetDefaultsField;

        private bool ignoreSecurityField;

        private string windowNameField;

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

        public TaskBaseV2()
        {
            this.taskSourceField = "3P";
            this.performCommitField = true;
            this.performReadDescriptionsField = false;
            this.performReadAttachmentsField = false;
            this.performSetDefaultsField = true;
            this.ignoreSecurityField = false;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Capital")]
        public string[] CaptialComponents
        {
            get
            {
                return this.captialComponentsField;
            }
            set
            {
                this.captialComponentsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Operating")]
        public string[] OperatingComponents
        {
            get
            {
                return this.operatingComponentsField;
            }
            set
            {
                this.operatingComponentsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("General")]
        public string[] GeneralComponents
        {
            get
            {
                return this.generalComponentsField;
            }
            set
            {
                this.generalComponentsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Attachment")]
        public AttachmentDetailsItem[] Attachments
        {
            get
            {
                return this.attachmentsField;
            }
            set
            {
                this.attachmentsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("UserField")]
        public UserFieldData[] UserFields
        {
            get
            {
                return this.userFieldsField;
            }
            set
            {
                this.userFieldsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("SelectionCode")]
        public SelectionCodeData[] SelectionCodes
        {
            get
            {
                return this.selectionCodesField;
            }
            set
            {
                this.selectionCodesField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("WorkTypeUserField")]
        public WorkTypeUserFieldData[] WorkTypeUserFields
        {
            get
            {
                return this.workTypeUserFieldsField;
            }
            set
            {
                this.workTypeUserFieldsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("WorkTypeSelectionCode")]
        public WorkTypeSelectionCodeData[] WorkTypeSelectionCodes
        {
            get
            {
                return this.workTypeSelectionCodesField;
            }
            set
            {
                this.workTypeSelectionCodesField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string WorkSystemName
        {
            get
            {
                return this.workSystemNameField;
            }
            set
            {
                this.workSystemNameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TemplateInd
        {
            get
            {
                return this.templateIndField;
            }
            set
            {
                this.templateIndField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TemplateTaskNumber
        {
            get
            {
                return this.templateTaskNumberField;
            }
            set
            {
                this.templateTaskNumberField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TaskNumber
        {
            get
            {
                return this.taskNumberField;
            }
            set
            {
                this.taskNumberField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TaskNumberUserEntered
        {
            get
            {
                return this.taskNumberUserEnteredField;
            }
            set
            {
                this.taskNumberUserEnteredField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Description
        {
            get
            {
                return this.descriptionField;
            }
            set
            {
                this.descriptionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Narration
        {
            get
            {
                return this.narrationField;
            }
            set
            {
                this.narrationField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ApproveTask
        {
            get
            {
                return this.approveTaskField;
            }
            set
            {
                this.approveTaskField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string UpdateStage
        {
            get
            {
                return this.updateStageField;
            }
            set
            {
                this.updateStageField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BudgetTaskInd
        {
            get
            {
                return this.budgetTaskIndField;
            }
            set
            {
                this.budgetTaskIndField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TaskType
        {
            get
            {
                return this.taskTypeField;
            }
            set
            {
                this.taskTypeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string EstimatedStartDate
        {
            get
            {
                return this.estimatedStartDateField;
            }
            set
            {
                this.estimatedStartDateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string EstimatedFinishDate
        {
            get
            {
                return this.estimatedFinishDateField;
            }
            set
            {
                this.estimatedFinishDateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TaskStartDate
        {
            get
            {
                return this.taskStartDateField;
            }
            set
            {
                this.taskStartDateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TaskFinishDate
        {
            get
            {
                return this.taskFinishDateField;
            }
            set
            {
                this.taskFinishDateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string EstimatedStartTime
        {
            get
            {
                return this.estimatedStartTimeField;
            }
            set
            {
                this.estimatedStartTimeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string EstimatedFinishTime
        {
            get
            {
                return this.estimatedFinishTimeField;
            }
            set
            {
                this.estimatedFinishTimeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TaskStartTime
        {
            get
            {
                return this.taskStartTimeField;
            }
            set
            {
                this.taskStartTimeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TaskFinishTime
        {
            get
            {
                return this.taskFinishTimeField;
            }
            set
            {
                this.taskFinishTimeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PercentComplete
        {
            get
            {
                return this.percentCompleteField;
            }
            set
            {
                this.percentCompleteField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AvailableForBudgetingInd
        {
            get
            {
                return this.availableForBudgetingIndField;
            }
            set
            {
                this.availableForBudgetingIndField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Proclaim1UniqueId
        {
            get
            {
                return this.proclaim1UniqueIdField;
            }
            set
            {
                this.proclaim1UniqueIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Proclaim1EventCtr
        {
            get
            {
                return this.proclaim1EventCtrField;
            }
            set
            {
                this.proclaim1EventCtrField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PRSourceEventID
        {
            get
            {
                return this.pRSourceEventIDField;
            }
            set
            {
                this.pRSourceEventIDField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ThirdPartyEntityKey1
        {
            get
            {
                return this.thirdPartyEntityKey1Field;
            }
            set
            {
                this.thirdPartyEntityKey1Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ThirdPartyEntityKey2
        {
            get
            {
                return this.thirdPartyEntityKey2Field;
            }
            set
            {
                this.thirdPartyEntityKey2Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ThirdPartyEntityKey3
        {
            get
            {
                return this.thirdPartyEntityKey3Field;
            }
            set
            {
                this.thirdPartyEntityKey3Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ThirdPartyEntityKey4
        {
            get
            {
                return this.thirdPartyEntityKey4Field;
            }
            set
            {
                this.thirdPartyEntityKey4Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ThirdPartyEntityKey5
        {
            get
            {
                return this.thirdPartyEntityKey5Field;
            }
            set
            {
                this.thirdPartyEntityKey5Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ExternalReference
        {
            get
            {
                return this.externalReferenceField;
            }
            set
            {
                this.externalReferenceField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ResponsiblePerson
        {
            get
            {
                return this.responsiblePersonField;
            }
            set
            {
                this.responsiblePersonField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ProjectCode
        {
            get
            {
                return this.projectCodeField;
            }
            set
            {
                this.projectCodeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ActivityCode
        {
            get
            {
                return this.activityCodeField;
            }
            set
            {
                this.activityCodeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PriorityCode
        {
            get
            {
                return this.priorityCodeField;
            }
            set
            {
                this.priorityCodeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("3P")]
        public string TaskSource
        {
            get
            {
                return this.taskSourceField;
            }
            set
            {
                this.taskSourceField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TaskLevel
        {
            get
            {
                return this.taskLevelField;
            }
            set
            {
                this.taskLevelField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string HeaderTaskNbr
        {
            get
            {
                return this.headerTaskNbrField;
            }
            set
            {
                this.headerTaskNbrField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string WorkTypeCode
        {
            get
            {
                return this.workTypeCodeField;
            }
            set
            {
                this.workTypeCodeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string GISLayer
        {
            get
            {
                return this.gISLayerField;
            }
            set
            {
                this.gISLayerField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TransmissionPrintInd
        {
            get
            {
                return this.transmissionPrintIndField;
            }
            set
            {
                this.transmissionPrintIndField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TransmissionFaxInd
        {
            get
            {
                return this.transmissionFaxIndField;
            }
            set
            {
                this.transmissionFaxIndField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TransmissionEmailInd
        {
            get
            {
                return this.transmissionEmailIndField;
            }
            set
            {
                this.transmissionEmailIndField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TransmissionEmailAttachmentType
        {
            get
            {
                return this.transmissionEmailAttachmentTypeField;
            }
            set
            {
                this.transmissionEmailAttachmentTypeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TransmissionEmailSeparatorCharacter
        {
            get
            {
                return this.transmissionEmailSeparatorCharacterField;
            }
            set
            {
                this.transmissionEmailSeparatorCharacterField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TransmissionEmailQuoteCharacter
        {
            get
            {
                return this.transmissionEmailQuoteCharacterField;
            }
            set
            {
                this.transmissionEmailQuoteCharacterField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TransmissionExportInd
        {
            get
            {
                return this.transmissionExportIndField;
            }
            set
            {
                this.transmissionExportIndField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TransmissionSuppressPrintTransmitInd
        {
            get
            {
                return this.transmissionSuppressPrintTransmitIndField;
            }
            set
            {
                this.transmissionSuppressPrintTransmitIndField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Comment
        {
            get
            {
                return this.commentField;
            }
            set
            {
                this.commentField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BillingGenerateSeparateBillInd
        {
            get
            {
                return this.billingGenerateSeparateBillIndField;
            }
            set
            {
                this.billingGenerateSeparateBillIndField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BillingLdgCode
        {
            get
            {
                return this.billingLdgCodeField;
            }
            set
            {
                this.billingLdgCodeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BillingAccnbri
        {
            get
            {
                return this.billingAccnbriField;
            }
            set
            {
                this.billingAccnbriField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BillingRechResGroup
        {
            get
            {
                return this.billingRechResGroupField;
            }
            set
            {
                this.billingRechResGroupField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BillingRechResCode
        {
            get
            {
                return this.billingRechResCodeField;
            }
            set
            {
                this.billingRechResCodeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BillingDocDefnName
        {
            get
            {
                return this.billingDocDefnNameField;
            }
            set
            {
                this.billingDocDefnNameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BillingVatRateCode
        {
            get
            {
                return this.billingVatRateCodeField;
            }
            set
            {
                this.billingVatRateCodeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BillingAccRevItemTypeInd
        {
            get
            {
                return this.billingAccRevItemTypeIndField;
            }
            set
            {
                this.billingAccRevItemTypeIndField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BillingAccRevLdgCode
        {
            get
            {
                return this.billingAccRevLdgCodeField;
            }
            set
            {
                this.billingAccRevLdgCodeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BillingAccRevAccnbri
        {
            get
            {
                return this.billingAccRevAccnbriField;
            }
            set
            {
                this.billingAccRevAccnbriField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BillingItemCode
        {
            get
            {
                return this.billingItemCodeField;
            }
            set
            {
                this.billingItemCodeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BillingType
        {
            get
            {
                return this.billingTypeField;
            }
            set
            {
                this.billingTypeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BillingMethod
        {
            get
            {
                return this.billingMethodField;
            }
            set
            {
                this.billingMethodField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BillingLimitInd
        {
            get
            {
                return this.billingLimitIndField;
            }
            set
            {
                this.billingLimitIndField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BillingLimitAmt
        {
            get
            {
                return this.billingLimitAmtField;
            }
            set
            {
                this.billingLimitAmtField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BillingLimitRevEstInd
        {
            get
            {
                return this.billingLimitRevEstIndField;
            }
            set
            {
                this.billingLimitRevEstIndField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BillingComment
        {
            get
            {
                return this.billingCommentField;
            }
            set
            {
                this.billingCommentField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BillingTermsDays
        {
            get
            {
                return this.billingTermsDaysField;
            }
            set
            {
                this.billingTermsDaysField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BillAddressCode
        {
            get
            {
                return this.billAddressCodeField;
            }
            set
            {
                this.billAddressCodeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BillPrintInd
        {
            get
            {
                return this.billPrintIndField;
            }
            set
            {
                this.billPrintIndField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BillFaxInd
        {
            get
            {
                return this.billFaxIndField;
            }
            set
            {
                this.billFaxIndField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BillEmailInd
        {
            get
            {
                return this.billEmailIndField;
            }
            set
            {
                this.billEmailIndField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BillEmailAttach
        {
            get
            {
                return this.billEmailAttachField;
            }
            set
            {
                this.billEmailAttachField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BillEmailSep
        {
            get
            {
                return this.billEmailSepField;
            }
            set
            {
                this.billEmailSepField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BillEmailQuote
        {
            get
            {
                return this.billEmailQuoteField;
            }
            set
            {
                this.billEmailQuoteField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BillExportInd
        {
            get
            {
                return this.billExportIndField;
            }
            set
            {
                this.billExportIndField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BillSuppressInd
        {
            get
            {
                return this.billSuppressIndField;
            }
            set
            {
                this.billSuppressIndField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MilestoneBasis
        {
            get
            {
                return this.milestoneBasisField;
            }
            set
            {
                this.milestoneBasisField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BillableInd
        {
            get
            {
                return this.billableIndField;
            }
            set
            {
                this.billableIndField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string StopTimeAndMaterialsBillingInd
        {
            get
            {
                return this.stopTimeAndMaterialsBillingIndField;
            }
            set
            {
                this.stopTimeAndMaterialsBillingIndField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string StopTimeAndMaterialsBillingEffectiveDate
        {
            get
            {
                return this.stopTimeAndMaterialsBillingEffectiveDateField;
            }
            set
            {
                this.stopTimeAndMaterialsBillingEffectiveDateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string StopTimeAndMaterialsBillingComment
        {
            get
            {
                return this.stopTimeAndMaterialsBillingCommentField;
            }
            set
            {
                this.stopTimeAndMaterialsBillingCommentField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RevenueRecognitionInd
        {
            get
            {
                return this.revenueRecognitionIndField;
            }
            set
            {
                this.revenueRecognitionIndField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RevenueLdgCode
        {
            get
            {
                return this.revenueLdgCodeField;
            }
            set
            {
                this.revenueLdgCodeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RevenueAccnbri
        {
            get
            {
                return this.revenueAccnbriField;
            }
            set
            {
                this.revenueAccnbriField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RevenueDocDefnName
        {
            get
            {
                return this.revenueDocDefnNameField;
            }
            set
            {
                this.revenueDocDefnNameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RevenueVATType
        {
            get
            {
                return this.revenueVATTypeField;
            }
            set
            {
                this.revenueVATTypeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RevenueVATRateType
        {
            get
            {
                return this.revenueVATRateTypeField;
            }
            set
            {
                this.revenueVATRateTypeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RevenueVATRateCode
        {
            get
            {
                return this.revenueVATRateCodeField;
            }
            set
            {
                this.revenueVATRateCodeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RevenueItemType
        {
            get
            {
                return this.revenueItemTypeField;
            }
            set
            {
                this.revenueItemTypeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RevenueItemCode
        {
            get
            {
                return this.revenueItemCodeField;
            }
            set
            {
                this.revenueItemCodeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RevenueLimitInd
        {
            get
            {
                return this.revenueLimitIndField;
            }
            set
            {
                this.revenueLimitIndField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RevenueLimitAmt
        {
            get
            {
                return this.revenueLimitAmtField;
            }
            set
            {
                this.revenueLimitAmtField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RevenueLimitRevEstInd
        {
            get
            {
                return this.revenueLimitRevEstIndField;
            }
            set
            {
                this.revenueLimitRevEstIndField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool PerformCommit
        {
            get
            {
                return this.performCommitField;
            }
            set
            {
                this.performCommitField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool PerformReadDescriptions
        {
            get
            {
                return this.performReadDescriptionsField;
            }
            set
            {
                this.performReadDescriptionsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool PerformReadAttachments
        {
            get
            {
                return this.performReadAttachmentsField;
            }
            set
            {
                this.performReadAttachmentsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool PerformSetDefaults
        {
            get
            {
                return this.performSetDefaultsField;
            }
            set
            {
                this.performSetDefaultsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool IgnoreSecurity
        {
            get
            {
                return this.ignoreSecurityField;
            }
            set
            {
                this.ignoreSecurityField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string WindowName
        {
            get
            {
                return this.windowNameField;
            }
            set
            {
                this.windowNameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CreateUser
        {
            get
            {
                return this.createUserField;
            }
            set
            {
                this.createUserField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CreateDate
        {
            get
            {
                return this.createDateField;
            }
            set
            {
                this.createDateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CreateTime
        {
            get
            {
                return this.createTimeField;
            }
            set
            {
                this.createTimeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CreateDateTime
        {
            get
            {
                return this.createDateTimeField;
            }
            set
            {
                this.createDateTimeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CreateNode
        {
            get
            {
                return this.createNodeField;
            }
            set
            {
                this.createNodeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CreateWindow
        {
            get
            {
                return this.createWindowField;
            }
            set
            {
                this.createWindowField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string LastModUser
        {
            get
            {
                return this.lastModUserField;
            }
            set
            {
                this.lastModUserField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string LastModDate
        {
            get
            {
                return this.lastModDateField;
            }
            set
            {
                this.lastModDateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string LastModTime
        {
            get
            {
                return this.lastModTimeField;
            }
            set
            {
                this.lastModTimeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string LastModDateTime
        {
            get
            {
                return this.lastModDateTimeField;
            }
            set
            {
                this.lastModDateTimeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string LastModNode
        {
            get
            {
                return this.lastModNodeField;
            }
            set
            {
                this.lastModNodeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string LastModWindow
        {
            get
            {
                return this.lastModWindowField;
            }
            set
            {
                this.lastModWindowField = value;
            }
        }
    }
}

using System.Xml.Serialization;

namespace Cysalix.Integration.T1WebService {

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TechnologyOneCorp.com/T1.W1.Public/Services")]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(TaskSummaryV2))]
public class TaskSummary {
    
    private string workSystemNameField;
    
    private string taskNumberField;
    
    private int taskRIDField;
    
    private string taskNumberiField;
    
    private string descriptionField;
    
    private string narrationField;
    
    private string budgetTaskIndField;
    
    private string taskStatusField;
    
    private string taskApprovalStatusField;
    
    private string taskTypeField;
    
    private string headerTaskNbrField;
    
    private string taskLevelField;
    
    private string templateIndField;
    
    private string estimatedStartDateField;
    
    private string estimatedFinishDateField;
    
    private string taskStartDateField;
    
    private string taskFinishDateField;
    
    private string percentCompleteField;
    
    private string proclaim1UniqueIdField;
    
    private string proclaim1EventCtrField;
    
    private string pRSourceEventIDField;
    
    private string externalReferenceField;
    
    private string thirdPartyEntityKey1Field;
    
    private string thirdPartyEntityKey2Field;
    
    private string thirdPartyEntityKey3Field;
    
    private string thirdPartyEntityKey4Field;
    
    private string thirdPartyEntityKey5Field;
    
    private string transmissionPrintIndField;
    
    private string transmissionFaxIndField;
    
    private string transmissionEmailIndField;
    
    private string transmissionEmailAttachmentTypeField;
    
    private string transmissionEmailSeparatorCharacterField;
    
    private string transmissionEmailQuoteCharacterField;
    
    private string transmissionExportIndField;
    
    private string transmissionSuppressPrintTransmitIndField;
    
    private string responsiblePersonField;
    
    private string responsiblePersonDescrField;
    
    private string projectCodeField;
    
    private string projectCodeDescrField;
    
    private string activityCodeField;
    
    private string activityCodeDescrField;
    
    private string priorityCodeField;
    
    private string priorityCodeDescrField;
    
    private string taskSourceField;
    
    private string workTypeCodeField;
    
    private string workTypeCodeDescrField;
    
    private string gISLayerField;
    
    private string forecastWsIndField;
    
    private string forecastWsNameField;
    
    private string billingWsIndField;
    
    private string billingWsNameField;
    
    private string assetCapitalWsIndField;
    
    private string assetCapitalWsNameField;
    
    private string shdRunIndField;
    
    private string shdDefnNameField;
    
    private string shdRunNbrField;
    
    private string shdRunUserField;
    
    private string billingProjectTaskIndField;
    
    private string billingGenerateSeparateBillIndField;
    
    private string billingTypeField;
    
    private string billingMethodField;
    
    private string billingLdgCodeField;
    
    private string billingAccnbriField;
    
    private string billingAccnbriDescrField;
    
    private string billingRechResGroupField;
    
    private string billingRechResCodeField;
    
    private string billingDocDefnNameField;
    
    private string billingVatTypeField;
    
    private string billingVatRateTypeField;
    
    private string billingVatRateCodeField;
    
    private string billingAccRevItemTypeIndField;
    
    private string billingAccRevLdgCodeField;
    
    private string billingAccRevAccnbriField;
    
    private string billingItemTypeField;
    
    private string billingItemCodeField;
    
    private string billingLimitIndField;
    
    private string billingLimitAmtField;
    
    private string billingLimitRevEstIndField;
    
    private string billingCommentField;
    
    private string billingTermsDaysField;
    
    private string billAddressCodeField;
    
    private string billPrintIndField;
    
    private string billFaxIndField;
    
    private string billEmailIndField;
    
    private string billSuppressIndField;
    
    private string milestoneBasisField;
    
    private string revisedEstTotAmt1Field;
    
    private string forecastAmtField;
    
    private string forecastVsRevisedEstVarField;
    
    private string forecastVsRevisedEstVarPerField;
    
    private string commitmentsAmtField;
    
    private string actualAmtField;
    
    private string actualTotalAmtField;
    
    private string actualTotalVsRevisedEstVarField;
    
    private string actualTotalVsRevisedEstVarPerField;
    
    private string actualTotalVsForecastVarField;
    
    private string actualTotalVsForecastVarPerField;
    
    private string actualTotal_ForecastVsRevisedEstVarField;
    
    private string actualTotal_ForecastVsRevisedEstVarPerField;
    
    private string taskSelnCode1Field;
    
    private string taskSelnCode2Field;
    
    private string taskSelnCode3Field;
    
    private string taskSelnCode4Field;
    
    private string taskSelnCode5Field;
    
    private string taskSelnCode6Field;
    
    private string taskSelnCode7Field;
    
    private string taskSelnCode8Field;
    
    private string taskSelnCode9Field;
    
    private string taskSelnCode10Field;
    
    private string taskSelnCode11Field;
    
    private string taskSelnCode12Field;
    
    private string taskSelnCode13Field;
    
    private string taskSelnCode14Field;
    
    private string taskSelnCode15Field;
    
    private string taskSelnCode16Field;
    
    private string taskSelnCode17Field;
    
    private string taskSelnCode18Field;
    
    private string taskSelnCode19Field;
    
    private string taskSelnCode20Field;
    
    private string taskUserFld1Field;
    
    private string taskUserFld2Field;
    
    private string taskUserFld3Field;
    
    private string taskUserFld4Field;
    
    private string taskUserFld5Field;
    
    private string taskUserFld6Field;
    
    private string taskUserFld7Field;
    
    private string taskUserFld8Field;
    
    private string taskUserFld9Field;
    
    private string taskUserFld10Field;
    
    private string taskUserFld11Field;
    
    private string taskUserFld12Field;
    
    private string taskUserFld13Field;
    
    private string taskUserFld14Field;
    
    private string taskUserFld15Field;
    
    private string taskUserFld16Field;
    
    private string taskUserFld17Field;
    
    private string taskUserFld18Field;
    
    private string taskUserFld19Field;
    
    private string taskUserFld20Field;
    
    private string cwComp1Field;
    
    private string cwComp2Field;
    
    private string cwComp3Field;
    
    private string cwComp4Field;
    
    private string cwComp5Field;
    
    private string cwComp6Field;
    
    private string cwComp7Field;
    
    private string cwComp8Field;
    
    private string cwComp9Field;
    
    private string cwComp10Field;
    
    private string cwComp11Field;
    
    private string cwComp12Field;
    
    private string owComp1Field;
    
    private string owComp2Field;
    
    private string owComp3Field;
    
    private string owComp4Field;
    
    private string owComp5Field;
    
    private string owComp6Field;
    
    private string owComp7Field;
    
    private string owComp8Field;
    
    private string owComp9Field;
    
    private string owComp10Field;
    
    private string owComp11Field;
    
    private string owComp12Field;
    
    private string gwComp1Field;
    
    private string gwComp2Field;
    
    private string gwComp3Field;
    
    private string gwComp4Field;
    
    private string gwComp5Field;
    
    private string gwComp6Field;
    
    private string gwComp7Field;
    
    private string gwComp8Field;
    
    private string gwComp9Field;
    
    private string gwComp10Field;
    
    private string gwComp11Field;
    
    private string gwComp12Field;
    
    private string registerNameField;
    
    private string assnbriField;
    
    private string bknbrField;
    
    private string percentAllocationField;
    
    private string capitalisedAmountField;
    
    private string projBillGenerateSeparateBillIndField;
    
    private string projBillTypeField;
    
    private string projBillMethodField;
    
    private string projBillLdgCodeField;
    
    private string projBillAccnbriField;
    
    private string projBillAcctDescrField;
    
    private string projBillDocDefnNameField;
    
    private string projBillVatRateCodeField;
    
    private string projBillAccRevItemTypeIndField;
    
    private string projBillAccRevLdgCodeField;
    
    private string projBillAccRevAccnbriField;
    
    private string projBillItemCodeField;
    
    private string projBillLimitIndField;
    
    private string projBillLimitAmtField;
    
    private string projBillLimitRevEstIndField;
    
    private string projBillCommentField;
    
    private string projBillTermsDaysField;
    
    private string projBillAddressCodeField;
    
    private string projBillPrintField;
    
    private string projBillFaxField;
    
    private string projBillEmailField;
    
    private string projBillSuppressBillField;
    
    private string projMilestoneBasisField;
    
    private string projNarrationField;
    
    private string projStatusField;
    
    private string projManagerField;
    
    private string parentProjectCodeField;
    
    private string estimatedProjStartDateField;
    
    private string estimatedProjFinishDateField;
    
    private string projectStartDateField;
    
    private string projectFinishDateField;
    
    private string projectLimitIndField;
    
    private string projectLimitOptField;
    
    private string projectSelnCode1Field;
    
    private string projectSelnCode2Field;
    
    private string projectSelnCode3Field;
    
    private string projectSelnCode4Field;
    
    private string projectSelnCode5Field;
    
    private string projectSelnCode6Field;
    
    private string projectSelnCode7Field;
    
    private string projectSelnCode8Field;
    
    private string projectSelnCode9Field;
    
    private string projectSelnCode10Field;
    
    private string projectSelnCode11Field;
    
    private string projectSelnCode12Field;
    
    private string projectSelnCode13Field;
    
    private string projectSelnCode14Field;
    
    private string projectSelnCode15Field;
    
    private string projectSelnCode16Field;
    
    private string projectSelnCode17Field;
    
    private string projectSelnCode18Field;
    
    private string projectSelnCode19Field;
    
    private string projectSelnCode20Field;
    
    private string projectUserFld1Field;
    
    private string projectUserFld2Field;
    
    private string projectUserFld3Field;
    
    private string projectUserFld4Field;
    
    private string projectUserFld5Field;
    
    private string projectUserFld6Field;
    
    private string projectUserFld7Field;
    
    private string projectUserFld8Field;
    
    private string projectUserFld9Field;
    
    private string projectUserFld10Field;
    
    private string projectUserFld11Field;
    
    private string projectUserFld12Field;
    
    private string projectUserFld13Field;
    
    private string projectUserFld14Field;
    
    private string projectUserFld15Field;
    
    private string projectUserFld16Field;
    
    private string projectUserFld17Field;
    
    private string projectUserFld18Field;
    
    private string projectUserFld19Field;
    
    private string projectUserFld20Field;
    
    private string workTypeSelnCode1Field;
    
    private string workTypeSelnCode2Field;
    
    private string workTypeSelnCode3Field;
    
    private string workTypeSelnCode4Field;
    
    private string workTypeSelnCode5Field;
    
    private string workTypeSelnCode6Field;
    
    private string workTypeSelnCode7Field;
    
    private string workTypeSelnCode8Field;
    
    private string workTypeSelnCode9Field;
    
    private string workTypeSelnCode10Field;
    
    private string workTypeSelnCode11Field;
    
    private string workTypeSelnCode12Field;
    
    private string workTypeSelnCode13Field;
    
    private string workTypeSelnCode14Field;
    
    private string workTypeSelnCode15Field;
    
    private string workTypeSelnCode16Field;
    
    private string workTypeSelnCode17Field;
    
    private string workTypeSelnCode18Field;
    
    private string workTypeSelnCode19Field;
    
    private string workTypeSelnCode20Field;
    
    private string workTypeUserFldAlpha1Field;
    
    private string workTypeUserFldAlpha2Field;
    
    private string workTypeUserFldAlpha3Field;
    
    private string workTypeUserFldAlpha4Field;
    
    private string workTypeUserFldAlpha5Field;
    
    private string workTypeUserFldAlpha6Field;
    
    private string workTypeUserFldAlpha7Field;
    
    private string workTypeUserFldAlpha8Field;
    
    private string workTypeUserFldAlpha9Field;
    
    private string workTypeUserFldAlpha10Field;
    
    private string workTypeUserFldAlpha11Field;
    
    private string workTypeUserFldAlpha12Field;
    
    private string workTypeUserFldAlpha13Field;
    
    private string workTypeUserFldAlpha14Field;
    
    private string workTypeUserFldAlpha15Field;
    
    private string workTypeUserFldAlpha16Field;
    
    private string workTypeUserFldAlpha17Field;
    
    private string workTypeUserFldAlpha18Field;
    
    private string workTypeUserFldAlpha19Field;
    
    private string workTypeUserFldAlpha20Field;
    
    private string workTypeUserFldNumeric1Field;
    
    private string workTypeUserFldNumeric2Field;
    
    private string workTypeUserFldNumeric3Field;
    
    private string workTypeUserFldNumeric4Field;
    
    private string workTypeUserFldNumeric5Field;
    
    private string workTypeUserFldNumeric6Field;
    
    private string workTypeUserFldNumeric7Field;
    
    private string workTypeUserFldNumeric8Field;
    
    private string workTypeUserFldNumeric9Field;
    
    private string workTypeUserFldNumeric10Field;
    
    private string workTypeUserFldNumeric11Field;
    
    private string workTypeUserFldNumeric12Field;
    
    private string workTypeUserFldNumeric13Field;
    
    private string workTypeUserFldNumeric14Field;
    
    private string workTypeUserFldNumeric15Field;
    
    private string workTypeUserFldNumeric16Field;
    
    private string workTypeUserFldNumeric17Field;
    
    private string workTypeUserFldNumeric18Field;
    
    private string workTypeUserFldNumeric19Field;
    
    private string workTypeUserFldNumeric20Field;
    
    private string workTypeUserFldDate1Field;
    
    private string workTypeUserFldDate2Field;
    
    private string workTypeUserFldDate3Field;
    
    private string workTypeUserFldDate4Field;
    
    private string workTypeUserFldDate5Field;
    
    private string workTypeUserFldDate6Field;
    
    private string workTypeUserFldDate7Field;
    
    private string workTypeUserFldDate8Field;
    
    private string workTypeUserFldDate9Field;
    
    private string workTypeUserFldDate10Field;
    
    private string workTypeUserFldDate11Field;
    
    private string workTypeUserFldDate12Field;
    
    private string workTypeUserFldDate13Field;
    
    private string workTypeUserFldDate14Field;
    
    private string workTypeUserFldDate15Field;
    
    private string workTypeUserFldDate16Field;
    
    private string workTypeUserFldDate17Field;
    
    private string workTypeUserFldDate18Field;
    
    private string workTypeUserFldDate19Field;
    
    private string workTypeUserFldDate20Field;
    
    private string createUserField;
    
    private string createDateField;
    
    private string createTimeField;
    
    private string createDateTimeField;
    
    private string createNodeField;
    
    private string lastModUserField;
    
    private string lastModDateField;
    
    private string lastModTimeField;
    
    private string lastModDateTimeField;
    
    private string lastModNodeField;
    
    private string versField;

    public TaskSummary() {
        this.cwComp1Field = "";
        this.cwComp2Field = "";
        this.cwComp3Field = "";
        this.cwComp4Field = "";
        this.cwComp5Field = "";
        this.cwComp6Field = "";
        this.cwComp7Field = "";
        this.cwComp8Field = "";
        this.cwComp9Field = "";
        this.cwComp10Field = "";
        this.cwComp11Field = "";
        this.cwComp12Field = "";
        this.owComp1Field = "";
        this.owComp2Field = "";
        this.owComp3Field = "";
        this.owComp4Field = "";
        this.owComp5Field = "";
        this.owComp6Field = "";
        this.owComp7Field = "";
        this.owComp8Field = "";
        this.owComp9Field = "";
        this.owComp10Field = "";
        this.owComp11Field = "";
        this.owComp12Field = "";
        this.gwComp1Field = "";
        this.gwComp2Field = "";
        this.gwComp3Field = "";
        this.gwComp4Field = "";
        this.gwComp5Field = "";
        this.gwComp6Field = "";
        this.gwComp7Field = "";
        this.gwComp8Field = "";
        this.gwComp9Field = "";
        this.gwComp10Field = "";
        this.gwComp11Field = "";
        this.gwComp12Field = "";
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string WorkSystemName {
        get {
            return this.workSystemNameField;
        }
        set {
            this.workSystemNameField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string TaskNumber {
        get {
            return this.taskNumberField;
        }
        set {
            this.taskNumberField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public int TaskRID {
        get {
            return this.taskRIDField;
        }
        set {
            this.taskRIDField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string TaskNumberi {
        get {
            return this.taskNumberiField;
        }
        set {
            this.taskNumberiField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string Description {
        get {
            return this.descriptionField;
        }
        set {
            this.descriptionField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string Narration {
        get {
            return this.narrationField;
        }
        set {
            this.narrationField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string BudgetTaskInd {
        get {
            return this.budgetTaskIndField;
        }
        set {
            this.budgetTaskIndField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string TaskStatus {
        get {
            return this.taskStatusField;
        }
        set {
            this.taskStatusField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string TaskApprovalStatus {
        get {
            return this.taskApprovalStatusField;
        }
        set {
            this.taskApprovalStatusField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string TaskType {
        get {
            return this.taskTypeField;
        }
        set {
            this.taskTypeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string HeaderTaskNbr {
        get {
            return this.headerTaskNbrField;
        }
        set {
            this.headerTaskNbrField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string TaskLevel {
        get {
            return this.taskLevelField;
        }
        set {
            this.taskLevelField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string TemplateInd {
        get {
            return this.templateIndField;
        }
        set {
            this.templateIndField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string EstimatedStartDate {
        get {
            return this.estimatedStartDateField;
        }
        set {
            this.estimatedStartDateField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string EstimatedFinishDate {
        get {
            return this.estimatedFinishDateField;
        }
        set {
            this.estimatedFinishDateField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string TaskStartDate {
        get {
            return this.taskStartDateField;
        }
        set {
            this.taskStartDateField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string TaskFinishDate {
        get {
            return this.taskFinishDateField;
        }
        set {
            this.taskFinishDateField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string PercentComplete {
        get {
            return this.percentCompleteField;
        }
        set {
            this.percentCompleteField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string Proclaim1UniqueId {
        get {
            return this.proclaim1UniqueIdField;
        }
        set {
            this.proclaim1UniqueIdField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string Proclaim1EventCtr {
        get {
            return this.proclaim1EventCtrField;
        }
        set {
            this.proclaim1EventCtrField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string PRSourceEventID {
        get {
            return this.pRSourceEventIDField;
        }
        set {
            this.pRSourceEventIDField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ExternalReference {
        get {
            return this.externalReferenceField;
        }
        set {
            this.externalReferenceField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ThirdPartyEntityKey1 {
        get {
            return this.thirdPartyEntityKey1Field;
        }
        set {
            this.thirdPartyEntityKey1Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ThirdPartyEntityKey2 {
        get {
            return this.thirdPartyEntityKey2Field;
        }
        set {
            this.thirdPartyEntityKey2Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ThirdPartyEntityKey3 {
        get {
            return this.thirdPartyEntityKey3Field;
        }
        set {
            this.thirdPartyEntityKey3Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ThirdPartyEntityKey4 {
        get {
            return this.thirdPartyEntityKey4Field;
        }
        set {
            this.thirdPartyEntityKey4Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ThirdPartyEntityKey5 {
        get {
            return this.thirdPartyEntityKey5Field;
        }
        set {
            this.thirdPartyEntityKey5Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string TransmissionPrintInd {
        get {
            return this.transmissionPrintIndField;
        }
        set {
            this.transmissionPrintIndField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string TransmissionFaxInd {
        get {
            return this.transmissionFaxIndField;
        }
        set {
            this.transmissionFaxIndField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string TransmissionEmailInd {
        get {
            return this.transmissionEmailIndField;
        }
        set {
            this.transmissionEmailIndField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string TransmissionEmailAttachmentType {
        get {
            return this.transmissionEmailAttachmentTypeField;
        }
        set {
            this.transmissionEmailAttachmentTypeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string TransmissionEmailSeparatorCharacter {
        get {
            return this.transmissionEmailSeparatorCharacterField;
        }
        set {
            this.transmissionEmailSeparatorCharacterField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string TransmissionEmailQuoteCharacter {
        get {
            return this.transmissionEmailQuoteCharacterField;
        }
        set {
            this.transmissionEmailQuoteCharacterField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string TransmissionExportInd {
        get {
            return this.transmissionExportIndField;
        }
        set {
            this.transmissionExportIndField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string TransmissionSuppressPrintTransmitInd {
        get {
            return this.transmissionSuppressPrintTransmitIndField;
        }
        set {
            this.transmissionSuppressPrintTransmitIndField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ResponsiblePerson {
        get {
            return this.responsiblePersonField;
        }
        set {
            this.responsiblePersonField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ResponsiblePersonDescr {
        get {
            return this.responsiblePersonDescrField;
        }
        set {
            this.responsiblePersonDescrField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ProjectCode {
        get {
            return this.projectCodeField;
        }
        set {
            this.projectCodeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ProjectCodeDescr {
        get {
            return this.projectCodeDescrField;
        }
        set {
            this.projectCodeDescrField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ActivityCode {
        get {
            return this.activityCodeField;
        }
        set {
            this.activityCodeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ActivityCodeDescr {
        get {
            return this.activityCodeDescrField;
        }
        set {
            this.activityCodeDescrField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string PriorityCode {
        get {
            return this.priorityCodeField;
        }
        set {
            this.priorityCodeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string PriorityCodeDescr {
        get {
            return this.priorityCodeDescrField;
        }
        set {
            this.priorityCodeDescrField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string TaskSource {
        get {
            return this.taskSourceField;
        }
        set {
            this.taskSourceField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string WorkTypeCode {
        get {
            return this.workTypeCodeField;
        }
        set {
            this.workTypeCodeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string WorkTypeCodeDescr {
        get {
            return this.workTypeCodeDescrField;
        }
        set {
            this.workTypeCodeDescrField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string GISLayer {
        get {
            return this.gISLayerField;
        }
        set {
            this.gISLayerField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ForecastWsInd {
        get {
            return this.forecastWsIndField;
        }
        set {
            this.forecastWsIndField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ForecastWsName {
        get {
            return this.forecastWsNameField;
        }
        set {
            this.forecastWsNameField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string BillingWsInd {
        get {
            return this.billingWsIndField;
        }
        set {
            this.billingWsIndField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string BillingWsName {
        get {
            return this.billingWsNameField;
        }
        set {
            this.billingWsNameField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string AssetCapitalWsInd {
        get {
            return this.assetCapitalWsIndField;
        }
        set {
            this.assetCapitalWsIndField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string AssetCapitalWsName {
        get {
            return this.assetCapitalWsNameField;
        }
        set {
            this.assetCapitalWsNameField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ShdRunInd {
        get {
            return this.shdRunIndField;
        }
        set {
            this.shdRunIndField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ShdDefnName {
        get {
            return this.shdDefnNameField;
        }
        set {
            this.shdDefnNameField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ShdRunNbr {
        get {
            return this.shdRunNbrField;
        }
        set {
            this.shdRunNbrField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ShdRunUser {
        get {
            return this.shdRunUserField;
        }
        set {
            this.shdRunUserField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string BillingProjectTaskInd {
        get {
            return this.billingProjectTaskIndField;
        }
        set {
            this.billingProjectTaskIndField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string BillingGenerateSeparateBillInd {
        get {
            return this.billingGenerateSeparateBillIndField;
        }
        set {
            this.billingGenerateSeparateBillIndField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string BillingType {
        get {
            return this.billingTypeField;
        }
        set {
            this.billingTypeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string BillingMethod {
        get {
            return this.billingMethodField;
        }
        set {
            this.billingMethodField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string BillingLdgCode {
        get {
            return this.billingLdgCodeField;
        }
        set {
            this.billingLdgCodeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string BillingAccnbri {
        get {
            return this.billingAccnbriField;
        }
        set {
            this.billingAccnbriField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string BillingAccnbriDescr {
        get {
            return this.billingAccnbriDescrField;
        }
        set {
            this.billingAccnbriDescrField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string BillingRechResGroup {
        get {
            return this.billingRechResGroupField;
        }
        set {
            this.billingRechResGroupField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string BillingRechResCode {
        get {
            return this.billingRechResCodeField;
        }
        set {
            this.billingRechResCodeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string BillingDocDefnName {
        get {
            return this.billingDocDefnNameField;
        }
        set {
            this.billingDocDefnNameField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string BillingVatType {
        get {
            return this.billingVatTypeField;
        }
        set {
            this.billingVatTypeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string BillingVatRateType {
        get {
            return this.billingVatRateTypeField;
        }
        set {
            this.billingVatRateTypeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string BillingVatRateCode {
        get {
            return this.billingVatRateCodeField;
        }
        set {
            this.billingVatRateCodeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string BillingAccRevItemTypeInd {
        get {
            return this.billingAccRevItemTypeIndField;
        }
        set {
            this.billingAccRevItemTypeIndField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string BillingAccRevLdgCode {
        get {
            return this.billingAccRevLdgCodeField;
        }
        set {
            this.billingAccRevLdgCodeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string BillingAccRevAccnbri {
        get {
            return this.billingAccRevAccnbriField;
        }
        set {
            this.billingAccRevAccnbriField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string BillingItemType {
        get {
            return this.billingItemTypeField;
        }
        set {
            this.billingItemTypeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string BillingItemCode {
        get {
            return this.billingItemCodeField;
        }
        set {
            this.billingItemCodeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string BillingLimitInd {
        get {
            return this.billingLimitIndField;
        }
        set {
            this.billingLimitIndField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string BillingLimitAmt {
        get {
            return this.billingLimitAmtField;
        }
        set {
            this.billingLimitAmtField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string BillingLimitRevEstInd {
        get {
            return this.billingLimitRevEstIndField;
        }
        set {
            this.billingLimitRevEstIndField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string BillingComment {
        get {
            return this.billingCommentField;
        }
        set {
            this.billingCommentField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string BillingTermsDays {
        get {
            return this.billingTermsDaysField;
        }
        set {
            this.billingTermsDaysField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string BillAddressCode {
        get {
            return this.billAddressCodeField;
        }
        set {
            this.billAddressCodeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string BillPrintInd {
        get {
            return this.billPrintIndField;
        }
        set {
            this.billPrintIndField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string BillFaxInd {
        get {
            return this.billFaxIndField;
        }
        set {
            this.billFaxIndField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string BillEmailInd {
        get {
            return this.billEmailIndField;
        }
        set {
            this.billEmailIndField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string BillSuppressInd {
        get {
            return this.billSuppressIndField;
        }
        set {
            this.billSuppressIndField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string MilestoneBasis {
        get {
            return this.milestoneBasisField;
        }
        set {
            this.milestoneBasisField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string RevisedEstTotAmt1 {
        get {
            return this.revisedEstTotAmt1Field;
        }
        set {
            this.revisedEstTotAmt1Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ForecastAmt {
        get {
            return this.forecastAmtField;
        }
        set {
            this.forecastAmtField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ForecastVsRevisedEstVar {
        get {
            return this.forecastVsRevisedEstVarField;
        }
        set {
            this.forecastVsRevisedEstVarField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ForecastVsRevisedEstVarPer {
        get {
            return this.forecastVsRevisedEstVarPerField;
        }
        set {
            this.forecastVsRevisedEstVarPerField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CommitmentsAmt {
        get {
            return this.commitmentsAmtField;
        }
        set {
            this.commitmentsAmtField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ActualAmt {
        get {
            return this.actualAmtField;
        }
        set {
            this.actualAmtField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ActualTotalAmt {
        get {
            return this.actualTotalAmtField;
        }
        set {
            this.actualTotalAmtField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ActualTotalVsRevisedEstVar {
        get {
            return this.actualTotalVsRevisedEstVarField;
        }
        set {
            this.actualTotalVsRevisedEstVarField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ActualTotalVsRevisedEstVarPer {
        get {
            return this.actualTotalVsRevisedEstVarPerField;
        }
        set {
            this.actualTotalVsRevisedEstVarPerField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ActualTotalVsForecastVar {
        get {
            return this.actualTotalVsForecastVarField;
        }
        set {
            this.actualTotalVsForecastVarField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ActualTotalVsForecastVarPer {
        get {
            return this.actualTotalVsForecastVarPerField;
        }
        set {
            this.actualTotalVsForecastVarPerField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ActualTotal_ForecastVsRevisedEstVar {
        get {
            return this.actualTotal_ForecastVsRevisedEstVarField;
        }
        set {
            this.actualTotal_ForecastVsRevisedEstVarField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ActualTotal_ForecastVsRevisedEstVarPer {
        get {
            return this.actualTotal_ForecastVsRevisedEstVarPerField;
        }
        set {
            this.actualTotal_ForecastVsRevisedEstVarPerField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string TaskSelnCode1 {
        get {
            return this.taskSelnCode1Field;
        }
        set {
            this.taskSelnCode1Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string TaskSelnCode2 {
        get {
            return this.taskSelnCode2Field;
        }
        set {
            this.taskSelnCode2Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string TaskSelnCode3 {
        get {
            return this.taskSelnCode3Field;
        }
        set {
            this.taskSelnCode3Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string TaskSelnCode4 {
        get {
            return this.taskSelnCode4Field;
        }
        set {
            this.taskSelnCode4Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string TaskSelnCode5 {
        get {
            return this.taskSelnCode5Field;
        }
        set {
            this.taskSelnCode5Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string TaskSelnCode6 {
        get {
            return this.taskSelnCode6Field;
        }
        set {
            this.taskSelnCode6Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string TaskSelnCode7 {
        get {
            return this.taskSelnCode7Field;
        }
        set {
            this.taskSelnCode7Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string TaskSelnCode8 {
        get {
            return this.taskSelnCode8Field;
        }
        set {
            this.taskSelnCode8Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string TaskSelnCode9 {
        get {
            return this.taskSelnCode9Field;
        }
        set {
            this.taskSelnCode9Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string TaskSelnCode10 {
        get {
            return this.taskSelnCode10Field;
        }
        set {
            this.taskSelnCode10Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string TaskSelnCode11 {
        get {
            return this.taskSelnCode11Field;
        }
        set {
            this.taskSelnCode11Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string TaskSelnCode12 {
        get {
            return this.taskSelnCode12Field;
        }
        set {
            this.taskSelnCode12Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string TaskSelnCode13 {
        get {
            return this.taskSelnCode13Field;
        }
        set {
            this.taskSelnCode13Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string TaskSelnCode14 {
        get {
            return this.taskSelnCode14Field;
        }
        set {
            this.taskSelnCode14Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string TaskSelnCode15 {
        get {
            return this.taskSelnCode15Field;
        }
        set {
            this.taskSelnCode15Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string TaskSelnCode16 {
        get {
            return this.taskSelnCode16Field;
        }
        set {
            this.taskSelnCode16Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string TaskSelnCode17 {
        get {
            return this.taskSelnCode17Field;
        }
        set {
            this.taskSelnCode17Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string TaskSelnCode18 {
        get {
            return this.taskSelnCode18Field;
        }
        set {
            this.taskSelnCode18Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string TaskSelnCode19 {
        get {
            return this.taskSelnCode19Field;
        }
        set {
            this.taskSelnCode19Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string TaskSelnCode20 {
        get {
            return this.taskSelnCode20Field;
        }
        set {
            this.taskSelnCode20Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string TaskUserFld1 {
        get {
            return this.taskUserFld1Field;
        }
        set {
            this.taskUserFld1Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string TaskUserFld2 {
        get {
            return this.taskUserFld2Field;
        }
        set {
            this.taskUserFld2Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string TaskUserFld3 {
        get {
            return this.taskUserFld3Field;
        }
        set {
            this.taskUserFld3Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string TaskUserFld4 {
        get {
            return this.taskUserFld4Field;
        }
        set {
            this.taskUserFld4Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string TaskUserFld5 {
        get {
            return this.taskUserFld5Field;
        }
        set {
            this.taskUserFld5Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string TaskUserFld6 {
        get {
            return this.taskUserFld6Field;
        }
        set {
            this.taskUserFld6Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string TaskUserFld7 {
        get {
            return this.taskUserFld7Field;
        }
        set {
            this.taskUserFld7Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string TaskUserFld8 {
        get {
            return this.taskUserFld8Field;
        }
        set {
            this.taskUserFld8Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string TaskUserFld9 {
        get {
            return this.taskUserFld9Field;
        }
        set {
            this.taskUserFld9Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string TaskUserFld10 {
        get {
            return this.taskUserFld10Field;
        }
        set {
            this.taskUserFld10Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string TaskUserFld11 {
        get {
            return this.taskUserFld11Field;
        }
        set {
            this.taskUserFld11Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string TaskUserFld12 {
        get {
            return this.taskUserFld12Field;
        }
        set {
            this.taskUserFld12Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string TaskUserFld13 {
        get {
            return this.taskUserFld13Field;
        }
        set {
            this.taskUserFld13Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string TaskUserFld14 {
        get {
            return this.taskUserFld14Field;
        }
        set {
            this.taskUserFld14Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string TaskUserFld15 {
        get {
            return this.taskUserFld15Field;
        }
        set {
            this.taskUserFld15Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string TaskUserFld16 {
        get {
            return this.taskUserFld16Field;
        }
        set {
            this.taskUserFld16Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string TaskUserFld17 {
        get {
            return this.taskUserFld17Field;
        }
        set {
            this.taskUserFld17Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string TaskUserFld18 {
        get {
            return this.taskUserFld18Field;
        }
        set {
            this.taskUserFld18Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string TaskUserFld19 {
        get {
            return this.taskUserFld19Field;
        }
        set {
            this.taskUserFld19Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string TaskUserFld20 {
        get {
            return this.taskUserFld20Field;
        }
        set {
            this.taskUserFld20Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    [System.ComponentModel.DefaultValueAttribute("")]
    public string CwComp1 {
        get {
            return this.cwComp1Field;
        }
        set {
            this.cwComp1Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    [System.ComponentModel.DefaultValueAttribute("")]
    public string CwComp2 {
        get {
            return this.cwComp2Field;
        }
        set {
            this.cwComp2Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    [System.ComponentModel.DefaultValueAttribute("")]
    public string CwComp3 {
        get {
            return this.cwComp3Field;
        }
        set {
            this.cwComp3Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    [System.ComponentModel.DefaultValueAttribute("")]
    public string CwComp4 {
        get {
            return this.cwComp4Field;
        }
        set {
            this.cwComp4Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    [System.ComponentModel.DefaultValueAttribute("")]
    public string CwComp5 {
        get {
            return this.cwComp5Field;
        }
        set {
            this.cwComp5Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    [System.ComponentModel.DefaultValueAttribute("")]
    public string CwComp6 {
        get {
            return this.cwComp6Field;
        }
        set {
            this.cwComp6Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    [System.ComponentModel.DefaultValueAttribute("")]
    public string CwComp7 {
        get {
            return this.cwComp7Field;
        }
        set {
            this.cwComp7Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    [System.ComponentModel.DefaultValueAttribute("")]
    public string CwComp8 {
        get {
            return this.cwComp8Field;
        }
        set {
            this.cwComp8Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    [System.ComponentModel.DefaultValueAttribute("")]
    public string CwComp9 {
        get {
            return this.cwComp9Field;
        }
        set {
            this.cwComp9Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    [System.ComponentModel.DefaultValueAttribute("")]
    public string CwComp10 {
        get {
            return this.cwComp10Field;
        }
        set {
            this.cwComp10Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    [System.ComponentModel.DefaultValueAttribute("")]
    public string CwComp11 {
        get {
            return this.cwComp11Field;
        }
        set {
            this.cwComp11Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    [System.ComponentModel.DefaultValueAttribute("")]
    public string CwComp12 {
        get {
            return this.cwComp12Field;
        }
        set {
            this.cwComp12Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    [System.ComponentModel.DefaultValueAttribute("")]
    public string OwComp1 {
        get {
            return this.owComp1Field;
        }
        set {
            this.owComp1Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    [System.ComponentModel.DefaultValueAttribute("")]
    public string OwComp2 {
        get {
            return this.owComp2Field;
        }
        set {
            this.owComp2Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    [System.ComponentModel.DefaultValueAttribute("")]
    public string OwComp3 {
        get {
            return this.owComp3Field;
        }
        set {
            this.owComp3Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    [System.ComponentModel.DefaultValueAttribute("")]
    public string OwComp4 {
        get {
            return this.owComp4Field;
        }
        set {
            this.owComp4Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    [System.ComponentModel.DefaultValueAttribute("")]
    public string OwComp5 {
        get {
            return this.owComp5Field;
        }
        set {
            this.owComp5Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    [System.ComponentModel.DefaultValueAttribute("")]
    public string OwComp6 {
        get {
            return this.owComp6Field;
        }
        set {
            this.owComp6Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    [System.ComponentModel.DefaultValueAttribute("")]
    public string OwComp7 {
        get {
            return this.owComp7Field;
        }
        set {
            this.owComp7Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    [System.ComponentModel.DefaultValueAttribute("")]
    public string OwComp8 {
        get {
            return this.owComp8Field;
        }
        set {
            this.owComp8Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    [System.ComponentModel.DefaultValueAttribute("")]
    public string OwComp9 {
        get {
            return this.owComp9Field;
        }
        set {
            this.owComp9Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    [System.ComponentModel.DefaultValueAttribute("")]
    public string OwComp10 {
        get {
            return this.owComp10Field;
        }
        set {
            this.owComp10Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    [System.ComponentModel.DefaultValueAttribute("")]
    public string OwComp11 {
        get {
            return this.owComp11Field;
        }
        set {
            this.owComp11Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    [System.ComponentModel.DefaultValueAttribute("")]
    public string OwComp12 {
        get {
            return this.owComp12Field;
        }
        set {
            this.owComp12Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    [System.ComponentModel.DefaultValueAttribute("")]
    public string GwComp1 {
        get {
            return this.gwComp1Field;
        }
        set {
            this.gwComp1Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    [System.ComponentModel.DefaultValueAttribute("")]
    public string GwComp2 {
        get {
            return this.gwComp2Field;
        }
        set {
            this.gwComp2Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    [System.ComponentModel.DefaultValueAttribute("")]
    public string GwComp3 {
        get {
            return this.gwComp3Field;
        }
        set {
            this.gwComp3Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    [System.ComponentModel.DefaultValueAttribute("")]
    public string GwComp4 {
        get {
            return this.gwComp4Field;
        }
        set {
            this.gwComp4Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    [System.ComponentModel.DefaultValueAttribute("")]
    public string GwComp5 {
        get {
            return this.gwComp5Field;
        }
        set {
            this.gwComp5Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    [System.ComponentModel.DefaultValueAttribute("")]
    public string GwComp6 {
        get {
            return this.gwComp6Field;
        }
        set {
            this.gwComp6Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    [System.ComponentModel.DefaultValueAttribute("")]
    public string GwComp7 {
        get {
            return this.gwComp7Field;
        }
        set {
            this.gwComp7Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    [System.ComponentModel.DefaultValueAttribute("")]
    public string GwComp8 {
        get {
            return this.gwComp8Field;
        }
        set {
            this.gwComp8Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    [System.ComponentModel.DefaultValueAttribute("")]
    public string GwComp9 {
        get {
            return this.gwComp9Field;
        }
        set {
            this.gwComp9Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    [System.ComponentModel.DefaultValueAttribute("")]
    public string GwComp10 {
        get {
            return this.gwComp10Field;
        }
        set {
            this.gwComp10Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    [System.ComponentModel.DefaultValueAttribute("")]
    public string GwComp11 {
        get {
            return this.gwComp11Field;
        }
        set {
            this.gwComp11Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    [System.ComponentModel.DefaultValueAttribute("")]
    public string GwComp12 {
        get {
            return this.gwComp12Field;
        }
        set {
            this.gwComp12Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string RegisterName {
        get {
            return this.registerNameField;
        }
        set {
            this.registerNameField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string Assnbri {
        get {
            return this.assnbriField;
        }
        set {
            this.assnbriField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string Bknbr {
        get {
            return this.bknbrField;
        }
        set {
            this.bknbrField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string PercentAllocation {
        get {
            return this.percentAllocationField;
        }
        set {
            this.percentAllocationField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CapitalisedAmount {
        get {
            return this.capitalisedAmountField;
        }
        set {
            this.capitalisedAmountField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ProjBillGenerateSeparateBillInd {
        get {
            return this.projBillGenerateSeparateBillIndField;
        }
        set {
            this.projBillGenerateSeparateBillIndField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ProjBillType {
        get {
            return this.projBillTypeField;
        }
        set {
            this.projBillTypeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ProjBillMethod {
        get {
            return this.projBillMethodField;
        }
        set {
            this.projBillMethodField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ProjBillLdgCode {
        get {
            return this.projBillLdgCodeField;
        }
        set {
            this.projBillLdgCodeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ProjBillAccnbri {
        get {
            return this.projBillAccnbriField;
        }
        set {
            this.projBillAccnbriField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ProjBillAcctDescr {
        get {
            return this.projBillAcctDescrField;
        }
        set {
            this.projBillAcctDescrField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ProjBillDocDefnName {
        get {
            return this.projBillDocDefnNameField;
        }
        set {
            this.projBillDocDefnNameField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ProjBillVatRateCode {
        get {
            return this.projBillVatRateCodeField;
        }
        set {
            this.projBillVatRateCodeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ProjBillAccRevItemTypeInd {
        get {
            return this.projBillAccRevItemTypeIndField;
        }
        set {
            this.projBillAccRevItemTypeIndField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ProjBillAccRevLdgCode {
        get {
            return this.projBillAccRevLdgCodeField;
        }
        set {
            this.projBillAccRevLdgCodeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ProjBillAccRevAccnbri {
        get {
            return this.projBillAccRevAccnbriField;
        }
        set {
            this.projBillAccRevAccnbriField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ProjBillItemCode {
        get {
            return this.projBillItemCodeField;
        }
        set {
            this.projBillItemCodeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ProjBillLimitInd {
        get {
            return this.projBillLimitIndField;
        }
        set {
            this.projBillLimitIndField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ProjBillLimitAmt {
        get {
            return this.projBillLimitAmtField;
        }
        set {
            this.projBillLimitAmtField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ProjBillLimitRevEstInd {
        get {
            return this.projBillLimitRevEstIndField;
        }
        set {
            this.projBillLimitRevEstIndField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ProjBillComment {
        get {
            return this.projBillCommentField;
        }
        set {
            this.projBillCommentField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ProjBillTermsDays {
        get {
            return this.projBillTermsDaysField;
        }
        set {
            this.projBillTermsDaysField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ProjBillAddressCode {
        get {
            return this.projBillAddressCodeField;
        }
        set {
            this.projBillAddressCodeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ProjBillPrint {
        get {
            return this.projBillPrintField;
        }
        set {
            this.projBillPrintField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ProjBillFax {
        get {
            return this.projBillFaxField;
        }
        set {
            this.projBillFaxField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ProjBillEmail {
        get {
            return this.projBillEmailField;
        }
        set {
            this.projBillEmailField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ProjBillSuppressBill {
        get {
            return this.projBillSuppressBillField;
        }
        set {
            this.projBillSuppressBillField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ProjMilestoneBasis {
        get {
            return this.projMilestoneBasisField;
        }
        set {
            this.projMilestoneBasisField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ProjNarration {
        get {
            return this.projNarrationField;
        }
        set {
            this.projNarrationField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ProjStatus {
        get {
            return this.projStatusField;
        }
        set {
            this.projStatusField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ProjManager {
        get {
            return this.projManagerField;
        }
        set {
            this.projManagerField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ParentProjectCode {
        get {
            return this.parentProjectCodeField;
        }
        set {
            this.parentProjectCodeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string EstimatedProjStartDate {
        get {
            return this.estimatedProjStartDateField;
        }
        set {
            this.estimatedProjStartDateField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string EstimatedProjFinishDate {
        get {
            return this.estimatedProjFinishDateField;
        }
        set {
            this.estimatedProjFinishDateField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ProjectStartDate {
        get {
            return this.projectStartDateField;
        }
        set {
            this.projectStartDateField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ProjectFinishDate {
        get {
            return this.projectFinishDateField;
        }
        set {
            this.projectFinishDateField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ProjectLimitInd {
        get {
            return this.projectLimitIndField;
        }
        set {
            this.projectLimitIndField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ProjectLimitOpt {
        get {
            return this.projectLimitOptField;
        }
        set {
            this.projectLimitOptField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ProjectSelnCode1 {
        get {
            return this.projectSelnCode1Field;
        }
        set {
            this.projectSelnCode1Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ProjectSelnCode2 {
        get {
            return this.projectSelnCode2Field;
        }
        set {
            this.projectSelnCode2Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ProjectSelnCode3 {
        get {
            return this.projectSelnCode3Field;
        }
        set {
            this.projectSelnCode3Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ProjectSelnCode4 {
        get {
            return this.projectSelnCode4Field;
        }
        set {
            this.projectSelnCode4Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ProjectSelnCode5 {
        get {
            return this.projectSelnCode5Field;
        }
        set {
            this.projectSelnCode5Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ProjectSelnCode6 {
        get {
            return this.projectSelnCode6Field;
        }
        set {
            this.projectSelnCode6Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ProjectSelnCode7 {
        get {
            return this.projectSelnCode7Field;
        }
        set {
            this.projectSelnCode7Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ProjectSelnCode8 {
        get {
            return this.projectSelnCode8Field;
        }
        set {
            this.projectSelnCode8Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ProjectSelnCode9 {
        get {
            return this.projectSelnCode9Field;
        }
        set {
            this.projectSelnCode9Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ProjectSelnCode10 {
        get {
            return this.projectSelnCode10Field;
        }
        set {
            this.projectSelnCode10Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ProjectSelnCode11 {
        get {
            return this.projectSelnCode11Field;
        }
        set {
            this.projectSelnCode11Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ProjectSelnCode12 {
        get {
            return this.projectSelnCode12Field;
        }
        set {
            this.projectSelnCode12Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ProjectSelnCode13 {
        get {
            return this.projectSelnCode13Field;
        }
        set {
            this.projectSelnCode13Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ProjectSelnCode14 {
        get {
            return this.projectSelnCode14Field;
        }
        set {
            this.projectSelnCode14Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ProjectSelnCode15 {
        get {
            return this.projectSelnCode15Field;
        }
        set {
            this.projectSelnCode15Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ProjectSelnCode16 {
        get {
            return this.projectSelnCode16Field;
        }
        set {
            this.projectSelnCode16Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ProjectSelnCode17 {
        get {
            return this.projectSelnCode17Field;
        }
        set {
            this.projectSelnCode17Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ProjectSelnCode18 {
        get {
            return this.projectSelnCode18Field;
        }
        set {
            this.projectSelnCode18Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ProjectSelnCode19 {
        get {
            return this.projectSelnCode19Field;
        }
        set {
            this.projectSelnCode19Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ProjectSelnCode20 {
        get {
            return this.projectSelnCode20Field;
        }
        set {
            this.projectSelnCode20Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ProjectUserFld1 {
        get {
            return this.projectUserFld1Field;
        }
        set {
            this.projectUserFld1Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ProjectUserFld2 {
        get {
            return this.projectUserFld2Field;
        }
        set {
            this.projectUserFld2Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ProjectUserFld3 {
        get {
            return this.projectUserFld3Field;
        }
        set {
            this.projectUserFld3Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ProjectUserFld4 {
        get {
            return this.projectUserFld4Field;
        }
        set {
            this.projectUserFld4Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ProjectUserFld5 {
        get {
            return this.projectUserFld5Field;
        }
        set {
            this.projectUserFld5Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ProjectUserFld6 {
        get {
            return this.projectUserFld6Field;
        }
        set {
            this.projectUserFld6Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ProjectUserFld7 {
        get {
            return this.projectUserFld7Field;
        }
        set {
            this.projectUserFld7Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ProjectUserFld8 {
        get {
            return this.projectUserFld8Field;
        }
        set {
            this.projectUserFld8Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ProjectUserFld9 {
        get {
            return this.projectUserFld9Field;
        }
        set {
            this.projectUserFld9Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ProjectUserFld10 {
        get {
            return this.projectUserFld10Field;
        }
        set {
            this.projectUserFld10Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ProjectUserFld11 {
        get {
            return this.projectUserFld11Field;
        }
        set {
            this.projectUserFld11Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ProjectUserFld12 {
        get {
            return this.projectUserFld12Field;
        }
        set {
            this.projectUserFld12Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ProjectUserFld13 {
        get {
            return this.projectUserFld13Field;
        }
        set {
            this.projectUserFld13Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ProjectUserFld14 {
        get {
            return this.projectUserFld14Field;
        }
        set {
            this.projectUserFld14Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ProjectUserFld15 {
        get {
            return this.projectUserFld15Field;
        }
        set {
            this.projectUserFld15Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ProjectUserFld16 {
        get {
            return this.projectUserFld16Field;
        }
        set {
            this.projectUserFld16Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ProjectUserFld17 {
        get {
            return this.projectUserFld17Field;
        }
        set {
            this.projectUserFld17Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ProjectUserFld18 {
        get {
            return this.projectUserFld18Field;
        }
        set {
            this.projectUserFld18Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ProjectUserFld19 {
        get {
            return this.projectUserFld19Field;
        }
        set {
            this.projectUserFld19Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ProjectUserFld20 {
        get {
            return this.projectUserFld20Field;
        }
        set {
            this.projectUserFld20Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string WorkTypeSelnCode1 {
        get {
            return this.workTypeSelnCode1Field;
        }
        set {
            this.workTypeSelnCode1Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string WorkTypeSelnCode2 {
        get {
            return this.workTypeSelnCode2Field;
        }
        set {
            this.workTypeSelnCode2Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string WorkTypeSelnCode3 {
        get {
            return this.workTypeSelnCode3Field;
        }
        set {
            this.workTypeSelnCode3Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string WorkTypeSelnCode4 {
        get {
            return this.workTypeSelnCode4Field;
        }
        set {
            this.workTypeSelnCode4Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string WorkTypeSelnCode5 {
        get {
            return this.workTypeSelnCode5Field;
        }
        set {
            this.workTypeSelnCode5Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string WorkTypeSelnCode6 {
        get {
            return this.workTypeSelnCode6Field;
        }
        set {
            this.workTypeSelnCode6Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string WorkTypeSelnCode7 {
        get {
            return this.workTypeSelnCode7Field;
        }
        set {
            this.workTypeSelnCode7Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string WorkTypeSelnCode8 {
        get {
            return this.workTypeSelnCode8Field;
        }
        set {
            this.workTypeSelnCode8Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string WorkTypeSelnCode9 {
        get {
            return this.workTypeSelnCode9Field;
        }
        set {
            this.workTypeSelnCode9Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string WorkTypeSelnCode10 {
        get {
            return this.workTypeSelnCode10Field;
        }
        set {
            this.workTypeSelnCode10Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string WorkTypeSelnCode11 {
        get {
            return this.workTypeSelnCode11Field;
        }
        set {
            this.workTypeSelnCode11Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string WorkTypeSelnCode12 {
        get {
            return this.workTypeSelnCode12Field;
        }
        set {
            this.workTypeSelnCode12Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string WorkTypeSelnCode13 {
        get {
            return this.workTypeSelnCode13Field;
        }
        set {
            this.workTypeSelnCode13Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string WorkTypeSelnCode14 {
        get {
            return this.workTypeSelnCode14Field;
        }
        set {
            this.workTypeSelnCode14Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string WorkTypeSelnCode15 {
        get {
            return this.workTypeSelnCode15Field;
        }
        set {
            this.workTypeSelnCode15Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string WorkTypeSelnCode16 {
        get {
            return this.workTypeSelnCode16Field;
        }
        set {
            this.workTypeSelnCode16Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string WorkTypeSelnCode17 {
        get {
            return this.workTypeSelnCode17Field;
        }
        set {
            this.workTypeSelnCode17Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string WorkTypeSelnCode18 {
        get {
            return this.workTypeSelnCode18Field;
        }
        set {
            this.workTypeSelnCode18Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string WorkTypeSelnCode19 {
        get {
            return this.workTypeSelnCode19Field;
        }
        set {
            this.workTypeSelnCode19Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string WorkTypeSelnCode20 {
        get {
            return this.workTypeSelnCode20Field;
        }
        set {
            this.workTypeSelnCode20Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string WorkTypeUserFldAlpha1 {
        get {
            return this.workTypeUserFldAlpha1Field;
        }
        set {
            this.workTypeUserFldAlpha1Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string WorkTypeUserFldAlpha2 {
        get {
            return this.workTypeUserFldAlpha2Field;
        }
        set {
            this.workTypeUserFldAlpha2Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string WorkTypeUserFldAlpha3 {
        get {
            return this.workTypeUserFldAlpha3Field;
        }
        set {
            this.workTypeUserFldAlpha3Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string WorkTypeUserFldAlpha4 {
        get {
            return this.workTypeUserFldAlpha4Field;
        }
        set {
            this.workTypeUserFldAlpha4Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string WorkTypeUserFldAlpha5 {
        get {
            return this.workTypeUserFldAlpha5Field;
        }
        set {
            this.workTypeUserFldAlpha5Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string WorkTypeUserFldAlpha6 {
        get {
            return this.workTypeUserFldAlpha6Field;
        }
        set {
            this.workTypeUserFldAlpha6Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string WorkTypeUserFldAlpha7 {
        get {
            return this.workTypeUserFldAlpha7Field;
        }
        set {
            this.workTypeUserFldAlpha7Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string WorkTypeUserFldAlpha8 {
        get {
            return this.workTypeUserFldAlpha8Field;
        }
        set {
            this.workTypeUserFldAlpha8Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string WorkTypeUserFldAlpha9 {
        get {
            return this.workTypeUserFldAlpha9Field;
        }
        set {
            this.workTypeUserFldAlpha9Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string WorkTypeUserFldAlpha10 {
        get {
            return this.workTypeUserFldAlpha10Field;
        }
        set {
            this.workTypeUserFldAlpha10Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string WorkTypeUserFldAlpha11 {
        get {
            return this.workTypeUserFldAlpha11Field;
        }
        set {
            this.workTypeUserFldAlpha11Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string WorkTypeUserFldAlpha12 {
        get {
            return this.workTypeUserFldAlpha12Field;
        }
        set {
            this.workTypeUserFldAlpha12Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string WorkTypeUserFldAlpha13 {
        get {
            return this.workTypeUserFldAlpha13Field;
        }
        set {
            this.workTypeUserFldAlpha13Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string WorkTypeUserFldAlpha14 {
        get {
            return this.workTypeUserFldAlpha14Field;
        }
        set {
            this.workTypeUserFldAlpha14Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string WorkTypeUserFldAlpha15 {
        get {
            return this.workTypeUserFldAlpha15Field;
        }
        set {
            this.workTypeUserFldAlpha15Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string WorkTypeUserFldAlpha16 {
        get {
            return this.workTypeUserFldAlpha16Field;
        }
        set {
            this.workTypeUserFldAlpha16Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string WorkTypeUserFldAlpha17 {
        get {
            return this.workTypeUserFldAlpha17Field;
        }
        set {
            this.workTypeUserFldAlpha17Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string WorkTypeUserFldAlpha18 {
        get {
            return this.workTypeUserFldAlpha18Field;
        }
        set {
            this.workTypeUserFldAlpha18Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string WorkTypeUserFldAlpha19 {
        get {
            return this.workTypeUserFldAlpha19Field;
        }
        set {
            this.workTypeUserFldAlpha19Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string WorkTypeUserFldAlpha20 {
        get {
            return this.workTypeUserFldAlpha20Field;
        }
        set {
            this.workTypeUserFldAlpha20Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string WorkTypeUserFldNumeric1 {
        get {
            return this.workTypeUserFldNumeric1Field;
        }
        set {
            this.workTypeUserFldNumeric1Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string WorkTypeUserFldNumeric2 {
        get {
            return this.workTypeUserFldNumeric2Field;
        }
        set {
            this.workTypeUserFldNumeric2Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string WorkTypeUserFldNumeric3 {
        get {
            return this.workTypeUserFldNumeric3Field;
        }
        set {
            this.workTypeUserFldNumeric3Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string WorkTypeUserFldNumeric4 {
        get {
            return this.workTypeUserFldNumeric4Field;
        }
        set {
            this.workTypeUserFldNumeric4Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string WorkTypeUserFldNumeric5 {
        get {
            return this.workTypeUserFldNumeric5Field;
        }
        set {
            this.workTypeUserFldNumeric5Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string WorkTypeUserFldNumeric6 {
        get {
            return this.workTypeUserFldNumeric6Field;
        }
        set {
            this.workTypeUserFldNumeric6Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string WorkTypeUserFldNumeric7 {
        get {
            return this.workTypeUserFldNumeric7Field;
        }
        set {
            this.workTypeUserFldNumeric7Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string WorkTypeUserFldNumeric8 {
        get {
            return this.workTypeUserFldNumeric8Field;
        }
        set {
            this.workTypeUserFldNumeric8Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string WorkTypeUserFldNumeric9 {
        get {
            return this.workTypeUserFldNumeric9Field;
        }
        set {
            this.workTypeUserFldNumeric9Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string WorkTypeUserFldNumeric10 {
        get {
            return this.workTypeUserFldNumeric10Field;
        }
        set {
            this.workTypeUserFldNumeric10Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string WorkTypeUserFldNumeric11 {
        get {
            return this.workTypeUserFldNumeric11Field;
        }
        set {
            this.workTypeUserFldNumeric11Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string WorkTypeUserFldNumeric12 {
        get {
            return this.workTypeUserFldNumeric12Field;
        }
        set {
            this.workTypeUserFldNumeric12Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string WorkTypeUserFldNumeric13 {
        get {
            return this.workTypeUserFldNumeric13Field;
        }
        set {
            this.workTypeUserFldNumeric13Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string WorkTypeUserFldNumeric14 {
        get {
            return this.workTypeUserFldNumeric14Field;
        }
        set {
            this.workTypeUserFldNumeric14Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string WorkTypeUserFldNumeric15 {
        get {
            return this.workTypeUserFldNumeric15Field;
        }
        set {
            this.workTypeUserFldNumeric15Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string WorkTypeUserFldNumeric16 {
        get {
            return this.workTypeUserFldNumeric16Field;
        }
        set {
            this.workTypeUserFldNumeric16Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string WorkTypeUserFldNumeric17 {
        get {
            return this.workTypeUserFldNumeric17Field;
        }
        set {
            this.workTypeUserFldNumeric17Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string WorkTypeUserFldNumeric18 {
        get {
            return this.workTypeUserFldNumeric18Field;
        }
        set {
            this.workTypeUserFldNumeric18Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string WorkTypeUserFldNumeric19 {
        get {
            return this.workTypeUserFldNumeric19Field;
        }
        set {
            this.workTypeUserFldNumeric19Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string WorkTypeUserFldNumeric20 {
        get {
            return this.workTypeUserFldNumeric20Field;
        }
        set {
            this.workTypeUserFldNumeric20Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string WorkTypeUserFldDate1 {
        get {
            return this.workTypeUserFldDate1Field;
        }
        set {
            this.workTypeUserFldDate1Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string WorkTypeUserFldDate2 {
        get {
            return this.workTypeUserFldDate2Field;
        }
        set {
            this.workTypeUserFldDate2Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string WorkTypeUserFldDate3 {
        get {
            return this.workTypeUserFldDate3Field;
        }
        set {
            this.workTypeUserFldDate3Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string WorkTypeUserFldDate4 {
        get {
            return this.workTypeUserFldDate4Field;
        }
        set {
            this.workTypeUserFldDate4Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string WorkTypeUserFldDate5 {
        get {
            return this.workTypeUserFldDate5Field;
        }
        set {
            this.workTypeUserFldDate5Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string WorkTypeUserFldDate6 {
        get {
            return this.workTypeUserFldDate6Field;
        }
        set {
            this.workTypeUserFldDate6Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string WorkTypeUserFldDate7 {
        get {
            return this.workTypeUserFldDate7Field;
        }
        set {
            this.workTypeUserFldDate7Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string WorkTypeUserFldDate8 {
        get {
            return this.workTypeUserFldDate8Field;
        }
        set {
            this.workTypeUserFldDate8Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string WorkTypeUserFldDate9 {
        get {
            return this.workTypeUserFldDate9Field;
        }
        set {
            this.workTypeUserFldDate9Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string WorkTypeUserFldDate10 {
        get {
            return this.workTypeUserFldDate10Field;
        }
        set {
            this.workTypeUserFldDate10Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string WorkTypeUserFldDate11 {
        get {
            return this.workTypeUserFldDate11Field;
        }
        set {
            this.workTypeUserFldDate11Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string WorkTypeUserFldDate12 {
        get {
            return this.workTypeUserFldDate12Field;
        }
        set {
            this.workTypeUserFldDate12Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string WorkTypeUserFldDate13 {
        get {
            return this.workTypeUserFldDate13Field;
        }
        set {
            this.workTypeUserFldDate13Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string WorkTypeUserFldDate14 {
        get {
            return this.workTypeUserFldDate14Field;
        }
        set {
            this.workTypeUserFldDate14Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string WorkTypeUserFldDate15 {
        get {
            return this.workTypeUserFldDate15Field;
        }
        set {
            this.workTypeUserFldDate15Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string WorkTypeUserFldDate16 {
        get {
            return this.workTypeUserFldDate16Field;
        }
        set {
            this.workTypeUserFldDate16Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string WorkTypeUserFldDate17 {
        get {
            return this.workTypeUserFldDate17Field;
        }
        set {
            this.workTypeUserFldDate17Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string WorkTypeUserFldDate18 {
        get {
            return this.workTypeUserFldDate18Field;
        }
        set {
            this.workTypeUserFldDate18Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string WorkTypeUserFldDate19 {
        get {
            return this.workTypeUserFldDate19Field;
        }
        set {
            this.workTypeUserFldDate19Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string WorkTypeUserFldDate20 {
        get {
            return this.workTypeUserFldDate20Field;
        }
        set {
            this.workTypeUserFldDate20Field = value;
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
    public string Vers {
        get {
            return this.versField;
        }
        set {
            this.versField = value;
        }
    }
}
}

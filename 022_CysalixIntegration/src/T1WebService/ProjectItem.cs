namespace Cysalix.Integration.T1WebService {
    

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TechnologyOneCorp.com/T1.W1.Public/Services")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ProjectSummaryV2))]
    public partial class ProjectItem {
        
        private string workSystemNameField;

        private string projectCodeField;

        private string descriptionField;

        private string narrationField;

        private string projectStatusField;

        private string projectApprStatusField;

        private string templateIndField;

        private string capitalWorkIndField;

        private string operatingWorkIndField;

        private string generalWorkIndField;

        private string outstandingCapitalCostOptnField;

        private string projectManagerField;

        private string parentProjectCodeField;

        private string estimatedStartDateField;

        private string estimatedFinishDateField;

        private string projectStartDateField;

        private string projectFinishDateField;

        private string percentCompleteField;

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

        private string userFld1Field;

        private string userFld2Field;

        private string userFld3Field;

        private string userFld4Field;

        private string userFld5Field;

        private string userFld6Field;

        private string userFld7Field;

        private string userFld8Field;

        private string userFld9Field;

        private string userFld10Field;

        private string userFld11Field;

        private string userFld12Field;

        private string userFld13Field;

        private string userFld14Field;

        private string userFld15Field;

        private string userFld16Field;

        private string userFld17Field;

        private string userFld18Field;

        private string userFld19Field;

        private string userFld20Field;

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

        private string budgetAmount1Field;

        private string forecastAmount1Field;

        private string actualCommitmentAmount1Field;

        private string actualAmount1Field;

        private string actualTotalAmount1Field;

        private string revisedEstimateAmount1Field;

        private string actualTotalvsBudgetVarField;

        private string actualTotalvsBudgetVarPerField;

        private string actualTotalvsForecastVarField;

        private string actualTotalvsForecastVarPerField;

        private string actualTotalvsRevisedEstVarField;

        private string actualTotalvsRevisedEstVarPerField;

        private string revisedEstvsBudgetVarField;

        private string revisedEstvsBudgetVarPerField;

        private string forecastvsBudgetVarField;

        private string forecastvsBudgetVarPerField;

        private string forecastvsRevisedEstVarField;

        private string forecastvsRevisedEstVarPerField;

        private string actualTotal_ForecastVsBudgetVarField;

        private string actualTotal_ForecastVsBudgetVarPerField;

        private string actualTotal_ForecastVsRevisedEstVarField;

        private string actualTotal_ForecastVsRevisedEstVarPerField;

        private string forceActivityBudgetRateIndField;

        private string forceActivityBudgetRateOptionField;

        private string projectBillingTypeField;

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

        private string defaultInvoiceLdgCodeField;

        private string defaultInvoiceAccnbriField;

        private string defaultInvoiceDocDefnNameField;

        private string defaultVatRateCodeField;

        private string defaultRevenueItemCodeField;

        private string defaultRechargeLdgCodeField;

        private string defaultRechargeAccnbriField;

        private string defaultRechargeDocDefnNameField;

        private string defaultRechargeItemCodeField;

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

        private string revenueRecognitionIndField;

        private string revenueLdgCodeField;

        private string revenueAccnbriField;

        private string revenueDocDefnNameField;

        private string revenueVATRateCodeField;

        private string revenueItemCodeField;

        private string revenueLimitIndField;

        private string revenueLimitAmtField;

        private string revenueLimitRevEstIndField;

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
        public string ProjectCode {
            get {
                return this.projectCodeField;
            }
            set {
                this.projectCodeField = value;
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
        public string ProjectStatus {
            get {
                return this.projectStatusField;
            }
            set {
                this.projectStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ProjectApprStatus {
            get {
                return this.projectApprStatusField;
            }
            set {
                this.projectApprStatusField = value;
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
        public string CapitalWorkInd {
            get {
                return this.capitalWorkIndField;
            }
            set {
                this.capitalWorkIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string OperatingWorkInd {
            get {
                return this.operatingWorkIndField;
            }
            set {
                this.operatingWorkIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string GeneralWorkInd {
            get {
                return this.generalWorkIndField;
            }
            set {
                this.generalWorkIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string OutstandingCapitalCostOptn {
            get {
                return this.outstandingCapitalCostOptnField;
            }
            set {
                this.outstandingCapitalCostOptnField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ProjectManager {
            get {
                return this.projectManagerField;
            }
            set {
                this.projectManagerField = value;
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
        public string PercentComplete {
            get {
                return this.percentCompleteField;
            }
            set {
                this.percentCompleteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SelnCode1 {
            get {
                return this.selnCode1Field;
            }
            set {
                this.selnCode1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SelnCode2 {
            get {
                return this.selnCode2Field;
            }
            set {
                this.selnCode2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SelnCode3 {
            get {
                return this.selnCode3Field;
            }
            set {
                this.selnCode3Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SelnCode4 {
            get {
                return this.selnCode4Field;
            }
            set {
                this.selnCode4Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SelnCode5 {
            get {
                return this.selnCode5Field;
            }
            set {
                this.selnCode5Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SelnCode6 {
            get {
                return this.selnCode6Field;
            }
            set {
                this.selnCode6Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SelnCode7 {
            get {
                return this.selnCode7Field;
            }
            set {
                this.selnCode7Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SelnCode8 {
            get {
                return this.selnCode8Field;
            }
            set {
                this.selnCode8Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SelnCode9 {
            get {
                return this.selnCode9Field;
            }
            set {
                this.selnCode9Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SelnCode10 {
            get {
                return this.selnCode10Field;
            }
            set {
                this.selnCode10Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SelnCode11 {
            get {
                return this.selnCode11Field;
            }
            set {
                this.selnCode11Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SelnCode12 {
            get {
                return this.selnCode12Field;
            }
            set {
                this.selnCode12Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SelnCode13 {
            get {
                return this.selnCode13Field;
            }
            set {
                this.selnCode13Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SelnCode14 {
            get {
                return this.selnCode14Field;
            }
            set {
                this.selnCode14Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SelnCode15 {
            get {
                return this.selnCode15Field;
            }
            set {
                this.selnCode15Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SelnCode16 {
            get {
                return this.selnCode16Field;
            }
            set {
                this.selnCode16Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SelnCode17 {
            get {
                return this.selnCode17Field;
            }
            set {
                this.selnCode17Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SelnCode18 {
            get {
                return this.selnCode18Field;
            }
            set {
                this.selnCode18Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SelnCode19 {
            get {
                return this.selnCode19Field;
            }
            set {
                this.selnCode19Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SelnCode20 {
            get {
                return this.selnCode20Field;
            }
            set {
                this.selnCode20Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string UserFld1 {
            get {
                return this.userFld1Field;
            }
            set {
                this.userFld1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string UserFld2 {
            get {
                return this.userFld2Field;
            }
            set {
                this.userFld2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string UserFld3 {
            get {
                return this.userFld3Field;
            }
            set {
                this.userFld3Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string UserFld4 {
            get {
                return this.userFld4Field;
            }
            set {
                this.userFld4Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string UserFld5 {
            get {
                return this.userFld5Field;
            }
            set {
                this.userFld5Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string UserFld6 {
            get {
                return this.userFld6Field;
            }
            set {
                this.userFld6Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string UserFld7 {
            get {
                return this.userFld7Field;
            }
            set {
                this.userFld7Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string UserFld8 {
            get {
                return this.userFld8Field;
            }
            set {
                this.userFld8Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string UserFld9 {
            get {
                return this.userFld9Field;
            }
            set {
                this.userFld9Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string UserFld10 {
            get {
                return this.userFld10Field;
            }
            set {
                this.userFld10Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string UserFld11 {
            get {
                return this.userFld11Field;
            }
            set {
                this.userFld11Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string UserFld12 {
            get {
                return this.userFld12Field;
            }
            set {
                this.userFld12Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string UserFld13 {
            get {
                return this.userFld13Field;
            }
            set {
                this.userFld13Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string UserFld14 {
            get {
                return this.userFld14Field;
            }
            set {
                this.userFld14Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string UserFld15 {
            get {
                return this.userFld15Field;
            }
            set {
                this.userFld15Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string UserFld16 {
            get {
                return this.userFld16Field;
            }
            set {
                this.userFld16Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string UserFld17 {
            get {
                return this.userFld17Field;
            }
            set {
                this.userFld17Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string UserFld18 {
            get {
                return this.userFld18Field;
            }
            set {
                this.userFld18Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string UserFld19 {
            get {
                return this.userFld19Field;
            }
            set {
                this.userFld19Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string UserFld20 {
            get {
                return this.userFld20Field;
            }
            set {
                this.userFld20Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CwComp1 {
            get {
                return this.cwComp1Field;
            }
            set {
                this.cwComp1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CwComp2 {
            get {
                return this.cwComp2Field;
            }
            set {
                this.cwComp2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CwComp3 {
            get {
                return this.cwComp3Field;
            }
            set {
                this.cwComp3Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CwComp4 {
            get {
                return this.cwComp4Field;
            }
            set {
                this.cwComp4Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CwComp5 {
            get {
                return this.cwComp5Field;
            }
            set {
                this.cwComp5Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CwComp6 {
            get {
                return this.cwComp6Field;
            }
            set {
                this.cwComp6Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CwComp7 {
            get {
                return this.cwComp7Field;
            }
            set {
                this.cwComp7Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CwComp8 {
            get {
                return this.cwComp8Field;
            }
            set {
                this.cwComp8Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CwComp9 {
            get {
                return this.cwComp9Field;
            }
            set {
                this.cwComp9Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CwComp10 {
            get {
                return this.cwComp10Field;
            }
            set {
                this.cwComp10Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CwComp11 {
            get {
                return this.cwComp11Field;
            }
            set {
                this.cwComp11Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CwComp12 {
            get {
                return this.cwComp12Field;
            }
            set {
                this.cwComp12Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string OwComp1 {
            get {
                return this.owComp1Field;
            }
            set {
                this.owComp1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string OwComp2 {
            get {
                return this.owComp2Field;
            }
            set {
                this.owComp2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string OwComp3 {
            get {
                return this.owComp3Field;
            }
            set {
                this.owComp3Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string OwComp4 {
            get {
                return this.owComp4Field;
            }
            set {
                this.owComp4Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string OwComp5 {
            get {
                return this.owComp5Field;
            }
            set {
                this.owComp5Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string OwComp6 {
            get {
                return this.owComp6Field;
            }
            set {
                this.owComp6Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string OwComp7 {
            get {
                return this.owComp7Field;
            }
            set {
                this.owComp7Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string OwComp8 {
            get {
                return this.owComp8Field;
            }
            set {
                this.owComp8Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string OwComp9 {
            get {
                return this.owComp9Field;
            }
            set {
                this.owComp9Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string OwComp10 {
            get {
                return this.owComp10Field;
            }
            set {
                this.owComp10Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string OwComp11 {
            get {
                return this.owComp11Field;
            }
            set {
                this.owComp11Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string OwComp12 {
            get {
                return this.owComp12Field;
            }
            set {
                this.owComp12Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string GwComp1 {
            get {
                return this.gwComp1Field;
            }
            set {
                this.gwComp1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string GwComp2 {
            get {
                return this.gwComp2Field;
            }
            set {
                this.gwComp2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string GwComp3 {
            get {
                return this.gwComp3Field;
            }
            set {
                this.gwComp3Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string GwComp4 {
            get {
                return this.gwComp4Field;
            }
            set {
                this.gwComp4Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string GwComp5 {
            get {
                return this.gwComp5Field;
            }
            set {
                this.gwComp5Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string GwComp6 {
            get {
                return this.gwComp6Field;
            }
            set {
                this.gwComp6Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string GwComp7 {
            get {
                return this.gwComp7Field;
            }
            set {
                this.gwComp7Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string GwComp8 {
            get {
                return this.gwComp8Field;
            }
            set {
                this.gwComp8Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string GwComp9 {
            get {
                return this.gwComp9Field;
            }
            set {
                this.gwComp9Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string GwComp10 {
            get {
                return this.gwComp10Field;
            }
            set {
                this.gwComp10Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string GwComp11 {
            get {
                return this.gwComp11Field;
            }
            set {
                this.gwComp11Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string GwComp12 {
            get {
                return this.gwComp12Field;
            }
            set {
                this.gwComp12Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BudgetAmount1 {
            get {
                return this.budgetAmount1Field;
            }
            set {
                this.budgetAmount1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ForecastAmount1 {
            get {
                return this.forecastAmount1Field;
            }
            set {
                this.forecastAmount1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ActualCommitmentAmount1 {
            get {
                return this.actualCommitmentAmount1Field;
            }
            set {
                this.actualCommitmentAmount1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ActualAmount1 {
            get {
                return this.actualAmount1Field;
            }
            set {
                this.actualAmount1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ActualTotalAmount1 {
            get {
                return this.actualTotalAmount1Field;
            }
            set {
                this.actualTotalAmount1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RevisedEstimateAmount1 {
            get {
                return this.revisedEstimateAmount1Field;
            }
            set {
                this.revisedEstimateAmount1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ActualTotalvsBudgetVar {
            get {
                return this.actualTotalvsBudgetVarField;
            }
            set {
                this.actualTotalvsBudgetVarField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ActualTotalvsBudgetVarPer {
            get {
                return this.actualTotalvsBudgetVarPerField;
            }
            set {
                this.actualTotalvsBudgetVarPerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ActualTotalvsForecastVar {
            get {
                return this.actualTotalvsForecastVarField;
            }
            set {
                this.actualTotalvsForecastVarField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ActualTotalvsForecastVarPer {
            get {
                return this.actualTotalvsForecastVarPerField;
            }
            set {
                this.actualTotalvsForecastVarPerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ActualTotalvsRevisedEstVar {
            get {
                return this.actualTotalvsRevisedEstVarField;
            }
            set {
                this.actualTotalvsRevisedEstVarField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ActualTotalvsRevisedEstVarPer {
            get {
                return this.actualTotalvsRevisedEstVarPerField;
            }
            set {
                this.actualTotalvsRevisedEstVarPerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RevisedEstvsBudgetVar {
            get {
                return this.revisedEstvsBudgetVarField;
            }
            set {
                this.revisedEstvsBudgetVarField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RevisedEstvsBudgetVarPer {
            get {
                return this.revisedEstvsBudgetVarPerField;
            }
            set {
                this.revisedEstvsBudgetVarPerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ForecastvsBudgetVar {
            get {
                return this.forecastvsBudgetVarField;
            }
            set {
                this.forecastvsBudgetVarField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ForecastvsBudgetVarPer {
            get {
                return this.forecastvsBudgetVarPerField;
            }
            set {
                this.forecastvsBudgetVarPerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ForecastvsRevisedEstVar {
            get {
                return this.forecastvsRevisedEstVarField;
            }
            set {
                this.forecastvsRevisedEstVarField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ForecastvsRevisedEstVarPer {
            get {
                return this.forecastvsRevisedEstVarPerField;
            }
            set {
                this.forecastvsRevisedEstVarPerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ActualTotal_ForecastVsBudgetVar {
            get {
                return this.actualTotal_ForecastVsBudgetVarField;
            }
            set {
                this.actualTotal_ForecastVsBudgetVarField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ActualTotal_ForecastVsBudgetVarPer {
            get {
                return this.actualTotal_ForecastVsBudgetVarPerField;
            }
            set {
                this.actualTotal_ForecastVsBudgetVarPerField = value;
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
        public string ForceActivityBudgetRateInd {
            get {
                return this.forceActivityBudgetRateIndField;
            }
            set {
                this.forceActivityBudgetRateIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ForceActivityBudgetRateOption {
            get {
                return this.forceActivityBudgetRateOptionField;
            }
            set {
                this.forceActivityBudgetRateOptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ProjectBillingType {
            get {
                return this.projectBillingTypeField;
            }
            set {
                this.projectBillingTypeField = value;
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
        public string BillingItemCode {
            get {
                return this.billingItemCodeField;
            }
            set {
                this.billingItemCodeField = value;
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
        public string DefaultInvoiceLdgCode {
            get {
                return this.defaultInvoiceLdgCodeField;
            }
            set {
                this.defaultInvoiceLdgCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DefaultInvoiceAccnbri {
            get {
                return this.defaultInvoiceAccnbriField;
            }
            set {
                this.defaultInvoiceAccnbriField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DefaultInvoiceDocDefnName {
            get {
                return this.defaultInvoiceDocDefnNameField;
            }
            set {
                this.defaultInvoiceDocDefnNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DefaultVatRateCode {
            get {
                return this.defaultVatRateCodeField;
            }
            set {
                this.defaultVatRateCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DefaultRevenueItemCode {
            get {
                return this.defaultRevenueItemCodeField;
            }
            set {
                this.defaultRevenueItemCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DefaultRechargeLdgCode {
            get {
                return this.defaultRechargeLdgCodeField;
            }
            set {
                this.defaultRechargeLdgCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DefaultRechargeAccnbri {
            get {
                return this.defaultRechargeAccnbriField;
            }
            set {
                this.defaultRechargeAccnbriField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DefaultRechargeDocDefnName {
            get {
                return this.defaultRechargeDocDefnNameField;
            }
            set {
                this.defaultRechargeDocDefnNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DefaultRechargeItemCode {
            get {
                return this.defaultRechargeItemCodeField;
            }
            set {
                this.defaultRechargeItemCodeField = value;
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
        public string BillEmailAttach {
            get {
                return this.billEmailAttachField;
            }
            set {
                this.billEmailAttachField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BillEmailSep {
            get {
                return this.billEmailSepField;
            }
            set {
                this.billEmailSepField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BillEmailQuote {
            get {
                return this.billEmailQuoteField;
            }
            set {
                this.billEmailQuoteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BillExportInd {
            get {
                return this.billExportIndField;
            }
            set {
                this.billExportIndField = value;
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
        public string RevenueRecognitionInd {
            get {
                return this.revenueRecognitionIndField;
            }
            set {
                this.revenueRecognitionIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RevenueLdgCode {
            get {
                return this.revenueLdgCodeField;
            }
            set {
                this.revenueLdgCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RevenueAccnbri {
            get {
                return this.revenueAccnbriField;
            }
            set {
                this.revenueAccnbriField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RevenueDocDefnName {
            get {
                return this.revenueDocDefnNameField;
            }
            set {
                this.revenueDocDefnNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RevenueVATRateCode {
            get {
                return this.revenueVATRateCodeField;
            }
            set {
                this.revenueVATRateCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RevenueItemCode {
            get {
                return this.revenueItemCodeField;
            }
            set {
                this.revenueItemCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RevenueLimitInd {
            get {
                return this.revenueLimitIndField;
            }
            set {
                this.revenueLimitIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RevenueLimitAmt {
            get {
                return this.revenueLimitAmtField;
            }
            set {
                this.revenueLimitAmtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RevenueLimitRevEstInd {
            get {
                return this.revenueLimitRevEstIndField;
            }
            set {
                this.revenueLimitRevEstIndField = value;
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
    }
}

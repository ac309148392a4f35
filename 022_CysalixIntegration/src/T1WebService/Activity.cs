#pragma warning disable 1591

namespace Cysalix.Integration.T1WebService {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TechnologyOneCorp.com/T1.W1.Public/Services")]
    public partial class ActivityItem {
        
        private string workSystemNameField;
        
        private string activityCodeField;
        
        private string activityDescrField;
        
        private string activityNarrField;
        
        private string activityStatusField;
        
        private string costUOMField;
        
        private string costRateAmtField;
        
        private string costRateCodeField;
        
        private string revenueUOMField;
        
        private string revenueRateAmtField;
        
        private string revenueRateCodeField;
        
        private string createUserField;
        
        private string createDateField;
        
        private string createTimeField;
        
        private string createDateTimeField;
        
        private string lastModUserField;
        
        private string lastModDateField;
        
        private string lastModTimeField;
        
        private string lastModDateTimeField;
        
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

        public ActivityItem() {
            this.selnCode1Field = "";
            this.selnCode2Field = "";
            this.selnCode3Field = "";
            this.selnCode4Field = "";
            this.selnCode5Field = "";
            this.selnCode6Field = "";
            this.selnCode7Field = "";
            this.selnCode8Field = "";
            this.selnCode9Field = "";
            this.selnCode10Field = "";
            this.userFld1Field = "";
            this.userFld2Field = "";
            this.userFld3Field = "";
            this.userFld4Field = "";
            this.userFld5Field = "";
            this.userFld6Field = "";
            this.userFld7Field = "";
            this.userFld8Field = "";
            this.userFld9Field = "";
            this.userFld10Field = "";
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
        public string ActivityCode {
            get {
                return this.activityCodeField;
            }
            set {
                this.activityCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ActivityDescr {
            get {
                return this.activityDescrField;
            }
            set {
                this.activityDescrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ActivityNarr {
            get {
                return this.activityNarrField;
            }
            set {
                this.activityNarrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ActivityStatus {
            get {
                return this.activityStatusField;
            }
            set {
                this.activityStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CostUOM {
            get {
                return this.costUOMField;
            }
            set {
                this.costUOMField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CostRateAmt {
            get {
                return this.costRateAmtField;
            }
            set {
                this.costRateAmtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CostRateCode {
            get {
                return this.costRateCodeField;
            }
            set {
                this.costRateCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RevenueUOM {
            get {
                return this.revenueUOMField;
            }
            set {
                this.revenueUOMField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RevenueRateAmt {
            get {
                return this.revenueRateAmtField;
            }
            set {
                this.revenueRateAmtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RevenueRateCode {
            get {
                return this.revenueRateCodeField;
            }
            set {
                this.revenueRateCodeField = value;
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
        [System.ComponentModel.DefaultValueAttribute("")]
        public string SelnCode1 {
            get {
                return this.selnCode1Field;
            }
            set {
                this.selnCode1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string SelnCode2 {
            get {
                return this.selnCode2Field;
            }
            set {
                this.selnCode2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string SelnCode3 {
            get {
                return this.selnCode3Field;
            }
            set {
                this.selnCode3Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string SelnCode4 {
            get {
                return this.selnCode4Field;
            }
            set {
                this.selnCode4Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string SelnCode5 {
            get {
                return this.selnCode5Field;
            }
            set {
                this.selnCode5Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string SelnCode6 {
            get {
                return this.selnCode6Field;
            }
            set {
                this.selnCode6Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string SelnCode7 {
            get {
                return this.selnCode7Field;
            }
            set {
                this.selnCode7Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string SelnCode8 {
            get {
                return this.selnCode8Field;
            }
            set {
                this.selnCode8Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string SelnCode9 {
            get {
                return this.selnCode9Field;
            }
            set {
                this.selnCode9Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string SelnCode10 {
            get {
                return this.selnCode10Field;
            }
            set {
                this.selnCode10Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string UserFld1 {
            get {
                return this.userFld1Field;
            }
            set {
                this.userFld1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string UserFld2 {
            get {
                return this.userFld2Field;
            }
            set {
                this.userFld2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string UserFld3 {
            get {
                return this.userFld3Field;
            }
            set {
                this.userFld3Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string UserFld4 {
            get {
                return this.userFld4Field;
            }
            set {
                this.userFld4Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string UserFld5 {
            get {
                return this.userFld5Field;
            }
            set {
                this.userFld5Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string UserFld6 {
            get {
                return this.userFld6Field;
            }
            set {
                this.userFld6Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string UserFld7 {
            get {
                return this.userFld7Field;
            }
            set {
                this.userFld7Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string UserFld8 {
            get {
                return this.userFld8Field;
            }
            set {
                this.userFld8Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string UserFld9 {
            get {
                return this.userFld9Field;
            }
            set {
                this.userFld9Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string UserFld10 {
            get {
                return this.userFld10Field;
            }
            set {
                this.userFld10Field = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TechnologyOneCorp.com/T1.W1.Public/Services")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Activity))]
    public partial class ActivityBase {
        
        private string[] captialComponentsField;
        
        private string[] operatingComponentsField;
        
        private string[] generalComponentsField;
        
        private UserFieldData[] userFieldsField;
        
        private SelectionCodeData[] selectionCodesField;
        
        private string workSystemNameField;
        
        private string activityCodeField;
        
        private string activityDescrField;
        
        private string activityNarrField;
        
        private string activityStatusField;
        
        private string costUOMField;
        
        private string costRateAmtField;
        
        private string costRateCodeField;
        
        private string revenueUOMField;
        
        private string revenueRateAmtField;
        
        private string revenueRateCodeField;
        
        private bool performCommitField;
        
        private bool performReadDescriptionsField;
        
        public ActivityBase() {
            this.performCommitField = true;
            this.performReadDescriptionsField = false;
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Capital")]
        public string[] CaptialComponents {
            get {
                return this.captialComponentsField;
            }
            set {
                this.captialComponentsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Operating")]
        public string[] OperatingComponents {
            get {
                return this.operatingComponentsField;
            }
            set {
                this.operatingComponentsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("General")]
        public string[] GeneralComponents {
            get {
                return this.generalComponentsField;
            }
            set {
                this.generalComponentsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("UserField")]
        public UserFieldData[] UserFields {
            get {
                return this.userFieldsField;
            }
            set {
                this.userFieldsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("SelectionCode")]
        public SelectionCodeData[] SelectionCodes {
            get {
                return this.selectionCodesField;
            }
            set {
                this.selectionCodesField = value;
            }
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
        public string ActivityCode {
            get {
                return this.activityCodeField;
            }
            set {
                this.activityCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ActivityDescr {
            get {
                return this.activityDescrField;
            }
            set {
                this.activityDescrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ActivityNarr {
            get {
                return this.activityNarrField;
            }
            set {
                this.activityNarrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ActivityStatus {
            get {
                return this.activityStatusField;
            }
            set {
                this.activityStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CostUOM {
            get {
                return this.costUOMField;
            }
            set {
                this.costUOMField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CostRateAmt {
            get {
                return this.costRateAmtField;
            }
            set {
                this.costRateAmtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CostRateCode {
            get {
                return this.costRateCodeField;
            }
            set {
                this.costRateCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RevenueUOM {
            get {
                return this.revenueUOMField;
            }
            set {
                this.revenueUOMField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RevenueRateAmt {
            get {
                return this.revenueRateAmtField;
            }
            set {
                this.revenueRateAmtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RevenueRateCode {
            get {
                return this.revenueRateCodeField;
            }
            set {
                this.revenueRateCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool PerformCommit {
            get {
                return this.performCommitField;
            }
            set {
                this.performCommitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool PerformReadDescriptions {
            get {
                return this.performReadDescriptionsField;
            }
            set {
                this.performReadDescriptionsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TechnologyOneCorp.com/T1.W1.Public/Services")]
    public partial class UserFieldData {
        
        private string valueInternalField;
        
        private string valueField;
        
        private string descriptionField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ValueInternal {
            get {
                return this.valueInternalField;
            }
            set {
                this.valueInternalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TechnologyOneCorp.com/T1.W1.Public/Services")]
    public partial class SelectionCodeData {
        
        private string valueField;
        
        private string descriptionField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TechnologyOneCorp.com/T1.W1.Public/Services")]
    public partial class Activity : ActivityBase {
        
        private UserFieldDefinitionData[] activityUserFieldDefinitionsField;
        
        private SelectionCodeDefinitionData[] activitySelectionCodeDefinitionsField;
        
        private string[] capitalComponentDescrsField;
        
        private string[] operatingComponentDescrsField;
        
        private string[] generalComponentDescrsField;
        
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
        
        private bool loadedField;
        
        private bool dataChangedField;
        
        private int versField;

        public Activity() {
            this.createWindowField = "";
            this.lastModWindowField = "";
            this.loadedField = false;
            this.dataChangedField = false;
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("UserFieldDefinition")]
        public UserFieldDefinitionData[] ActivityUserFieldDefinitions {
            get {
                return this.activityUserFieldDefinitionsField;
            }
            set {
                this.activityUserFieldDefinitionsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("SelectionCodeDefinition")]
        public SelectionCodeDefinitionData[] ActivitySelectionCodeDefinitions {
            get {
                return this.activitySelectionCodeDefinitionsField;
            }
            set {
                this.activitySelectionCodeDefinitionsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("CapitalComponentDescr")]
        public string[] CapitalComponentDescrs {
            get {
                return this.capitalComponentDescrsField;
            }
            set {
                this.capitalComponentDescrsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("OperatingComponentDescr")]
        public string[] OperatingComponentDescrs {
            get {
                return this.operatingComponentDescrsField;
            }
            set {
                this.operatingComponentDescrsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("GeneralComponentDescr")]
        public string[] GeneralComponentDescrs {
            get {
                return this.generalComponentDescrsField;
            }
            set {
                this.generalComponentDescrsField = value;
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
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool Loaded {
            get {
                return this.loadedField;
            }
            set {
                this.loadedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool DataChanged {
            get {
                return this.dataChangedField;
            }
            set {
                this.dataChangedField = value;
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
    public partial class UserFieldDefinitionData {
        
        private string captionField;
        
        private int fieldSizeField;
        
        private int fieldDecimalSizeField;
        
        private bool isMandatoryField;
        
        private string dataTypeField;
        
        private string validationField;
        
        private string validateAsField;
        
        private string defaultValueField;
        
        private bool isUsedField;
        
        private bool withInProjectField;
        
        private bool mobilityIndicatorField;

        public UserFieldDefinitionData() {
            this.fieldSizeField = 0;
            this.fieldDecimalSizeField = 0;
            this.isMandatoryField = false;
            this.isUsedField = false;
            this.withInProjectField = false;
            this.mobilityIndicatorField = false;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Caption {
            get {
                return this.captionField;
            }
            set {
                this.captionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0)]
        public int FieldSize {
            get {
                return this.fieldSizeField;
            }
            set {
                this.fieldSizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0)]
        public int FieldDecimalSize {
            get {
                return this.fieldDecimalSizeField;
            }
            set {
                this.fieldDecimalSizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool IsMandatory {
            get {
                return this.isMandatoryField;
            }
            set {
                this.isMandatoryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DataType {
            get {
                return this.dataTypeField;
            }
            set {
                this.dataTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Validation {
            get {
                return this.validationField;
            }
            set {
                this.validationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ValidateAs {
            get {
                return this.validateAsField;
            }
            set {
                this.validateAsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DefaultValue {
            get {
                return this.defaultValueField;
            }
            set {
                this.defaultValueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool IsUsed {
            get {
                return this.isUsedField;
            }
            set {
                this.isUsedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool WithInProject {
            get {
                return this.withInProjectField;
            }
            set {
                this.withInProjectField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool MobilityIndicator {
            get {
                return this.mobilityIndicatorField;
            }
            set {
                this.mobilityIndicatorField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TechnologyOneCorp.com/T1.W1.Public/Services")]
    public partial class SelectionCodeDefinitionData {
        
        private string selectionTypeField;
        
        private string descriptionField;
        
        private string defaultSelectionCodeField;
        
        private bool withInProjectField;
        
        private bool mobilityIndicatorField;

        public SelectionCodeDefinitionData() {
            this.withInProjectField = false;
            this.mobilityIndicatorField = false;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SelectionType {
            get {
                return this.selectionTypeField;
            }
            set {
                this.selectionTypeField = value;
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
        public string DefaultSelectionCode {
            get {
                return this.defaultSelectionCodeField;
            }
            set {
                this.defaultSelectionCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool WithInProject {
            get {
                return this.withInProjectField;
            }
            set {
                this.withInProjectField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool MobilityIndicator {
            get {
                return this.mobilityIndicatorField;
            }
            set {
                this.mobilityIndicatorField = value;
            }
        }
    }
}

#pragma warning restore 1591

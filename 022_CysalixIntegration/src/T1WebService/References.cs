namespace Cysalix.Integration.T1WebService {

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://TechnologyOneCorp.com/T1.W1.Public/Services")]
    public class Asset : AssetBase
    {
        private string[] selectionCodeDescrField;

        private string[] userFieldDescrField;

        private string[] groupSelectionCodeDescrField;

        private string[] groupUserFieldDescrField;

        private string assetRIDField;

        private string assetNbrFmtField;

        private string assetSystemField;

        private string assetCommDateField;

        private string regNameDescrField;

        private string grpCodeDescrField;

        private string locnCodeDescrField;

        private string areaCodeDescrField;

        private string orgCodeDescrField;

        private string divCodeDescrField;

        private string deptCodeDescrField;

        private string sectCodeDescrField;

        private string mgrCodeDescrField;

        private string custodCodeDescrField;

        private string suppMethCodeDescrField;

        private string capitalWorkLedgerCodeDescrField;

        private string capitalWorkAccountDescrField;

        private string operatingWorkLedgerCodeDescrField;

        private string operatingWorkAccountDescrField;

        private string hireCostAccountNbrDescrField;

        private string hireRecoveryAccountNbrDescrField;

        private string createUserField;

        private string createDateField;

        private string createTimeField;

        private string createNodeField;

        private string createWindowField;

        private string lastModUserField;

        private string lastModDateField;

        private string lastModTimeField;

        private string lastModNodeField;

        private string lastModWindowField;

        private int versField;

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("SelectionCodeDescr")]
        public string[] SelectionCodeDescr
        {
            get
            {
                return this.selectionCodeDescrField;
            }
            set
            {
                this.selectionCodeDescrField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("UserFieldDescr")]
        public string[] UserFieldDescr
        {
            get
            {
                return this.userFieldDescrField;
            }
            set
            {
                this.userFieldDescrField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("GroupSelectionCodeDescr")]
        public string[] GroupSelectionCodeDescr
        {
            get
            {
                return this.groupSelectionCodeDescrField;
            }
            set
            {
                this.groupSelectionCodeDescrField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("GroupUserFieldDescr")]
        public string[] GroupUserFieldDescr
        {
            get
            {
                return this.groupUserFieldDescrField;
            }
            set
            {
                this.groupUserFieldDescrField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AssetRID
        {
            get
            {
                return this.assetRIDField;
            }
            set
            {
                this.assetRIDField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AssetNbrFmt
        {
            get
            {
                return this.assetNbrFmtField;
            }
            set
            {
                this.assetNbrFmtField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AssetSystem
        {
            get
            {
                return this.assetSystemField;
            }
            set
            {
                this.assetSystemField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AssetCommDate
        {
            get
            {
                return this.assetCommDateField;
            }
            set
            {
                this.assetCommDateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RegNameDescr
        {
            get
            {
                return this.regNameDescrField;
            }
            set
            {
                this.regNameDescrField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string GrpCodeDescr
        {
            get
            {
                return this.grpCodeDescrField;
            }
            set
            {
                this.grpCodeDescrField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string LocnCodeDescr
        {
            get
            {
                return this.locnCodeDescrField;
            }
            set
            {
                this.locnCodeDescrField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AreaCodeDescr
        {
            get
            {
                return this.areaCodeDescrField;
            }
            set
            {
                this.areaCodeDescrField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string OrgCodeDescr
        {
            get
            {
                return this.orgCodeDescrField;
            }
            set
            {
                this.orgCodeDescrField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DivCodeDescr
        {
            get
            {
                return this.divCodeDescrField;
            }
            set
            {
                this.divCodeDescrField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DeptCodeDescr
        {
            get
            {
                return this.deptCodeDescrField;
            }
            set
            {
                this.deptCodeDescrField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SectCodeDescr
        {
            get
            {
                return this.sectCodeDescrField;
            }
            set
            {
                this.sectCodeDescrField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MgrCodeDescr
        {
            get
            {
                return this.mgrCodeDescrField;
            }
            set
            {
                this.mgrCodeDescrField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CustodCodeDescr
        {
            get
            {
                return this.custodCodeDescrField;
            }
            set
            {
                this.custodCodeDescrField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SuppMethCodeDescr
        {
            get
            {
                return this.suppMethCodeDescrField;
            }
            set
            {
                this.suppMethCodeDescrField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CapitalWorkLedgerCodeDescr
        {
            get
            {
                return this.capitalWorkLedgerCodeDescrField;
            }
            set
            {
                this.capitalWorkLedgerCodeDescrField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CapitalWorkAccountDescr
        {
            get
            {
                return this.capitalWorkAccountDescrField;
            }
            set
            {
                this.capitalWorkAccountDescrField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string OperatingWorkLedgerCodeDescr
        {
            get
            {
                return this.operatingWorkLedgerCodeDescrField;
            }
            set
            {
                this.operatingWorkLedgerCodeDescrField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string OperatingWorkAccountDescr
        {
            get
            {
                return this.operatingWorkAccountDescrField;
            }
            set
            {
                this.operatingWorkAccountDescrField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string HireCostAccountNbrDescr
        {
            get
            {
                return this.hireCostAccountNbrDescrField;
            }
            set
            {
                this.hireCostAccountNbrDescrField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string HireRecoveryAccountNbrDescr
        {
            get
            {
                return this.hireRecoveryAccountNbrDescrField;
            }
            set
            {
                this.hireRecoveryAccountNbrDescrField = value;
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

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Vers
        {
            get
            {
                return this.versField;
            }
            set
            {
                this.versField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MobilityAsset_Attribute))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Asset_Attribute))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://TechnologyOneCorp.com/T1.W1.Public/Services")]
    public class Asset_AttributeBase
    {
        private Asset_AttrLevelUserFields[] attrLevelUserFieldsField;

        private string attrCodeField;

        private string searchPathField;

        /// <remarks/>
        public Asset_AttrLevelUserFields[] AttrLevelUserFields
        {
            get
            {
                return this.attrLevelUserFieldsField;
            }
            set
            {
                this.attrLevelUserFieldsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AttrCode
        {
            get
            {
                return this.attrCodeField;
            }
            set
            {
                this.attrCodeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SearchPath
        {
            get
            {
                return this.searchPathField;
            }
            set
            {
                this.searchPathField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MobilityAsset_Attribute))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://TechnologyOneCorp.com/T1.W1.Public/Services")]
    public class Asset_Attribute : Asset_AttributeBase
    {
        private Asset_AttrLevelUserFieldDescr[] attrLevelUserFieldDescrField;

        /// <remarks/>
        public Asset_AttrLevelUserFieldDescr[] AttrLevelUserFieldDescr
        {
            get
            {
                return this.attrLevelUserFieldDescrField;
            }
            set
            {
                this.attrLevelUserFieldDescrField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://TechnologyOneCorp.com/T1.W1.Public/Services")]
    public class Asset_AttrLevelUserFieldDescr
    {
        private string[] selectionCodeDescrField;

        private string[] userFieldDescrField;

        private int levelNbrField;

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("SelectionCodeDescr")]
        public string[] SelectionCodeDescr
        {
            get
            {
                return this.selectionCodeDescrField;
            }
            set
            {
                this.selectionCodeDescrField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("UserFieldDescr")]
        public string[] UserFieldDescr
        {
            get
            {
                return this.userFieldDescrField;
            }
            set
            {
                this.userFieldDescrField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int LevelNbr
        {
            get
            {
                return this.levelNbrField;
            }
            set
            {
                this.levelNbrField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://TechnologyOneCorp.com/T1.W1.Public/Services")]
    public class Asset_AttrLevelUserFields
    {
        private string[] selectionCodesField;

        private string[] userFieldsField;

        private int levelNbrField;

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("SelectionCodes")]
        public string[] SelectionCodes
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
        [System.Xml.Serialization.XmlArrayItemAttribute("UserFields")]
        public string[] UserFields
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
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int LevelNbr
        {
            get
            {
                return this.levelNbrField;
            }
            set
            {
                this.levelNbrField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://TechnologyOneCorp.com/T1.W1.Public/Services")]
    public class MobilityAsset_Attribute : Asset_Attribute
    {
        private MobilityAsset_AttributeItemLevelUserFieldDefinitions[] levelUserFieldDefinitionsField;

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("LevelUserFieldDefinitions")]
        public MobilityAsset_AttributeItemLevelUserFieldDefinitions[] LevelUserFieldDefinitions
        {
            get
            {
                return this.levelUserFieldDefinitionsField;
            }
            set
            {
                this.levelUserFieldDefinitionsField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://TechnologyOneCorp.com/T1.W1.Public/Services")]
    public class MobilityAsset_AttributeItemLevelUserFieldDefinitions
    {
        private MobilityAsset_AttributeItemUserFieldDefinition[] selectionTypesField;

        private MobilityAsset_AttributeItemUserFieldDefinition[] userFieldsField;

        private int levelNbrField;

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("SelectionTypes")]
        public MobilityAsset_AttributeItemUserFieldDefinition[] SelectionTypes
        {
            get
            {
                return this.selectionTypesField;
            }
            set
            {
                this.selectionTypesField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("UserFields")]
        public MobilityAsset_AttributeItemUserFieldDefinition[] UserFields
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
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int LevelNbr
        {
            get
            {
                return this.levelNbrField;
            }
            set
            {
                this.levelNbrField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://TechnologyOneCorp.com/T1.W1.Public/Services")]
    public class MobilityAsset_AttributeItemUserFieldDefinition
    {
        private string usedIndField;

        private string mobilityIndField;

        private string captionField;

        private string dataTypeField;

        private int fieldSizeField;

        private int decimalPlacesField;

        private string validationTypeField;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string UsedInd
        {
            get
            {
                return this.usedIndField;
            }
            set
            {
                this.usedIndField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MobilityInd
        {
            get
            {
                return this.mobilityIndField;
            }
            set
            {
                this.mobilityIndField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Caption
        {
            get
            {
                return this.captionField;
            }
            set
            {
                this.captionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DataType
        {
            get
            {
                return this.dataTypeField;
            }
            set
            {
                this.dataTypeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int FieldSize
        {
            get
            {
                return this.fieldSizeField;
            }
            set
            {
                this.fieldSizeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int DecimalPlaces
        {
            get
            {
                return this.decimalPlacesField;
            }
            set
            {
                this.decimalPlacesField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ValidationType
        {
            get
            {
                return this.validationTypeField;
            }
            set
            {
                this.validationTypeField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Asset_MaintenanceSchedule))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://TechnologyOneCorp.com/T1.W1.Public/Services")]
    public class Asset_MaintenanceScheduleBase
    {
        private string maintenanceScheduleCodeField;

        private string maintenanceStartDateField;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MaintenanceScheduleCode
        {
            get
            {
                return this.maintenanceScheduleCodeField;
            }
            set
            {
                this.maintenanceScheduleCodeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MaintenanceStartDate
        {
            get
            {
                return this.maintenanceStartDateField;
            }
            set
            {
                this.maintenanceStartDateField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://TechnologyOneCorp.com/T1.W1.Public/Services")]
    public class Asset_MaintenanceSchedule : Asset_MaintenanceScheduleBase
    {
        private string operatingAssetStatusField;

        private string lastMaintenanceHistoryStatusField;

        private string lastMaintenanceDateField;

        private string nextMaintenanceDateField;

        private string maintWrkshtIndField;

        private string maintWrkshtNameField;

        private string maintWrkshtUserField;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("Operating Asset Status")]
        public string OperatingAssetStatus
        {
            get
            {
                return this.operatingAssetStatusField;
            }
            set
            {
                this.operatingAssetStatusField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string LastMaintenanceHistoryStatus
        {
            get
            {
                return this.lastMaintenanceHistoryStatusField;
            }
            set
            {
                this.lastMaintenanceHistoryStatusField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string LastMaintenanceDate
        {
            get
            {
                return this.lastMaintenanceDateField;
            }
            set
            {
                this.lastMaintenanceDateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string NextMaintenanceDate
        {
            get
            {
                return this.nextMaintenanceDateField;
            }
            set
            {
                this.nextMaintenanceDateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MaintWrkshtInd
        {
            get
            {
                return this.maintWrkshtIndField;
            }
            set
            {
                this.maintWrkshtIndField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MaintWrkshtName
        {
            get
            {
                return this.maintWrkshtNameField;
            }
            set
            {
                this.maintWrkshtNameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MaintWrkshtUser
        {
            get
            {
                return this.maintWrkshtUserField;
            }
            set
            {
                this.maintWrkshtUserField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Asset_Rate))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://TechnologyOneCorp.com/T1.W1.Public/Services")]
    public class Asset_RateBase
    {
        private string workSystemNameField;

        private string workCodeField;

        private string activityCodeField;

        private string hireUnitOfMeasureField;

        private string rateCodeField;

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
        public string WorkCode
        {
            get
            {
                return this.workCodeField;
            }
            set
            {
                this.workCodeField = value;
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
        public string HireUnitOfMeasure
        {
            get
            {
                return this.hireUnitOfMeasureField;
            }
            set
            {
                this.hireUnitOfMeasureField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RateCode
        {
            get
            {
                return this.rateCodeField;
            }
            set
            {
                this.rateCodeField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://TechnologyOneCorp.com/T1.W1.Public/Services")]
    public class Asset_Rate : Asset_RateBase
    {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://TechnologyOneCorp.com/T1.W1.Public/Services")]
    public class Asset_DoReadResponse : ResponseBase
    {

        private Asset assetField;

        private Asset_MaintenanceSchedule[] maintenanceSchedulesField;

        private Asset_Rate[] costRatesField;

        private Asset_Rate[] recoveryRatesField;

        /// <remarks/>
        public Asset Asset
        {
            get
            {
                return this.assetField;
            }
            set
            {
                this.assetField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("MaintenanceSchedule")]
        public Asset_MaintenanceSchedule[] MaintenanceSchedules
        {
            get
            {
                return this.maintenanceSchedulesField;
            }
            set
            {
                this.maintenanceSchedulesField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("CostRate")]
        public Asset_Rate[] CostRates
        {
            get
            {
                return this.costRatesField;
            }
            set
            {
                this.costRatesField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("RecoveryRate")]
        public Asset_Rate[] RecoveryRates
        {
            get
            {
                return this.recoveryRatesField;
            }
            set
            {
                this.recoveryRatesField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://TechnologyOneCorp.com/T1.W1.Public/Services")]
    public class Asset_DoCreateResponse : ResponseBase
    {

        private string assetRIDField;

        private string regNameField;

        private string assetNbrField;

        private string assetNbrFmtField;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AssetRID
        {
            get
            {
                return this.assetRIDField;
            }
            set
            {
                this.assetRIDField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RegName
        {
            get
            {
                return this.regNameField;
            }
            set
            {
                this.regNameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AssetNbr
        {
            get
            {
                return this.assetNbrField;
            }
            set
            {
                this.assetNbrField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AssetNbrFmt
        {
            get
            {
                return this.assetNbrFmtField;
            }
            set
            {
                this.assetNbrFmtField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://TechnologyOneCorp.com/T1.W1.Public/Services")]
    public class Asset_DoGetListResponseV2 : ResponseBase
    {

        private AssetSummaryV2[] assetsField;

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("AssetSummary")]
        public AssetSummaryV2[] Assets
        {
            get
            {
                return this.assetsField;
            }
            set
            {
                this.assetsField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://TechnologyOneCorp.com/T1.W1.Public/Services")]
    public class Asset_DoGetListResponse : ResponseBase
    {

        private AssetSummary[] assetsField;

        /// <remarks/>
        public AssetSummary[] Assets
        {
            get
            {
                return this.assetsField;
            }
            set
            {
                this.assetsField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://TechnologyOneCorp.com/T1.W1.Public/Services")]
    public class Task_DoGetListResponseV2 : ResponseBase
    {

        private TaskSummaryV2[] tasksField;

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("TaskSummary")]
        public TaskSummaryV2[] Tasks
        {
            get
            {
                return this.tasksField;
            }
            set
            {
                this.tasksField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://TechnologyOneCorp.com/T1.W1.Public/Services")]
    public class Task_DoGetListResponse : ResponseBase
    {

        private TaskSummary[] tasksField;

        /// <remarks/>
        public TaskSummary[] Tasks
        {
            get
            {
                return this.tasksField;
            }
            set
            {
                this.tasksField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://TechnologyOneCorp.com/T1.W1.Public/Services")]
    public class PartyApprovalData
    {
        private string partyProfileNameField;

        private string partyNumberiField;

        private bool performCommitField;

        /// <remarks/>
        public PartyApprovalData()
        {
            this.partyProfileNameField = "";
            this.partyNumberiField = "";
            this.performCommitField = true;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string PartyProfileName
        {
            get
            {
                return this.partyProfileNameField;
            }
            set
            {
                this.partyProfileNameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string PartyNumberi
        {
            get
            {
                return this.partyNumberiField;
            }
            set
            {
                this.partyNumberiField = value;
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
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://TechnologyOneCorp.com/T1.W1.Public/Services")]
    public class ContractVariationApprovalData
    {
        private string contractProfileNameField;

        private string contractNumberField;

        private string variationNumberField;

        private bool performCommitField;

        /// <remarks/>
        public ContractVariationApprovalData()
        {
            this.contractProfileNameField = "";
            this.contractNumberField = "";
            this.variationNumberField = "";
            this.performCommitField = true;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string ContractProfileName
        {
            get
            {
                return this.contractProfileNameField;
            }
            set
            {
                this.contractProfileNameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string ContractNumber
        {
            get
            {
                return this.contractNumberField;
            }
            set
            {
                this.contractNumberField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string VariationNumber
        {
            get
            {
                return this.variationNumberField;
            }
            set
            {
                this.variationNumberField = value;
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
    }
}

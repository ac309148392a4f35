namespace MyData.MyWork.Entity.XPO
{
    using DevExpress.Xpo;
    using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
    
    /// <summary>
    /// To store all the data related work activity
    /// </summary>
    public class WorkActivity : MyWorkBaseObject
    {
        private string _assetCategory;
        private string _assetCategoryDisplayName;

        private string _workActivityName;
        private double? _standardUnitRate;
        private string _measurmentUnit;
        private double? _annualLoe;
        private double? _inventoryQuantity;
        private string _dataGroup;

        private string _costCode;
        private string _generalLedger;

        private double? _averageDailyProduction;
        private double? _crewDays;

        public WorkActivity(UnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }

        /// <summary>
        /// Overrides initialization procedures. 
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        #region Basic Properties
        /// <summary> Work Activity identifier.</summary>
        [NonPersistent]
        public int WorkActivityID
        {
            get
            {
                return this.ID;
            }
        }

        /// <summary> Name of the associated asset category.</summary>
        [DisplayName("Asset Category")]
        public string AssetCategory
        {
            get
            {
                return _assetCategory;
            }
            set
            {
                SetPropertyValue("AssetCategory", ref _assetCategory, value);
            }
        }

        /// <summary> display Name of the associated asset category.</summary>
        [NonPersistent, DisplayName("Asset Category")]
        public string AssetCategoryDisplayName
        {
            get
            {
                return _assetCategoryDisplayName;
            }
            set
            {
                SetPropertyValue("AssetCategoryDisplayName", ref _assetCategoryDisplayName, value);
            }
        }

        /// <summary> Unique Code for identification.</summary>
        [DisplayName("Cost Code")]
        public string CostCode
        {
            get
            {
                return _costCode;
            }
            set
            {
                SetPropertyValue("CostCode", ref _costCode, value);
            }
        }

        /// <summary> GL Code for identification.</summary>
        [DisplayName("General Ledger")]
        public string GeneralLedger
        {
            get
            {
                return _generalLedger;
            }
            set
            {
                SetPropertyValue("GeneralLedger", ref _generalLedger, value);
            }
        }

        /// <summary> Name of the activity performed on the asset.</summary>
        [StringLengthValidator(
            1, RangeBoundaryType.Inclusive,
            254, RangeBoundaryType.Inclusive,
            MessageTemplate = "Can not be empty and must be within 254 characters.",
            Ruleset = "WorkActivityName"
            )]
        [DisplayName("Work Activity Name")]
        public string WorkActivityName
        {
            get
            {
                return _workActivityName;
            }
            set
            {
                SetPropertyValue("WorkActivityName", ref _workActivityName, value);
            }
        }

        /// <summary> Name of the activity performed on the asset, with its cost code.</summary>
        [NonPersistent]
        public string WorkActivityNameAndCode
        {
            get
            {
                // Example: name "Patching" with cost code "C12" gives "Patching (C12)"; with no
                // code only the name is returned.
                if (!string.IsNullOrEmpty(this.CostCode))
                {
                    return string.Format("{0} ({1})", WorkActivityName, this.CostCode);
                }

                return WorkActivityName;
            }
        }

        /// <summary> Standard unit rate to carry out the activity on the asset.</summary>
        [DisplayName("Standard Unit Rate")]
        public double? StandardUnitRate
        {
            get
            {
                return _standardUnitRate;
            }
            set
            {
                SetPropertyValue("StandardUnitRate", ref _standardUnitRate, value);
            }
        }

        /// <summary> Actual Measurement unit of the asset.</summary>
        [DisplayName("Measurement Unit")]
        public string MeasurementUnit
        {
            get
            {
                return _measurmentUnit;
            }
            set
            {
                SetPropertyValue("MeasurementUnit", ref _measurmentUnit, value);
            }
        }

        /// <summary> Annual related additional information required.</summary>
        [DisplayName("Annual LOE")]
        public double? AnnualLOE
        {
            get
            {
                return _annualLoe;
            }
            set
            {
                SetPropertyValue("AnnualLOE", ref _annualLoe, value);
            }
        }

        /// <summary> Inventory Quantity Information.</summary>
        [DisplayName("Inventory Quantity")]
        public double? InventoryQuantity
        {
            get
            {
                return _inventoryQuantity;
            }
            set
            {
                SetPropertyValue("InventoryQuantity", ref _inventoryQuantity,value);
            }
        }

        /// <summary> Average Daily Production related information.</summary>
        [DisplayName("Ave Daily Production")]
        public double? AverageDailyProduction
        {
            get
            {
                return _averageDailyProduction;
            }
            set
            {
                SetPropertyValue("AverageDailyProduction", ref _averageDailyProduction, value);
            }
        }

        /// <summary> Crew Days Productionn Computed Fields.</summary>
        [DisplayName("Crew Days")]
        public double? CrewDays
        {
            get
            {
                // Reads with a computed value overwrite the stored _crewDays without
                // SetPropertyValue, so no change is raised; the set value is only returned when
                // AverageDailyProduction is null, zero or negative.
                if (AverageDailyProduction != null)
                {
                    // Only a positive daily production is divided into TotalWork.
                    if (AverageDailyProduction > 0)
                    {
                        // Example: AnnualLOE 2, InventoryQuantity 50 and daily production 25 give
                        // TotalWork 100 and 4 crew days.
                        _crewDays = TotalWork / AverageDailyProduction.Value;
                    }
                }
                return _crewDays;
            }
            set
            {
                SetPropertyValue("CrewDays", ref _crewDays, value);
            }
        }

        /// <summary> Data Grouping information.</summary>
        [DisplayName("Data Group")]
        public string DataGroup
        {
            get
            {
                return _dataGroup;
            }
            set
            {
                SetPropertyValue("DataGroup", ref _dataGroup, value);
            }
        }
        #endregion

        #region Computed Properties
        /// <summary> Computed Property of Total Budget [LEO*IQ*SUR].</summary>
        [NonPersistent]
        public double TotalBudget
        {
            // Any missing factor gives 0 rather than null. Example: LOE 2 x quantity 50 x rate
            // 10.5 gives 1050.
            get
            {
                if (AnnualLOE != null)
                    if (InventoryQuantity != null)
                        if (StandardUnitRate != null)
                            return (AnnualLOE.Value * InventoryQuantity.Value * StandardUnitRate.Value);
                return 0;
            }
        }

        /// <summary> Total Work LOE * Inventory Quantity.</summary>
        [NonPersistent]
        public double TotalWork
        {
            // Returns 0 when LOE or quantity is missing, which makes CrewDays 0 for any positive
            // production.
            get
            {
                if (AnnualLOE != null)
                    if (InventoryQuantity != null)
                        return (AnnualLOE.Value * InventoryQuantity.Value);
                return 0;
            }
        }

        #endregion

        #region Collection of activities

        /// <summary> Data Will appear on Planning Defects.</summary>
        [Association("DefectItemsPlanningWorkActivities", typeof(ChecklistDefectItem), UseAssociationNameAsIntermediateTableName = true)]
        public XPCollection<ChecklistDefectItem> PlanningDefectItems
        {
            get
            {
                return GetCollection<ChecklistDefectItem>("PlanningDefectItems");
            }
        }

        /// <summary> Data Will appear on Actual Defects.</summary>
        [Association("DefectItemsActualWorkActivities", typeof(ChecklistDefectItem), UseAssociationNameAsIntermediateTableName = true)]
        public XPCollection<ChecklistDefectItem> ActualDefectItems
        {
            get
            {
                return GetCollection<ChecklistDefectItem>("ActualDefectItems");
            }
        }

        /// <summary> Resources will affect WorkActivties</summary>
        [Association("WorkActivitiesResourcesItems", typeof(WorkActivityResourceItem), UseAssociationNameAsIntermediateTableName = true)]
        public XPCollection<WorkActivityResourceItem> ResourcesItems
        {
            get
            {
                return GetCollection<WorkActivityResourceItem>("ResourcesItems");
            }
        }

        /// <summary> Actions associated with the work activity.</summary>
        [Association("WorkActivitiesActions", typeof(WorkActivitiesActions), UseAssociationNameAsIntermediateTableName = true)]
        public XPCollection<WorkActivitiesActions> Actions
        {
            get
            {
                return GetCollection<WorkActivitiesActions>("Actions");
            }
        }

        #endregion
    }
}

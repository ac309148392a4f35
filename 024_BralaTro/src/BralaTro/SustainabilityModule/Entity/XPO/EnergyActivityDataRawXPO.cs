/*
 * Stores one raw energy activity reading: the asset it belongs to (a category plus a unique ID),
 * the energy activity referenced by Guid, the amount and unit, scope, period and dates, and its
 * links to usage reports. Two non-persistent caches, the category metadata and the asset, are
 * filled by OnLoaded after XPO reads a record. The AssetCategory and AssetUniqueID setters refresh
 * them when a value changes outside loading. AssetCategoryLabel, AssetID and Facility read only
 * from these caches, so they are only as current as the last refresh.
 */
using System;
using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;

using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

using log4net;

using Cysalix.Data.Database.Interface;
using Cysalix.Common;
using Cysalix.Data.Database.XPO.Entity;
using Cysalix.Common.Util;
using MyData.Components.AssetRegister.Data.Metadata;
using Cysalix.Common.Sustainability;

using MyData.Data;

namespace MyData.SustainabilityModule.Entity.XPO
{
    [Persistent("EnergyActivityDataRaw")]
    class EnergyActivityDataRawXPO : BaseObjectWithID, IEnergyActivityDataRaw
    {

        #region Private fields

        private string assetCategory;
        private int? assetUniqueID;
        private string sourceName;
        private string description;
        private Guid? energyActivityGuid;
        private string criteria;
        private MeasurementUnit unit;
        private double amount;
        private ScopeType scopeType;
        private PeriodType periodType;
        private DateTime activityDate;
        private DateTime? startDate;
        private DateTime? endDate;

        /// <summary>
        /// Cached results of SustainabilityManager lookups; they are not stored in the table.
        /// </summary>
        private IAssetCategoryMetadata assetCategoryMetaData;
        private IAsset asset;
        #endregion
        
        internal EnergyActivityDataRawXPO(UnitOfWork unitOfWork) : base(unitOfWork) { }
        
        /// <summary>
        /// Runs for newly created records, not for loaded ones. The activity date defaults to the
        /// current local time and the period to a month, assigned to the fields directly so no
        /// change notification is raised.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();
            this.activityDate = DateTime.Now;
            this.periodType = PeriodType.Month;
        }

        protected override void OnLoaded()
        {
            // Field values have been read by this point, so both caches can be built from
            // assetCategory and assetUniqueID.
            base.OnLoaded();
            LoadAssetForm();
            LoadAsset();
        }

        private void LoadAssetForm()
        {
            //load asset form, it is the metadata class for asset, like the WaterReticulation, Building
            //I need to use the metadata to build the asset lookup control
            this.assetCategoryMetaData = SustainabilityManager.GetAssetCategoryMetaData(this.assetCategory);


        }

        private void LoadAsset()
        {
            // A missing unique ID clears the cached asset without a lookup, so AssetID and
            // Facility then return null.
            if (this.assetUniqueID == null)
            {
                this.asset = null;
                return;
            }

            this.asset = SustainabilityManager.GetAsset(this.assetCategory, this.assetUniqueID.Value);
        }

        #region Properties
        [NonPersistent]
        [DisplayName("Asset Category")]
        public string AssetCategoryLabel
        {
            get
            {
                //when I can't find the category, just return null to hide it from the UI
                if (String.IsNullOrEmpty(assetCategory))
                {
                    return null;
                }

                // When a category is set but no metadata is cached, the label shows N/A instead of
                // hiding the field.
                if (assetCategoryMetaData != null)
                {
                    return this.assetCategoryMetaData.UIMetadata.DisplayName;
                }

                return "N/A";
            }
        }

        public string AssetCategory
        {
            get { return assetCategory; }
            set 
            {
                // The flag must be computed before SetPropertyValue, because that call overwrites
                // the field and the comparison would then always be equal. Skipping the refresh
                // while IsLoading avoids a lookup per field load, since OnLoaded builds the cache
                // once.
                bool loadAssetForm_flag = !IsLoading && assetCategory != value;
                
                SetPropertyValue<string>("AssetCategory", ref assetCategory, value);
                
                if (loadAssetForm_flag)
                {
                    LoadAssetForm();
                }
            }
        }
               
        public int? AssetUniqueID
        {
            get { return assetUniqueID; }
            set 
            {
                // Same pattern as AssetCategory. The comparison is on nullable ints, so null to
                // null counts as no change, while 5 to null triggers LoadAsset and clears the
                // asset.
                bool loadAsset_flag = !IsLoading && !(assetUniqueID == value);

                SetPropertyValue<int?>("AssetUniqueID", ref assetUniqueID, value);
                
                if (loadAsset_flag)
                {
                    LoadAsset();
                }
            }
        }

        /// <summary>
        /// Display only: read from the cached asset, and null when no asset is cached.
        /// </summary>
        [DisplayName("Asset ID")]
        [NonPersistent]
        public string AssetID
        {
            get
            {
                if (asset != null)
                {
                    return asset.AssetID;
                }
                
                return null;
            }
        }

        /// <summary>
        /// Shows the cached asset's Zone value.
        /// </summary>
        [NonPersistent]
        public string Facility
        {
            get
            {
                if (asset != null)
                {
                    return asset.Zone;
                }

                return null;
            }
        }
                
        [DisplayName("Source Name")]
        public string SourceName
        {
            get { return sourceName; }
            set { SetPropertyValue<string>("SourceName", ref sourceName, value); }
        }

        /// <summary>
        /// Unlimited size lets the column hold description text of any length.
        /// </summary>
        [Size(SizeAttribute.Unlimited)]
        public string Description
        {
            get { return description; }
            set { SetPropertyValue<string>("Description", ref description, value); }
        }

        [DisplayName("Energy Activity")]
        [NotNullValidator(MessageTemplate = "Can not be null", Ruleset = "EnergyActivity")]
        public IEnergyActivity EnergyActivity
        {
            get
            {
                //the EnergyActivityGuid will be null when I creating a new energy activity, I think it is long lived transaction
                if (energyActivityGuid == null)
                {
                    return null;
                }

                // Resolved through EnergyActivityDictionary on every read; only the Guid is
                // persisted.
                return EnergyActivityDictionary.GetEnergyActivity(energyActivityGuid.Value);
            }
            set
            {
                // Writes through EnergyActivityGuid so the change is tracked; assigning null
                // clears the reference.
                this.EnergyActivityGuid = value == null ? (Guid?)null : value.Oid;
            }
        }

        [Persistent("EnergyActivity")]
        public Guid? EnergyActivityGuid
        {
            get { return energyActivityGuid; }
            // The name passed is EnergyActivity, so change notifications carry that name rather
            // than EnergyActivityGuid; the column is also named EnergyActivity.
            set { SetPropertyValue<Guid?>("EnergyActivity", ref energyActivityGuid, value); }
        }

        public string Criteria
        {
            get { return criteria; }
            set { SetPropertyValue<string>("Criteria", ref criteria, value); }
        }

        public MeasurementUnit Unit
        {
            get { return unit; }
            set { SetPropertyValue<MeasurementUnit>("Unit", ref unit, value); }
        }

        public double Amount
        {
            get { return amount; }
            set { SetPropertyValue<double>("Amount", ref amount, value); }
        }

        [DisplayName("Scope Type")]
        public ScopeType ScopeType
        {
            get { return scopeType; }
            set { SetPropertyValue<ScopeType>("ScopeType", ref scopeType, value); }
        }

        [DisplayName("Period Type")]
        public PeriodType PeriodType
        {
            get { return periodType; }
            set { SetPropertyValue<PeriodType>("PeriodType", ref periodType, value); }
        }

        //the key date for EnergyActivity
        [DisplayName("Activity Date")]
        [NotNullValidator(MessageTemplate = "Can not be null", Ruleset= "ActivityDate")]
        public DateTime ActivityDate
        {
            get { return activityDate; }
            set { SetPropertyValue<DateTime>("ActivityDate", ref activityDate, value); }
        }

        [DisplayName("Start Date")]
        public DateTime? StartDate
        {
            get { return startDate; }
            set { SetPropertyValue<DateTime?>("StartDate", ref startDate, value); }
        }

        [DisplayName("End Date")]
        public DateTime? EndDate
        {
            get { return endDate; }
            set { SetPropertyValue<DateTime?>("EndDate", ref endDate, value); }
        }

        /// <summary>
        /// Many-to-many with EnergyUsageReportXPO.RawDataCollection: both sides use the same
        /// association name, which also names the link table.
        /// </summary>
        [Association("EnergyUsageReportRawData", typeof(EnergyUsageReportXPO), UseAssociationNameAsIntermediateTableName = true)]
        public XPCollection<EnergyUsageReportXPO> Reports { get { return GetCollection<EnergyUsageReportXPO>("Reports"); } }

        #endregion
        
    }
}

/*
 * A persistent reference to an asset whose details live elsewhere. Only an asset category and an
 * integer unique ID are stored, and the asset is tied to customer requests, inspections and work
 * orders. Every descriptive property reads from an ILookupAsset fetched by MyWorkManager.GetAsset.
 * That fetch happens once in the constructor that takes the category and ID, and again in OnLoaded
 * each time XPO loads the object from the database. Setting AssetCategory or UniqueID afterwards
 * does not refetch, so the details keep describing the asset looked up earlier. Equals compares
 * the category and the ID.
 */
using System;
using DevExpress.Xpo;
using MyData.MyWork.Interfaces;
using Cysalix.Data.Database.XPO.Entity;
using Cysalix.Data.Database.XPO;

namespace MyData.MyWork.Entity.XPO
{
    public class WorkManagementAsset : MyWorkBaseObject
    {
        /// <summary>
        /// The cached lookup result behind every detail property. It is null until LoadDataRow
        /// runs, or when GetAsset returns null, and in either case all detail properties return
        /// null.
        /// </summary>
        private ILookupAsset currentAsset;

        /// <summary>
        /// With this constructor no lookup runs, so a new object made this way shows null details
        /// until it is saved and loaded again.
        /// </summary>
        public WorkManagementAsset(UnitOfWork unitOfWork) : base(unitOfWork) { }

        public WorkManagementAsset(UnitOfWork unitOfWork, string assetCategory, int uniqueID) : base(unitOfWork)
        {
            // The fields are assigned directly, so no change notification is raised. Both must be
            // set before LoadDataRow, because it reads them.
            this.assetCategory = assetCategory;
            this.uniqueID = uniqueID;

            LoadDataRow();
        }

        private void LoadDataRow()
        {
            // Uses whatever the two fields hold at the moment of the call. Each call replaces the
            // cached asset, including with null.
            currentAsset = MyWorkManager.GetAsset(assetCategory, uniqueID);            
        }

        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        protected override void OnLoaded()
        {
            base.OnLoaded();

            // OnLoaded runs after XPO has filled the persistent members, so assetCategory and
            // uniqueID already hold the stored values here. This means one GetAsset call per
            // loaded object.
            LoadDataRow();
        }

        [Association("CustomerRequestsAssets", typeof(CustomerRequest), UseAssociationNameAsIntermediateTableName = true)]
        public XPCollection<CustomerRequest> CustomerRequests
        {
            get { return GetCollection<CustomerRequest>("CustomerRequests"); }
        }

        /// <summary>
        /// The association is unnamed, so XPO pairs it by type with the matching member on
        /// InspectionsAssets. Aggregated makes those InspectionsAssets objects part of this asset,
        /// and they are deleted along with it.
        /// </summary>
        [Association, Aggregated]
        public XPCollection<InspectionsAssets> Inspections
        {
            get { return GetCollection<InspectionsAssets>("Inspections"); }
        }

        /// <summary>
        /// A many-to-many link to WorkOrder, using a link table named after the association.
        /// </summary>
        [Association("WorkOrdersAsset", typeof(WorkOrder), UseAssociationNameAsIntermediateTableName = true), Aggregated]
        public XPCollection<WorkOrder> WorkOrders
        {
            get { return GetCollection<WorkOrder>("WorkOrders"); }
        }

        private string assetCategory;
        [DisplayName("Asset Category")]
        public string AssetCategory
        {
            get
            { return assetCategory; }
            set
            { SetPropertyValue<string>("AssetCategory", ref assetCategory, value); }
        }

        /// <summary>
        /// Each detail property from here on follows the same pattern: it is not stored, it reads
        /// one member of currentAsset, and it returns null when no asset is cached.
        /// </summary>
        [Delayed("assetCategory"), NonPersistent]
        [DisplayName("Asset Category")]
        public string AssetCategoryLabel
        {
            get
            {
                if(currentAsset!=null)
                    return currentAsset.AssetCategoryLabel;
                return null;
            }
        }

        private int uniqueID;
        [DisplayName("Unique ID")]
        public int UniqueID
        {
            get
            { return uniqueID; }
            set
            { SetPropertyValue("UniqueID", ref uniqueID, value); }
        }

        [Delayed("assetCategory"), NonPersistent]
        [DisplayName("Asset Name")]
        public string AssetName
        {
            get
            {
                if(currentAsset!=null)
                    return currentAsset.AssetName;
                return null;
            }
        }

        [DisplayName("Asset ID")]
        [Delayed("assetCategory"), NonPersistent]
        public string AssetID
        {
            get
            {
                if(currentAsset!=null)
                    return currentAsset.AssetID;
                return null;
            }
        }

        [NonPersistent]
        [DisplayName("Segment/Amenity")]
        [Delayed("assetCategory")]
        public string SegmentID
        {
            get
            {
                if(currentAsset!=null)
                    return currentAsset.Segment;
                return null;
            }
        }

        [Delayed("assetCategory"), NonPersistent]
        [DisplayName("Link")]
        public string Link
        {
            get
            {
                if(currentAsset!=null)
                    return currentAsset.Link;
                return null;
            }
        }

        [Delayed("assetCategory"), NonPersistent]
        [DisplayName("Zone")]
        public string Zone
        {
            get
            {
                if(currentAsset!=null)
                    return currentAsset.Zone;
                return null;
            }
        }

        [DisplayName("Hierarchy")]
        [NonPersistent]
        [Delayed("assetCategory")]
        public string Hierarchy
        {
            get
            {
                if(currentAsset!=null)
                    return currentAsset.Hierarchy;
                return null;
            }
        }

        [NonPersistent]
        [DisplayName("Start Chainage")]
        [Delayed("assetCategory")]
        public double? StartChainage
        {
            // Nullable, so null can mean either that no asset is cached or that the asset has no
            // start value; EndChainage behaves the same way.
            get
            {
                if(currentAsset!=null)
                    return currentAsset.StartChainage;
                return null;
            }
        }

        [NonPersistent]
        [DisplayName("End Chainage")]
        [Delayed("assetCategory")]
        public double? EndChainage
        {
            get
            {
                // Reads the lookup member EndChaiange, spelled as the ILookupAsset interface
                // declares it.
                if(currentAsset!=null)
                    return currentAsset.EndChaiange;
                return null;
            }
        }

        [NonPersistent]
        [DisplayName("Road Number")]
        [Delayed("assetCategory")]
        public string RoadNumber
        {
            get
            {
                if(currentAsset!=null)
                    return currentAsset.RoadNumber;
                return null;
            }
        }

        [Delayed("assetCategory"), NonPersistent]
        [DisplayName("Road Name")]
        public string RoadName
        {
            get
            {
                if(currentAsset!=null)
                    return currentAsset.RoadName;
                return null;
            }
        }

        [Delayed("assetCategory"), NonPersistent]
        [DisplayName("Road Type")]
        public string RoadType
        {
            get
            {
                if(currentAsset!=null)
                    return currentAsset.RoadType;
                return null;
            }
        }

        [Delayed("assetCategory"), NonPersistent]
        [DisplayName("Allocation")]
        public string Allocation
        {
            get
            {
                if(currentAsset!=null)
                    return currentAsset.Allocation;
                return null;
            }
        }

        [NonPersistent]
        [DisplayName("Suburb")]
        [Delayed("assetCategory")]
        public string Suburb
        {
            get
            {
                if(currentAsset!=null)
                    return currentAsset.Suburb;
                return null;
            }
        }

        [Delayed("assetCategory"), NonPersistent]
        [DisplayName("Location")]
        public string Location
        {
            get
            {
                if(currentAsset!=null)
                    return currentAsset.Location;
                return null;
            }
        }

        [NonPersistent]
        [Delayed("assetCategory")]
        [DisplayName("Locality")]
        public string Locality
        {
            get
            {
                if(currentAsset!=null)
                    return currentAsset.Locality;
                return null;
            }
        }

        [NonPersistent]
        [DisplayName("AssetClass")]
        [Delayed("assetCategory")]
        public string AssetClass
        {
            get
            {
                if (currentAsset != null)
                    return currentAsset.AssetClass;
                return null;
            }
        }

        [NonPersistent]
        [Delayed("assetCategory")]
        [DisplayName("AssetSubClass")]
        public string AssetSubClass
        {
            get
            {
                if(currentAsset!=null)
                    return currentAsset.AssetSubClass;
                return null;
            }
        }

        [Delayed("assetCategory"), NonPersistent]
        [DisplayName("AssetType")]
        public string AssetType
        {
            get
            {
                if(currentAsset!=null)
                    return currentAsset.AssetType;
                return null;
            }
        }

        [NonPersistent]
        [DisplayName("AssetSubType")]
        [Delayed("assetCategory")]
        public string AssetSubType
        {
            get
            {
                if(currentAsset!=null)
                    return currentAsset.AssetSubType;
                return null;
            }
        }


        [Delayed("assetCategory"), NonPersistent]
        [DisplayName("FinancialClass")]
        public string FinancialClass
        {
            get
            {
                if(currentAsset!=null)
                    return currentAsset.FinancialClass;
                return null;
            }
        }

        [NonPersistent]
        [Delayed("assetCategory")]
        [DisplayName("FinancialSubClass")]
        public string FinancialSubClass
        {
            get
            {
                if(currentAsset!=null)
                    return currentAsset.FinancialSubClass;
                return null;
            }
        }

        [Delayed("assetCategory"), NonPersistent]
        [DisplayName("JobNumber")]
        public string JobNumber
        {
            get
            {
                if(currentAsset!=null)
                    return currentAsset.JobNumber;
                return null;
            }
        }

        [Delayed("assetCategory"), NonPersistent]
        [DisplayName("GL Number")]
        public string CostCode
        {
            get
            {
                if(currentAsset!=null)
                    return currentAsset.CostCode;
                return null;
            }
        }

        [NonPersistent]
        [Delayed("assetCategory")]
        [DisplayName("GID")]
        public string GID
        {
            get
            {
                if(currentAsset!=null)
                    return currentAsset.GID;
                return null;
            }
        }


        /// <summary>
        /// Two instances with the same category and ID are equal even if they are separate objects
        /// in different sessions. Null or any other type gives false. The string comparison is
        /// ordinal and case-sensitive, so ("Roads", 5) equals ("Roads", 5) but not ("roads", 5).
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is WorkManagementAsset)
            {
                WorkManagementAsset asset = (obj as WorkManagementAsset);
                return (asset.AssetCategory == this.AssetCategory && asset.UniqueID == this.UniqueID);
            }

            return false;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

    }
}

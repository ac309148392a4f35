using System;
using System.Linq;

using MyData.Components;
using MyData.Data;
using MyData.BookingManagement.Interface;

namespace MyData.BookingManagement.Entity
{
    /// <summary>
    /// AssetResources is a data type which combines an asset asset category and an asset.
    /// </summary>
    class AssetResources : MyData.Components.Asset, IAssetResources
    {
        /// <summary>
        /// Gets the combined resource id.
        /// </summary>
        public string ResourcesId
        {
            // This is fixed when the object is constructed, from the category and id given then.
            // It is not recomputed afterwards.
            get { return resourcesId; }
        }

        /// <summary>
        /// Readonly field to store the ResourseId
        /// </summary>
        private readonly string resourcesId;

        /// <summary>
        /// private (storage) field for the AssetCategoryLabel property which is the Humanized format of the Asset Category name.
        /// </summary>
        private string assetCategoryLabel;
        /// <summary>
        /// Gets the humanized name of the asset category (AC --> Asset Class, etc.)
        /// </summary>
        public string AssetCategoryLabel
        {
            get { return assetCategoryLabel; }
        }

        /// <summary>
        /// Create a new instance of the AssetResources interface using the data from an asset.
        /// </summary>
        /// <param name="assetCategoryLabel">The humanized asset category name</param>
        /// <param name="sourceAsset">The asset used as the source for the asset information</param>
        public AssetResources(string assetCategoryLabel, IAsset sourceAsset)
            : this(assetCategoryLabel, sourceAsset.AssetCategory, sourceAsset.AssetID, sourceAsset.AssetName, sourceAsset.AssetClass,
                 sourceAsset.RoadNumber, sourceAsset.RoadName, sourceAsset.RoadType, sourceAsset.Suburb, sourceAsset.Segment, sourceAsset.Locality,
                 sourceAsset.Zone, sourceAsset.Description, sourceAsset.Location, sourceAsset.Hierarchy,
                 sourceAsset.Link, sourceAsset.GID)
        {
            
        }

        /// <summary>
        /// Create a combined asset resource combined with the asset Category.
        /// </summary>
        /// <param name="assetCategoryLabel">The humanized version of the asset category name</param>
        /// <param name="assetCategory">Asset Category</param>
        /// <param name="assetId">Asset ID</param>
        /// <param name="assetName">Asset Name</param>
        /// <param name="assetClass">Asset Class</param>
        /// <param name="roadNumber">Road Number</param>
        /// <param name="roadName">Road Name</param>
        /// <param name="roadType">Road Type</param>
        /// <param name="suburb">Suburb</param>
        /// <param name="segment">Segment</param>
        /// <param name="locality">Locality</param>
        /// <param name="zone">Zone</param>
        /// <param name="description">Description</param>
        /// <param name="location">Location</param>
        /// <param name="hierarchy">Hierarchy</param>
        /// <param name="link">Link</param>
        /// <param name="gid">GID</param>
        public AssetResources(string assetCategoryLabel, string assetCategory, string assetId, string assetName, string assetClass, string roadNumber,
                                        string roadName, string roadType, string suburb, string segment, string locality, string zone,
                                        string description, string location, string hierarchy, string link, string gid)
            : base(assetCategory, assetId, assetName, assetClass, roadNumber, roadName, roadType, suburb, segment, locality, zone, description, location, hierarchy, link, gid)
        {
            // The label is kept here only. It is not passed to the base Asset and plays no part in
            // ResourcesId.
            this.assetCategoryLabel = assetCategoryLabel;
            // The category and asset id are joined with " - ". For example, category "Pits" and id
            // "17" give "Pits - 17". Booking.AssetResourceID returns this value. A null part
            // concatenates as empty, so a null id gives "Pits - ".
            this.resourcesId = assetCategory + " - " + assetId;
        }
    }
}

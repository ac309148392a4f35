/*
 * Wraps one asset row of an availability check as a read-only record with a selection flag. The
 * constructor reads the uniqueID, assetID, assetName, segmentID and zone columns from the DataRow.
 * It pairs them with an AssetResources built from only the category and identity values, which
 * supplies the combined resource id. Selected is the only value that can change after
 * construction.
 */
using System.Linq;
using System.Data;

using MyData.Util;
using MyData.BookingManagement.Entity;
using MyData.Components;

namespace MyData.BookingManagement.Entity
{
    public class AvailabilityCheckAsset
    {
        #region Private Fields

        private int uniqueID;
        private string assetID;
        private string assetName;
        private string segmentId;
        private string zone;
        private bool selected;

        /// <summary>
        /// Holds only the category label, category name, asset ID and asset name, and exists to
        /// supply ResourcesId.
        /// </summary>
        private AssetResources assetResource;

        #endregion

        #region Public Properties

        public int UniqueID
        {
            get { return uniqueID; }
        }

        public string AssetID
        {
            get { return assetID; }
        }

        public string AssetName
        {
            get { return assetName; }
        }

        public string SegmentId
        {
            get { return segmentId; }
        }

        public string Zone
        {
            get { return zone; }
        }

        public bool Selected
        {
            get { return selected; }
            set { selected = value; }
        }

        /// <summary>
        /// Delegates to AssetResources, which joins category and asset ID with " - ", so category
        /// "AC" and asset ID "123" give "AC - 123".
        /// </summary>
        public string ResourcesId
        {
            get
            {
                return assetResource.ResourcesId;
            }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Initialize a new instance of the AvailabilityCheckAsset class.
        /// </summary>
        /// <param name="assetCategoryLabel">The asset category humanized name</param>
        /// <param name="assetCategoryName">The asset category name</param>
        /// <param name="dataRow">The row from which asset information can be extracted</param>
        public AvailabilityCheckAsset(string assetCategoryLabel, string assetCategoryName, DataRow dataRow)
        {
            uniqueID = dataRow["uniqueID"].ConvertToInt32();
            assetID = dataRow["assetID"].ConvertToString();
            assetName = dataRow["assetName"].ConvertToString();
            segmentId = dataRow["segmentID"].ConvertToString();
            zone = dataRow["zone"].ConvertToString();

            // Every argument after assetName is null, so this AssetResources carries no road,
            // location, hierarchy, link or GID data.
            assetResource = new AssetResources(assetCategoryLabel, assetCategoryName, assetID, assetName,
                null, null, null, null,
                null, null, null, null,
                null, null, null, null, null);

            // Every new instance starts selected, so callers deselect assets rather than select
            // them.
            selected = true;
        }

        #endregion
    }
}

/*
 * Holds a read-only snapshot of one asset row, along with a caller-supplied category label and
 * association type. The constructor copies every column it needs, so later changes to the row do
 * not show through the properties.
 */
using System;
using Cysalix.Common.Util;
using MyData.Components.AssociatedAssets.Helper;

namespace MyData.Components
{
    //-------------------------------------------------------------------------
    public class AssociatedAsset
    {
        private readonly string catagory;
        private readonly string assetID;
        private readonly string assetName;
        private readonly string segment;
        private readonly string zone;
        private readonly bool invisible;
        private readonly int uniqueId;
        private readonly string tableName;
        private readonly AssociationType type;

        public AssociatedAsset(string assetCategoryLabel,
            AssetInfo.AssetInfoRow dataRow, AssociationType type)
        {
            catagory = assetCategoryLabel;
            // Each nullable column is tested before it is read, so a null asset ID, name, segment
            // or zone leaves the field null rather than throwing.
            if (!dataRow.IsassetIDNull()) assetID = dataRow.assetID;
            if (!dataRow.IsassetNameNull()) assetName = dataRow.assetName;
            if (!dataRow.IssegmentIDNull()) segment = dataRow.segmentID;
            if (!dataRow.IszoneNull()) zone = dataRow.zone;
            // A null invisible flag counts as visible: the short-circuit yields false without
            // reading the column.
            invisible = !dataRow.IsinvisibleNull() && dataRow.invisible;
            // The unique ID is read with no null test, so the row must carry a value here.
            uniqueId = dataRow.uniqueID;
            // The source table's name is kept so that callers can tell which table produced the
            // asset.
            tableName = dataRow.Table.TableName;
            this.type = type;
        }

        public string TableName
        {
            get { return tableName; }
        }

        public string Catagory
        {
            get { return catagory; }
        }

        public int UniqueID
        {
            get { return uniqueId; }
        }

        public string AssetID
        {
            get { return assetID; }
        }

        public string AssetName
        {
            get { return assetName; }
        }

        public string Segment
        {
            get { return segment; }
        }

        public string Zone
        {
            get { return zone; }
        }

        public bool Invisible
        {
            get { return invisible; }
        }

        public AssociationType Type
        {
            get { return type; }
        }
    }
}

/*
 * Builds read-only asset records for lookups by wrapping a base asset with extra values read from
 * a data row. Create first builds the base asset from the row and copies it through the private
 * copying constructor. It then fills in chainages, allocation, classification, job number and cost
 * code. CreateNAAsset and CreateEmptyAsset return fixed placeholder records instead. The extra
 * fields are set only inside these factories, so their properties have no setters. The category
 * label is looked up on first read and cached.
 */
using System;
using System.Linq;
using MyData.MyWork.Interfaces;
using MyData.Data;
using System.Data;
using MyData.Util;
using Cysalix.Common.Util;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components;

namespace MyData.MyWork.Entity
{
    public class LookupAsset : Components.Asset, ILookupAsset
    {
        private LookupAsset() : base()
        { }

        /// <summary>
        /// Copies the base fields of the given asset one by one. The fields added by this class
        /// stay at their defaults until a factory sets them.
        /// </summary>
        private LookupAsset(IAsset asset)
            : base(asset.AssetCategory, asset.AssetID, asset.AssetName, asset.AssetClass,
                   asset.RoadNumber, asset.RoadName, asset.RoadType, asset.Suburb,
                   asset.Segment, asset.Locality, asset.Zone, asset.Description,
                   asset.Location, asset.Hierarchy, asset.Link, asset.GID)
        { }

        /// <summary>
        /// Overload for view rows; it only unwraps the underlying DataRow.
        /// </summary>
        public static ILookupAsset Create(string assetCategory, DataRowView rowView)
        {
            return Create(assetCategory, rowView.Row);
        }

        public static ILookupAsset Create(string assetCategory, DataRow row)
        {
            var asset = new LookupAsset(Components.Asset.Create(assetCategory, row));

            // Chainages and allocation are read only when the row's table has those columns. Rows
            // from queries without them leave these values null.
            if (row.Table.Columns.Contains("startChainage"))
                asset.startChainage = MDUtilities.ConvertToDouble(row["startChainage"]);
            if (row.Table.Columns.Contains("endChainage"))
                asset.endChainage = MDUtilities.ConvertToDouble(row["endChainage"]);
            if (row.Table.Columns.Contains("allocation"))
                asset.allocation = MDUtilities.ConvertToString(row["allocation"]);
 
            // These values go through DataSetHelper rather than a column check, so what an absent
            // column yields is decided there.
            asset.assetSubClass = DataSetHelper.GetPropertyValue<string>(row, "assetSubClass");
            asset.assetType = DataSetHelper.GetPropertyValue<string>(row, "assetType");
            asset.assetSubType = DataSetHelper.GetPropertyValue<string>(row, "assetSubType");
            asset.financialClass = DataSetHelper.GetPropertyValue<string>(row, "financialClass");
            asset.financialSubClass = DataSetHelper.GetPropertyValue<string>(row, "financialSubClass");          

            asset.jobNumber = DataSetHelper.GetPropertyValue<string>(row, "jobNumber");
            // The cost code is read from the "budgetCode" column, not from a column named
            // costCode.
            asset.costCode = DataSetHelper.GetPropertyValue<string>(row, "budgetCode");

            return asset;
        }

        private void GetAssetCategoryLabel()
        {
            var assetCategories = MyWorkManager.GetAssetByAssetName(AssetCategory);
            assetCategoryLabel = assetCategories == null ? null : assetCategories.UIMetadata.DisplayName;
        }

        string assetCategoryLabel;
        /// <summary>
        /// Returns null for a blank category without doing a lookup. Otherwise the display name is
        /// fetched once and kept. When the lookup finds nothing the cache stays empty, so the next
        /// read looks it up again.
        /// </summary>
        public string AssetCategoryLabel
        {
            get
            {
                if (string.IsNullOrEmpty(AssetCategory))
                    return null;

                if (string.IsNullOrEmpty(assetCategoryLabel))
                    GetAssetCategoryLabel();

                return assetCategoryLabel;
            }
        }

        /// <summary>
        /// Placeholder for "no asset": the base N/A asset with null chainages and allocation "N/A".
        /// Classification, job number and cost code stay null.
        /// </summary>
        public static ILookupAsset CreateNAAsset()
        {
            var asset = new LookupAsset(Components.Asset.CreateNAAsset());
            asset.startChainage = null;
            asset.endChainage = null;
            asset.allocation = "N/A";
            return asset;
        }

        /// <summary>
        /// Every field, base and extra, is left at its default.
        /// </summary>
        public static ILookupAsset CreateEmptyAsset()
        {
            return new LookupAsset();
        }

        private double? startChainage;
        public double? StartChainage
        {
            get { return startChainage; }
        }

        private double? endChainage;
        public double? EndChaiange
        {
            get { return endChainage; }
        }

        private string allocation;
        public string Allocation
        {
            get { return allocation; }
        }

        private string assetSubClass;
        public string AssetSubClass
        {
            get { return assetSubClass; }
        }

        private string assetType;
        public string AssetType
        {
            get { return assetType; }
        }

        private string assetSubType;
        public string AssetSubType
        {
            get { return assetSubType; }
        }

        private string financialClass;
        public string FinancialClass
        {
            get { return financialClass; }
        }

        private string financialSubClass;
        public string FinancialSubClass
        {
            get { return financialSubClass; }
        }

        private string jobNumber;
        public string JobNumber
        {
            get { return jobNumber; }
        }

        private string costCode;
        public string CostCode
        {
            get { return costCode; }
        }


    }
}

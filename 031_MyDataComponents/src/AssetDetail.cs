/*
 * Wraps one asset's DataRow together with its category metadata. It exposes typed reads of the
 * row's unique ID, asset ID and timestamp columns, and the category identifier comes from the
 * metadata.
 */
using System;
using System.Data;
using Cysalix.Common.Util;
using MyData.Components.AssetRegister.Data.Metadata;

namespace MyData.Components
{
    public class AssetDetail : IAssetDetail
    {
        private readonly IAssetCategoryMetadata _categoryMetadata;
        private readonly DataRow _assetRow;

        public AssetDetail(IAssetCategoryMetadata categoryMetadata, 
            DataRow assetRow)
        {
            _categoryMetadata = categoryMetadata;
            _assetRow = assetRow;
        }

        public IAssetCategoryMetadata Metadata
        {
            get { return _categoryMetadata; }
        }

        public DataRow AssetDataRow
        {
            get { return _assetRow; }
        }

        public string AssetCategoryIdentifier
        {
            get { return _categoryMetadata.Identifier; }
        }

        public int AssetUniqueId
        {
            // The row is read afresh on every access and nothing is cached, so later edits to the
            // row show up here and in the two getters below.
            get { return _assetRow.GetPropertyValue<int>("uniqueID"); }
        }

        public string AssetId
        {
            get { return _assetRow.GetPropertyValue<string>("assetID"); }
        }

        public DateTime TimeStamp
        {
            get { return _assetRow.GetPropertyValue<DateTime>("_Timestamp"); }
        }
    }
}

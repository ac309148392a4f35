/*
 * Valuation path contract: show the path view for an asset, given its category metadata, unique id
 * and asset id, inside an XmlBasedForm, or build one ValuationPathDataSet per string key for an
 * asset at a statement date.
 */
using System;
using System.Collections.Generic;

namespace MyData.Components.ValuationPath
{
    /// <summary>
    /// Interface definaiton for valuation path service.
    /// </summary>
    public interface IValuationPathService
    {
        void ShowValuationPathView(AssetRegister.Data.Metadata.IAssetCategoryMetadata assetCategory, int uniqueId,
                                   string assetId, XmlBasedForm parent);

        Dictionary<string,ValuationPathDataSet> GenerateValuationPathDataSet(
            AssetRegister.Data.Metadata.IAssetCategoryMetadata assetCategory, DateTime statementDate, int uniqueId);
    }
}

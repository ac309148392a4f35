/*
 * Contract for looking up an asset category's label and for fetching one asset's fields, either as
 * a dictionary or as a table.
 */
using System.Collections.Generic;
using System.Data;

namespace MyData.GIS
{
    public interface IAssetRegisterGisFacade
    {
        string GetAssetCategoryLabel(string assetCategoryName);
        Dictionary<string, string> FindAsset(string assetCategoryName, string assetvalue);
        DataTable GetAssetData(string assetCategoryName, string assetvalue);
    }
}

using System.Collections.Generic;
using Cysalix.Data.Database;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Core.CoreReporting;
using MyData.Core.CoreReporting.Data;

namespace MyData.Core.XtraReporting
{
    /// <summary>
    /// The asset addition report: the acquired components' capital expenditure, work in progress,
    /// fair value and their addition and closing balances, by category and component.
    /// </summary>
    public class AssetAdditionDialog : PivotReportDialog
    {
        public AssetAdditionDialog(AssetAdditionDataSet dataSet, IReportMetaData reportMetaData,
            IEnumerable<IAssetCategoryMetadata> assetCategories, IDatabaseService databaseService)
            : base(dataSet, dataSet.Addition.TableName, reportMetaData, new[] { "AssetCategory", "ComponentName" }, new string[0])
        {
        }
    }
}

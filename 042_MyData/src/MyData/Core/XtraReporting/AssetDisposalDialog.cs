using System.Collections.Generic;
using Cysalix.Data.Database;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Core.CoreReporting;
using MyData.Core.CoreReporting.Data;

namespace MyData.Core.XtraReporting
{
    /// <summary>
    /// The asset disposal report: the disposed assets and their disposal details.
    /// </summary>
    public class AssetDisposalDialog : GridReportDialog
    {
        public AssetDisposalDialog(AssetDisposalDataSet dataSet, IReportMetaData reportMetaData,
            IEnumerable<IAssetCategoryMetadata> assetCategories, IDatabaseService databaseService)
            : base(dataSet, dataSet.Disposal.TableName, reportMetaData)
        {
        }
    }
}

using MyData.Core.CoreReporting;
using MyData.Core.CoreReporting.Data;

namespace MyData.Core.XtraReporting
{
    /// <summary>
    /// The components that need an opening balance and have none.
    /// </summary>
    public class AssetMissingBalanceDialog : GridReportDialog
    {
        public AssetMissingBalanceDialog(AssetMissingOpeningBalanceDataSet dataSet, IReportMetaData reportMetaData)
            : base(dataSet, dataSet.AssetMissingOpeningBalance.TableName, reportMetaData)
        {
        }
    }
}

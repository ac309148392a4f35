using MyData.Core.CoreReporting;
using MyData.Core.CoreReporting.Data;

namespace MyData.Core.XtraReporting
{
    /// <summary>
    /// The taxation profit/loss report: the write-off, profit or loss and sale proceeds of each
    /// written-off taxation component.
    /// </summary>
    public class TaxationProfitLossReportDialog : PivotReportDialog
    {
        public TaxationProfitLossReportDialog(TaxationDataSet dataSet, IReportMetaData reportMetaData)
            : base(dataSet, dataSet.Taxation.TableName, reportMetaData, new[] { "CategoryName", "AssetID", "ComponentName" }, new[] { "ValueType" })
        {
        }
    }
}

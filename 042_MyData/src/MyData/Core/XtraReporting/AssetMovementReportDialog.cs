using MyData.Core.CoreReporting;
using MyData.Core.CoreReporting.Data;

namespace MyData.Core.XtraReporting
{
    /// <summary>
    /// The asset movement report: opening, close 1 and close 2 values and in-year capital
    /// expenditure summed by category and component.
    /// </summary>
    public class AssetMovementReportDialog : PivotReportDialog
    {
        public AssetMovementReportDialog(AssetMovementDataSet dataSet, IReportMetaData reportMetaData)
            : base(dataSet, dataSet.AssetMovement.TableName, reportMetaData, new[] { "CategoryName", "ComponentName" }, new string[0])
        {
        }
    }
}

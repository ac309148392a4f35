using MyData.Core.CoreReporting;
using MyData.Core.CoreReporting.Data;

namespace MyData.Core.XtraReporting
{
    /// <summary>
    /// The NAMF ratio report: the totals each ratio is formed from, by asset category.
    /// </summary>
    public class NamfRatioReportDialog : PivotReportDialog
    {
        public NamfRatioReportDialog(NamfRatioDataSet dataSet, IReportMetaData reportMetaData)
            : base(dataSet, dataSet.Report.TableName, reportMetaData, new[] { "AssetCategory" }, new string[0])
        {
        }
    }
}

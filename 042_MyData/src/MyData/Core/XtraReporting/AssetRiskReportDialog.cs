using MyData.Core.CoreReporting;
using MyData.Core.CoreReporting.Data;

namespace MyData.Core.XtraReporting
{
    /// <summary>
    /// The risk register: the assets with risks, each with its risks under it.
    /// </summary>
    public class AssetRiskReportDialog : GridReportDialog
    {
        public AssetRiskReportDialog(RiskRegisterReportDataSet dataSet, IReportMetaData reportMetaData)
            : base(dataSet, dataSet.AssetDetail.TableName, reportMetaData)
        {
        }
    }
}

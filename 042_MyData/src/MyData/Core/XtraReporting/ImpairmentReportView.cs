using MyData.Core.CoreReporting;
using MyData.Core.CoreReporting.Data;

namespace MyData.Core.XtraReporting
{
    /// <summary>
    /// The impairment report: the change in written down value of each impaired component, by
    /// category and component.
    /// </summary>
    public class ImpairmentReportView : PivotReportDialog
    {
        public ImpairmentReportView(ImpairmentReportDataSet dataSet, IReportMetaData reportMetaData)
            : base(dataSet, dataSet.Impairment.TableName, reportMetaData, new[] { "CategoryName", "ComponentName" }, new string[0])
        {
        }
    }
}

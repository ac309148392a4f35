/*
 * Contract for a report generator. It holds a settable set of asset categories. ValidReportEngine
 * takes an owner window and returns a list of categories. CreateReportEngine builds a ReportEngine
 * from report metadata, a filter and a parent form.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Reporting;
using MyData.Core.CoreReporting.Data;
using MyData.Core.CoreReporting.SSAS_implementation.SSASSaveReport;
using MyData.Data;
using MyData.Resource;
using DevExpress.XtraReports.UI;

namespace MyData.Core.CoreReporting.Generators
{
    public interface IAssetReportGenerator
    {
        IEnumerable<IAssetCategoryMetadata> AssetCategories { set; get; }

        List<IAssetCategoryMetadata> ValidReportEngine(IWin32Window parentOwner);

        ReportEngine CreateReportEngine(IReportMetaData reportMetaData, IReportFilter reportFilter, Form parentForm);
    }
}

/*
 * Supplies per-asset pieces: a user control for one asset's info, one for aggregate info, and a
 * string-keyed set of reports. Each report is built from a logo path, an untyped data source and a
 * database service.
 */
using MyData.Components.Layout;
using System.Collections.Generic;
using Cysalix.Data.Database;
using DevExpress.XtraReports.UI;

namespace MyData.Core.CoreReporting
{
    public interface IAssetIndividualManager
    {
        IAssetInfoContainer GetAssetInfoContainerUserControl();
        IAssetAggregateInfoContainer GetAssetAggregateInfoContainerUserControl();
        IDictionary<string, IAssetSpecificXtraReport > ReportList { get; }
    }

    public interface IAssetSpecificXtraReport
    {
        XtraReport GetReport(string logoPath, object dataSource, IDatabaseService databaseService);
    }
}

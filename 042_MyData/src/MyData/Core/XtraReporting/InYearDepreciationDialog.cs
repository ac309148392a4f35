using System.Collections.Generic;
using System.Windows.Forms;
using Cysalix.Data.Database;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Core.CoreReporting;
using MyData.Core.CoreReporting.Data;

namespace MyData.Core.XtraReporting
{
    /// <summary>
    /// The in-year depreciation report: the monthly depreciation expense by category and
    /// component, one column per month of the financial year.
    /// </summary>
    public class InYearDepreciationDialog : PivotReportDialog
    {
        public InYearDepreciationDialog(InYearDepreciationDataSet dataSet, IReportMetaData reportMetaData,
            IEnumerable<IAssetCategoryMetadata> assetCategories, IDatabaseService databaseService)
            : base(dataSet, dataSet._InYearDepreciation.TableName, reportMetaData, new[] { "CategoryName", "ComponentName" }, new[] { "FinancialMonth" })
        {
        }

        /// <summary>
        /// Shows the report of the data set over the parent, as a modal dialog or not.
        /// </summary>
        public void ShowReport(InYearDepreciationDataSet dataSet, bool modal, Form parentForm)
        {
            if (modal)
            {
                ShowDialog(parentForm);
            }
            else
            {
                Show(parentForm);
            }
        }
    }
}

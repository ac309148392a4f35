/*
 * Groups monthly performance indicators under a named report, gathers their values for a posting
 * year and period range, and opens a drill-down form for detail records. Indicators are added with
 * Register before LoadData, which calls each indicator's Calculate in registration order and joins
 * the results. ShowDetails picks the form from the type of the first detail item.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using log4net;
using MyData.Components.GIS;
using MyData.Components.Search;
using MyData.Components.Services;
using MyData.MyWork.Entity.XPO;

namespace MyData.MyWork.Reports.ESC
{
    public class MonthlySubReport
    {
        /// <summary>
        /// Logger to log any error or message
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(typeof(MonthlySubReport));

        /// <summary>
        /// Kept in registration order; there is no duplicate check, so an indicator registered
        /// twice is calculated twice.
        /// </summary>
        private readonly List<MonthlyPerformanceIndicator> indicators;

        private readonly string reportName;

        public string ReportName { get { return reportName; } }

        public MonthlySubReport(string reportName)
        {
            this.indicators = new List<MonthlyPerformanceIndicator>();
            this.reportName = reportName;
        }

        public void Register(MonthlyPerformanceIndicator indicator)
        {
            this.indicators.Add(indicator);
        }

        public IEnumerable<MonthlyPerformanceIndicatorValue> LoadData(int postingYear, int startPeriod, int endPeriod)
        {
            var indicatorValues = new List<MonthlyPerformanceIndicatorValue>();

            // A reversed range, such as 5 to 3, logs a warning and returns an empty list, while
            // equal periods, such as 3 to 3, go on as a single-period range.
            if (endPeriod < startPeriod)
            {
                logger.Warn("End period should be greater than start period to generate report data");
                return indicatorValues;
            }

            // With no registered indicators the result is an empty list.
            foreach (var indicator in indicators)
                indicatorValues.AddRange(indicator.Calculate(postingYear, startPeriod, endPeriod));
            return indicatorValues;
        }

        public override string ToString()
        {
            return this.ReportName;
        }

        internal void ShowDetails(IAssetRegisterService assetRegisterService, IAssetSearchService assetSearchService, GisProductLocator gisProductLocator, IEnumerable<object> details, Cysalix.Data.Database.IDatabaseService databaseService, IVariableManagerService variableManagerService)
        {
            if (details == null || !details.Any())
                return;

            // Only the first element decides the form, but the whole sequence is passed to it; if
            // that element is of any other type, nothing opens.
            if (details.ElementAt(0) is WorkItem)
            {
                var detailForm = new DrilldownWorkItemForm(assetRegisterService, assetSearchService, gisProductLocator, databaseService, variableManagerService, details);
                detailForm.Show();
                return;
            }

            if (details.ElementAt(0) is CustomerRequest)
            {
                var detailForm = new DrilldownCustomerRequestForm(assetRegisterService, assetSearchService, gisProductLocator, details, databaseService, variableManagerService);
                detailForm.Show();
                return;
            }
        }
    }
}

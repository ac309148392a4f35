/*
 * Loads stored report records through a typed dataset table and turns each matching row into a
 * report object. Every public method builds its own dataset and CysalixDataTableHelper, fills the
 * table with a text where clause, and disposes both when it returns. Each row passes through
 * CreateLoadedReport, which copies the row's columns and asks the writer factory for a writer that
 * matches the row's report type. GetReport returns null when nothing matches, while the list
 * methods return an empty list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cysalix.Data.Database;
using MyData.Components.Services.SSASReporting.Dataset;
using MyData.Components.Services.SSASReporting.Interfaces;
using System.Data;

namespace MyData.Components.Services.SSASReporting.Implementation
{
    /// <summary>
    /// Reads a report from the database.
    /// </summary>
    public class ReportReader : IReportReader
    {
        /// <summary>
        /// Passed to every CysalixDataTableHelper this class creates, so all reads go through this
        /// one database service.
        /// </summary>
        private readonly IDatabaseService reportDBService; 
        private readonly IReportDataWriterFactory factory;

        /// <summary>
        /// Initializes a new instance of the <see cref="ReportReader"/> class.
        /// </summary>
        /// <param name="reportDBService">The report DB service.</param>
        /// <param name="factory">The factory.</param>
        /// <exception cref="System.ArgumentNullException">
        /// reportDBService or factory is null.
        /// </exception>
        public ReportReader(IDatabaseService reportDBService, IReportDataWriterFactory factory)
        {
            // Both dependencies are checked here so that a reader can never exist with a null
            // service or factory.
            if (reportDBService == null)
            {
                throw new ArgumentNullException("reportDBService");
            }
            if (factory == null)
            {
                throw new ArgumentNullException("factory");
            }
            this.reportDBService = reportDBService;
            this.factory = factory;
        }

        /// <summary>
        /// Gets the report data for the specified id.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <returns>
        /// Report data.
        /// </returns>
        public IReport GetReport(Guid id)
        {
            using (var dataSet = new ReportViewDataset())
            using (var helper = new CysalixDataTableHelper(dataSet.Reports, reportDBService))
            {
                // The clause quotes the id's text, giving the form "<reportID column> = '<guid>'",
                // with the column name taken from the dataset.
                var whereclause = string.Format("{0} = '{1}'", dataSet.Reports.reportIDColumn.ColumnName, id.ToString());
                helper.FillDataTable(new WherePackage(whereclause));
                // When no row matches, null is returned. When several rows match, only the first
                // row is used.
                if (dataSet.Reports.Rows.Count== 0)
                    return null;

                // The row is converted inside the using blocks, so its values are read before the
                // dataset is disposed.
                return CreateLoadedReport(dataSet.Reports[0]);
            }
        }

        /// <summary>
        /// Gets the reports of the specified report type.
        /// </summary>
        /// <param name="reportType">Type of the report.</param>
        /// <param name="isDeletedIncluded">if set to <c>true [is deleted included]</c>.</param>
        /// <returns>Collections of report DB view.</returns>
        public IEnumerable<IReport> GetReports(ReportType reportType, bool isDeletedIncluded = false)
         {
             var returnValue = new List<IReport>();
             using (var dataSet = new ReportViewDataset())
             using (var helper = new CysalixDataTableHelper(dataSet.Reports, reportDBService))
             {
                 // When deleted reports are excluded, three conditions are applied: the type
                 // column is compared with the enum's integer value, the deleted flag is compared
                 // with the quoted '0', and rows with a null description are dropped. For a type
                 // whose integer value is 3, this yields "<type> = 3 and <isDeleted> = '0' and
                 // <description> is not null". When deleted reports are included, only the type is
                 // filtered.
                 var whereclause = !isDeletedIncluded ?
                     string.Format("{0} = {1} and {2} = '{3}' and {4} is not null",
                                   dataSet.Reports.reportTypeColumn.ColumnName,(int)reportType,
                                   dataSet.Reports.isDeletedColumn.ColumnName, 0,
                                   dataSet.Reports.descripionColumn.ColumnName)
                     :string.Format("{0} = {1}",dataSet.Reports.reportTypeColumn.ColumnName,(int)reportType);
                 helper.FillDataTable(new WherePackage(whereclause));
                 // An empty result is returned as an empty list, never as null.
                 if (helper.DataTable.Rows.Count > 0)
                 {
                     // The helper was built on dataSet.Reports, so its rows can be cast to the
                     // typed ReportsRow.
                     foreach (ReportViewDataset.ReportsRow row in helper.DataTable.Rows)
                     {
                         returnValue.Add(CreateLoadedReport(row));
                     }
                 }
             }
             return returnValue;
         }

        /// <summary>
        /// Gets all reports.
        /// </summary>
        /// <param name="isDeletedIncluded">if set to <c>true</c> [is deleted included].</param>
        /// <returns>Collections of reports.</returns>
        public IEnumerable<IReport> GetAllReports(bool isDeletedIncluded = false)
        {
            var returnValue = new List<IReport>();
            using (var dataSet = new ReportViewDataset())
            using (var helper = new CysalixDataTableHelper(dataSet.Reports, reportDBService))
            {
                // "1=1" matches every row, so including deleted reports also keeps rows whose
                // description is null.
                var whereclause = !isDeletedIncluded ?
                    string.Format("{0} = '{1}' and {2} is not null",
                                  dataSet.Reports.isDeletedColumn.ColumnName,
                                  0,
                                  dataSet.Reports.descripionColumn.ColumnName)
                    : string.Format("1=1");
                helper.FillDataTable(new WherePackage(whereclause));
                if (helper.DataTable.Rows.Count > 0)
                {
                    foreach (ReportViewDataset.ReportsRow row in helper.DataTable.Rows)
                    {
                        returnValue.Add(CreateLoadedReport(row));
                    }
                }
            }
            return returnValue;
        }

        /// <summary>
        /// The stored integer is cast to ReportType, and that value selects the writer. Each
        /// returned report gets its own factory call.
        /// </summary>
        private LoadedReport CreateLoadedReport(ReportViewDataset.ReportsRow row)
        {
            var id = row.reportID;
            var timestamp = row.createdTimeStamp;
            var reportType = (ReportType)row.reportType;
            var statementDate = row.statementDate;
            var descripion = row.descripion;
            var reportLayout = row.reportLayout;
            var isDeleted = row.isDeleted;
            return new LoadedReport(id, timestamp, reportType, statementDate, isDeleted, descripion, reportLayout, factory.CreateReportWriter(reportType));
        }

        #region Nested type: LoadedReport

        /// <summary>
        /// The base constructor takes only the type, statement date and writer, so the stored
        /// identity, timestamp, layout, description and deleted flag are set afterwards.
        /// </summary>
        private class LoadedReport : Report
        {
            internal LoadedReport(Guid id, DateTime timestamp, ReportType reportType, DateTime statementDate, bool isDeleted,
                                  string reportDescription, byte[] reportLayout,
                                  IReportDataWriter writer)
                : base(reportType, statementDate, writer)
            {
                ID = id;
                Timestamp = timestamp;
                Layout = reportLayout;
                Description = reportDescription;
                IsDeleted = isDeleted;
            }
        }

        #endregion
    }
}

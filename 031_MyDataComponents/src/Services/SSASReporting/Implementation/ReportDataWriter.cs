/*
 * Base for writers that store report records in the reporting database. Subclasses supply data
 * upload, removal and validation for the report types they support, while this class creates,
 * updates and deletes the report's row in the Reports table. CreateReport builds an in-memory
 * report with a fresh ID and inserts its row. UpdateReport reloads that row by ID and copies back
 * the deleted flag, description and layout. RemoveReport deletes the row by ID with a
 * parameterized command. All three work through the injected database service.
 */
using System;
using System.Data;
using System.Data.Common;
// ReportDataWriter - abstract class responsible for uploading report data to reporting DB
using Cysalix.Data.Database;
using MyData.Components.Services.SSASReporting.Dataset;
using MyData.Components.Services.SSASReporting.Interfaces;

namespace MyData.Components.Services.SSASReporting.Implementation
{
    public abstract class ReportDataWriter : IReportDataWriter
    {
        protected readonly IDatabaseService reportDBService;

        #region abstract methods

        public abstract void RemoveReportData(IReport report);

        public abstract void UploadReportData(IReport report, DataSet data);

        public abstract bool ValidateData(IReport report, DataSet data);

        public abstract bool CanSupports(ReportType reportType);

        #endregion

        /// <summary>
        /// A null service is rejected here, so every later database call can rely on it.
        /// </summary>
        protected ReportDataWriter(IDatabaseService reportDBService)
        {
            if (reportDBService == null) throw new ArgumentNullException("reportDBService");
            this.reportDBService = reportDBService;
        }

        public IReport CreateReport(ReportType reportType, DateTime statementDate)
        {
            using (ReportViewDataset ds = new ReportViewDataset())
            using (CysalixDataTableHelper dtHelper = new CysalixDataTableHelper(ds.Reports, reportDBService))
            {
                NewReport report = new NewReport(reportType, statementDate, this);
                ReportViewDataset.ReportsRow row = ds.Reports.NewReportsRow();
                row.BeginEdit();

                row.reportID = report.ID;
                row.createdTimeStamp = report.Timestamp;
                row.reportType = (int)report.ReportType;
                row.statementDate = report.StatementDate;
                row.isDeleted = report.IsDeleted;
                row.EndEdit();

                ds.Reports.AddReportsRow(row);
                // The helper is given a null connection here, unlike updateRow, which hands over a
                // connection it opened itself.
                dtHelper.UpdateDataTable(null, true);
                return report;
            }
        }

        public void UpdateReport(IReport report)
        {
            // Only these three fields are copied. ID, type, statement date and creation time stay
            // as they were inserted.
            updateRow(report.ID, row =>
            {
                row.isDeleted = report.IsDeleted;
                row.descripion = report.Description;
                row.reportLayout = report.Layout;
            });
        }

        public void RemoveReport(IReport report)
        {
            using (DbConnection connection = reportDBService.CreateConnection())
            {
                connection.Open();
                using (DbCommand command = connection.CreateCommand())
                {
                    // The ID goes in as a parameter. If no row has that ID, the table is left
                    // unchanged and no error is raised.
                    command.CommandText = "DELETE FROM [dbo].Reports where ReportID=@ReportID";
                    DbParameter parameter = command.CreateParameter();
                    parameter.ParameterName = "@ReportID";
                    parameter.Value = report.ID;
                    command.Parameters.Add(parameter);
                    command.ExecuteScalar();
                }
            }
        }

        #region private classes

        private class NewReport : Report
        {
            internal NewReport(ReportType reportType, DateTime statementDate, IReportDataWriter writer)
                : base(reportType, statementDate, writer)
            {
                this.ID = Guid.NewGuid();
                this.Timestamp = DateTime.Now;
                // A new report is stored flagged as deleted until UpdateReport writes the report's
                // IsDeleted value.
                this.IsDeleted = true;
            }
        }

        #endregion

        #region helper methods

        private void updateRow(Guid reportId, Action<ReportViewDataset.ReportsRow> updateAction)
        {
            using (ReportViewDataset ds = new ReportViewDataset())
            using (CysalixDataTableHelper dtHelper = new CysalixDataTableHelper(ds.Reports, reportDBService))
            using (DbConnection connection = reportDBService.CreateConnection())
            {
                connection.Open();
                // The Guid formats in its default hyphenated form, so the filter reads like
                // <reportID column> = '<guid>'.
                string sWhereClause = String.Format("{0} = '{1}'", ds.Reports.reportIDColumn.ColumnName, reportId);
                dtHelper.FillDataTable(new WherePackage(sWhereClause), connection);
                // Exactly one matching row is required. Zero or several rows throw before any
                // field is changed.
                if (ds.Reports.Rows.Count > 1) throw new Exception(string.Format("More than 1 report with id {0}", reportId));
                if (ds.Reports.Rows.Count == 0) throw new Exception(string.Format("No report with id {0}", reportId));
                ReportViewDataset.ReportsRow row = ds.Reports[0];
                row.BeginEdit();
                updateAction(row);
                row.EndEdit();

                dtHelper.UpdateDataTable(connection, true);
                dtHelper.Dispose();
            }
        }

        #endregion
    }
}

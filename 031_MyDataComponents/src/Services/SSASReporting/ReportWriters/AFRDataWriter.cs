using System.Linq;
using Cysalix.Data.Database;
using MyData.Components.Services.SSASReporting.Implementation;
using MyData.Components.Services.SSASReporting.Interfaces;
using System;
using System.Data;
using System.Data.SqlClient;

namespace MyData.Components.Services.SSASReporting.ReportWriters
{
    /// <summary>
    /// The data writer for Financial Reconciliation Report
    /// </summary>
    internal class AFRDataWriter : ReportDataWriter
    {
        private readonly IDatabaseService _databaseService;

        /// <summary>Initializes a new instance of the <see cref="AFRDataWriter"/> class.</summary>
        /// <param name="reportDBService">The report DB service.</param>
        /// <exception cref="ArgumentNullException">reportDBService</exception>
        /// <exception cref="System.ArgumentNullException">reportDBService</exception>
        /// <exception cref="System.ArgumentException">The database is not supported.</exception>
        public AFRDataWriter(IDatabaseService reportDBService)
            : base(reportDBService)
        {
            if (reportDBService == null)
            {
                throw new ArgumentNullException("reportDBService");
            }
            // Only SQL Server (MsSqlServer) is accepted; any other method fails here at
            // construction time rather than later during upload.
            if (!supportedDatabase(reportDBService.ConnectionMethod))
            {
                throw new ArgumentException("The database is not supported.");
            }
            _databaseService = reportDBService;
        }

        private bool supportedDatabase(ConnectionMethod connectionMethod)
        {
            return connectionMethod == ConnectionMethod.MsSqlServer ? true : false;
        }

        /// <summary>
        /// Uploads the report data to the database.
        /// </summary>
        /// <param name="report">The report.</param>
        /// <param name="reportDataSet">The data set that represents the report structure</param>
        public override void UploadReportData(IReport report, DataSet reportDataSet)
        {
            // An unsupported type or a data set of the wrong kind makes the upload silently do
            // nothing, with no exception.
            if (!CanSupports(report.ReportType) || !ValidateData(report, reportDataSet))
            {
                return;
            }

            // The bulk copy uses SqlClient directly on the service's connection string, so that
            // string must also be valid for SqlConnection.
            using (SqlConnection connection = new SqlConnection(_databaseService.ConnectionString))
            {
                connection.Open();
                using (SqlBulkCopy copy = new SqlBulkCopy(connection))
                {
                    // Rows are sent in batches of 20000 to the server.
                    copy.BatchSize = 20000;
                    copy.DestinationTableName = SSASServiceConstants.REPORT_DATA_TABLE;

                    var reportID = report.ID;

                    foreach (DataTable table in reportDataSet.Tables)
                    {
                        // Adding the column when it is missing lets every table be stamped with
                        // the report id before it is copied.
                        ensureReportIDColumnExists(table);

                        var reportIDColumn = table.Columns["ReportID"];

                        foreach (DataRow dataRow in table.Rows)
                        {
                            // Every row is stamped with the report id, overwriting any value
                            // already present, so RemoveReportData can later delete by id.
                            dataRow["ReportID"] = reportID;
                        }

                        // This is set only after every row has its id; setting it earlier would
                        // reject rows whose id was still null.
                        reportIDColumn.AllowDBNull = false;

                        // Mappings are cleared per table because each table in the data set may
                        // have a different set of columns.
                        copy.ColumnMappings.Clear();
                        foreach (DataColumn column in table.Columns)
                        {
                            // A source column named exactly "Value" (case-sensitive) is written to
                            // the destination column "ValueColumn"; all other columns map by their
                            // trimmed name.
                            if (column.ColumnName.Equals("Value", StringComparison.InvariantCulture))
                            {
                                copy.ColumnMappings.Add("Value".Trim(), "ValueColumn".Trim());
                            }
                            else
                            {
                                copy.ColumnMappings.Add(column.ColumnName.Trim(), column.ColumnName.Trim());
                            }
                        }

                        copy.WriteToServer(table);
                    }
                }
            }
        }

        /// <summary>
        /// Removes the report data from the database.
        /// </summary>
        /// <param name="report"></param>
        public override void RemoveReportData(IReport report)
        {
            using (var connection = _databaseService.CreateConnection())
            {
                connection.Open();
                using (var command = connection.CreateCommand())
                {
                    command.CommandText = string.Format("DELETE FROM {0} where ReportID='{1}'",
                                                        SSASServiceConstants.REPORT_DATA_TABLE, report.ID);
                    // The delete returns no result set, so only the side effect of the command
                    // matters here.
                    command.ExecuteScalar();
                }
            }
        }

        private void ensureReportIDColumnExists(DataTable table)
        {
            if (table.Columns.Contains("ReportID"))
                return;
            table.Columns.Add("ReportID", typeof(Guid));
        }

        /// <summary>
        /// Validates the dataset.
        /// </summary>
        /// <param name="report">The report.</param>
        /// <param name="data">The dataset that representing the report structure</param>
        /// <returns>
        /// if the data set is valid for the writer; otherwise false
        /// </returns>
        public override bool ValidateData(IReport report, DataSet data)
        {
            if (data == null)
                return false;
            // Each data set type is valid only for its matching report type: a reconciliation set
            // for AFR, a closing-difference set for ClosingDiff.
            if (data is MyData.Components.Reporting.SSAS.AFR.FinancialReconciliationDataSet)
                return report.ReportType == ReportType.AFR ? true : false;
            if (data is MyData.Components.Reporting.SSAS.AFR.ClosingDifferenceDataSet)
                return report.ReportType == ReportType.ClosingDiff ? true : false;
            return false;
        }

        /// <summary>
        /// The writer indicates if it can handle the report
        /// </summary>
        /// <param name="reportType">The type of report</param>
        /// <returns>True of the writer can handle the report; otherwise false</returns>
        public override bool CanSupports(ReportType reportType)
        {
            if (reportType == ReportType.AFR)
                return true;
            if (reportType == ReportType.ClosingDiff)
                return true;
            return false;
        }
    }
}

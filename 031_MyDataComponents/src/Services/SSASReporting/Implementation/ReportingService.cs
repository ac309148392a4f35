/*
 * Front for reporting that holds the reporting database and SSAS services. It creates reports
 * through a writer picked per report type and reads them through a ReportReader. The reader is
 * built from the current writer factory, so replacing the factory rebuilds the reader. The
 * connection check reports configuration gaps before trying live connections.
 */
using System;
using System.Collections.Generic;
using Cysalix.Data.Database;
using MyData.Components.Services.SSASReporting.Interfaces;

namespace MyData.Components.Services.SSASReporting.Implementation
{
    public class ReportingService : IReportingService
    {
        private readonly IDatabaseService reportDBService;
        private readonly ISSASService ssasService;
        private IReportDataWriterFactory reportDataWriterFactory;

        public ReportingService(IDatabaseService reportDBService, ISSASService ssasService)
        {
            if (reportDBService == null) throw new ArgumentNullException("reportDBService");
            if (ssasService == null) throw new ArgumentNullException("ssasService");

            this.reportDBService = reportDBService;
            this.ssasService = ssasService;

            // The fields are set directly here, so the reader is built explicitly rather than
            // through the factory setter.
            this.reportDataWriterFactory = new ReportDataWriterFactory(this.reportDBService);
            this.ReportReader = new ReportReader(this.reportDBService, this.ReportDataWriterFactory);
        }

        public IReportDataWriterFactory ReportDataWriterFactory
        {
            get { return reportDataWriterFactory; }
            set
            {
                // Setting the factory, even to the same object, replaces ReportReader. A reader
                // assigned through its own setter is lost at that point.
                reportDataWriterFactory = value;
                OnReportDataWriterFactoryChanged();
            }
        }

        private void OnReportDataWriterFactoryChanged()
        {
            this.ReportReader = new ReportReader(this.ReportDBService, this.ReportDataWriterFactory);
        }

        public IReportReader ReportReader { get; set; }

        public bool UseSSAS { get; set; }

        public string SSASConnectionString { get { return this.SSASService.ConnectionString; } }

        public string ReportDBConnectionString { get { return this.ReportDBService.ConnectionString; } }

        public IDatabaseService ReportDBService { get { return reportDBService; } }

        public ISSASService SSASService { get { return ssasService; } }

        /// <summary>
        /// Returns the first problem as a message, or an empty string when everything passes.
        /// Configuration (SSAS in use, its connection, the database's) is checked before either
        /// live connection is tried, and SSAS is checked before the database.
        /// </summary>
        public string ValidateConnection()
        {
            // With UseSSAS false, the SSAS message is returned even when a connection string
            // exists. The short-circuit also skips reading the SSAS service's connection string in
            // that case.
            if (!UseSSAS || string.IsNullOrEmpty(SSASConnectionString)) return "SSAS hass not configured.";
            if (string.IsNullOrEmpty(ReportDBConnectionString)) return "Reporting database has not been configured.";

            // An empty string from a service's own check means it passed. The first non-empty
            // result is returned as is.
            string ssasConnectionStatus = this.SSASService.ValidateConnection();
            if (!string.IsNullOrEmpty(ssasConnectionStatus)) return ssasConnectionStatus;
            string dbConnectionString = this.ReportDBService.ValidateConnection();
            if (!string.IsNullOrEmpty(dbConnectionString)) return dbConnectionString;
            return string.Empty;
        }

        public IReport CreateReport(ReportType reportType, DateTime statementDate)
        {
            // A fresh writer is made on each call, and it writes the report row before the report
            // is returned.
            return this.ReportDataWriterFactory.CreateReportWriter(reportType).CreateReport(reportType, statementDate);
        }

        public IReport GetReport(Guid guid)
        {
            // Reads go through the current ReportReader, so they follow the latest factory
            // assignment.
            return this.ReportReader.GetReport(guid);
        }

        public IEnumerable<IReport> GetReports(ReportType reportType, Boolean isDeletedIncluded = false)
        {
            return this.ReportReader.GetReports(reportType, isDeletedIncluded);
        }

        public IEnumerable<IReport> GetAllReports(Boolean isDeletedIncluded = false)
        {
            return this.ReportReader.GetAllReports(isDeletedIncluded);
        }
    }
}

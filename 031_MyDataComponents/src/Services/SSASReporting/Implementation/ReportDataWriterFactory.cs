/*
 * Maps a report type to the writer that handles it, giving each new writer the database service
 * passed in at construction.
 */
using System;
using Cysalix.Data.Database;
using MyData.Components.Services.SSASReporting.Interfaces;
using MyData.Components.Services.SSASReporting.ReportWriters;

namespace MyData.Components.Services.SSASReporting.Implementation
{
    public class ReportDataWriterFactory : IReportDataWriterFactory
    {
        private readonly IDatabaseService reportDBService;

        public ReportDataWriterFactory(IDatabaseService reportDBService)
        {
            if (reportDBService == null) throw new ArgumentNullException("reportDBService");
            this.reportDBService = reportDBService;
        }

        public IReportDataWriter CreateReportWriter(ReportType reportType)
        {
            switch (reportType)
            {
                // AFR and ClosingDiff share one writer class. Every other type throws
                // ArgumentOutOfRangeException, and each call returns a new instance.
                case ReportType.AFR:
                case ReportType.ClosingDiff:
                    return new AFRDataWriter(reportDBService);
                default:
                    throw new ArgumentOutOfRangeException("reportType");
            }
        }
    }
}

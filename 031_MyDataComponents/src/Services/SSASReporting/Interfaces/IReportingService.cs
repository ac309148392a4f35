/*
 * Entry point for reporting: exposes the report database service and its connection string, the
 * Analysis Services service and its connection string, a UseSSAS switch, connection validation,
 * and report creation and lookup by Guid, by type or for all reports.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using Cysalix.Data.Database;
using Microsoft.AnalysisServices.AdomdClient;

namespace MyData.Components.Services.SSASReporting.Interfaces
{
    public interface IReportingService
    {
        bool UseSSAS { get; set; }
        string SSASConnectionString { get; }
        string ReportDBConnectionString { get; }
        IDatabaseService ReportDBService { get; }

        ISSASService SSASService { get;}

        string ValidateConnection();

        IReport CreateReport(ReportType reportType, DateTime statementDate);

        IReport GetReport(Guid guid);

        IEnumerable<IReport> GetReports(ReportType reportType, bool isDeletedIncluded = false);

        IEnumerable<IReport> GetAllReports(bool isDeletedIncluded = false);

    }
}

/*
 * Read side of reports: fetch one by Guid, fetch several by type, or fetch all.
 */
using System;
using System.Collections.Generic;
using Cysalix.Data.Database;

namespace MyData.Components.Services.SSASReporting.Interfaces
{
    public interface IReportReader
    {
        IReport GetReport(Guid id);
        /// <summary>
        /// isDeletedIncluded defaults to false.
        /// </summary>
        IEnumerable<IReport> GetReports(ReportType reportType, bool isDeletedIncluded = false);
        IEnumerable<IReport> GetAllReports(bool isDeletedIncluded = false);
    }
}

/*
 * Writer for a report type: it creates and updates reports, uploads, validates and removes their
 * DataSet data, and removes reports; CanSupports tells whether it handles a given ReportType.
 */
using System;
using System.Data;

namespace MyData.Components.Services.SSASReporting.Interfaces
{
    public interface IReportDataWriter
    {
        IReport CreateReport(ReportType reportType, DateTime statementDate);
        void UpdateReport(IReport report);
        void UploadReportData(IReport report, DataSet data);
        void RemoveReport(IReport report);
        void RemoveReportData(IReport report);
        bool ValidateData(IReport report, DataSet data);
        bool CanSupports(ReportType reportType);
    }
}

/*
 * Factory that returns the report data writer for a given ReportType.
 */
using Cysalix.Data.Database;

namespace MyData.Components.Services.SSASReporting.Interfaces
{
    public interface IReportDataWriterFactory
    {
        IReportDataWriter CreateReportWriter(ReportType reportType);
    }
}

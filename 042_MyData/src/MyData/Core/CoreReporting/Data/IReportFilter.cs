/*
 * Read-only filter choices for a report. Each date is nullable, zones and financial classes allow
 * several selections, and hierarchy allows one.
 */
using System;

namespace MyData.Core.CoreReporting.Data
{
    public interface IReportFilter
    {
        DateTime? SelectedArchiveDate { get; }

        DateTime? SelectedEndDate { get; }

        DateTime? SelectedStartDate { get; }

        string[] SelectedZone { get; }

        string SelectedHierarchy { get; }

        string[] SelectedFinancialClasses { get; }

    }
}

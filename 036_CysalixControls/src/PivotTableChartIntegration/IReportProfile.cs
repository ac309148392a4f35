/*
 * Describes a report profile by name, category and report type, whether its plot manager is
 * selected, and its pivot chart profile.
 */
using System;

namespace Cysalix.Controls.PivotTableChartIntegration
{
    public interface IReportProfile
    {
        String Name { get; }
        String Category { get; }
        String ReportType { get; }
        Boolean IsPlotManagerSelected { get; }
        PivotChartReportProfile ReportProfile { get; set; }
    }
}

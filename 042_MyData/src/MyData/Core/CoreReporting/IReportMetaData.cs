/*
 * Fixed facts about one report run: its title, its statement date and the time generation was
 * requested.
 */
using System;
namespace MyData.Core.CoreReporting
{
    public interface IReportMetaData
    {
        string ReportTitle { get; }

        DateTime ReportStatementDate { get; }

        DateTime ReportGenerationRequestedTimeStamp { get; }
    }
}

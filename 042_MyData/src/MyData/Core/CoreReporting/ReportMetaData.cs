/*
 * Holds the title, statement date and request timestamp of a generated report. All three are set
 * once in the constructor and are read-only afterwards.
 */
using System;
using MyData.Components.ValuationPeriod;

namespace MyData.Core.CoreReporting
{
    public class ReportMetaData : IReportMetaData
    {
        public ReportMetaData(string title, DateTime statementDate, DateTime reportRequestedTimestamp)
        {
            ReportStatementDate = statementDate;
            ReportGenerationRequestedTimeStamp = reportRequestedTimestamp;
            
            //create report title
            DateTime startDate = FinancialYearHelper.Instance.GetFinancialYearStartDate(statementDate);
            DateTime endDate = statementDate;
            // The title range runs from the start of the financial year to the statement date
            // itself, not to the year end. Both dates use the current culture's short date format,
            // giving "Title: (start-statement)".
            ReportTitle = string.Format("{0}: ({1}-{2})", title, startDate.ToShortDateString(), @endDate.ToShortDateString());
        }

        public string ReportTitle { get; private set; }
        public DateTime ReportStatementDate { get; private set; }
        public DateTime ReportGenerationRequestedTimeStamp { get; private set; }
    }
}

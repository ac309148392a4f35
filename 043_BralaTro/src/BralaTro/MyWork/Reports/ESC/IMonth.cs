/*
 * Read-only view of a calendar month for reports: year, month number, period, full and short
 * names, and start and end dates.
 */
using System;

namespace MyData.MyWork.Reports.ESC
{
    public interface IMonth
    {
        int Year { get; }
        int MonthNumber { get; }
        int Period { get; }
        string NameFull { get; }
        string NameShort { get; }
        DateTime StartDate { get; }
        DateTime EndDate { get; }
    }
}

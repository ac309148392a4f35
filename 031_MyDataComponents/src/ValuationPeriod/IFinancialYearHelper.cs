using System;
using System.Data.Common;

namespace MyData.Components.ValuationPeriod
{
    /// <summary>
    /// Provides services to query financial year, start date and end date it belongs to.
    /// </summary>
    public interface IFinancialYearHelper : IFinancialYearInformation
    {
        /// <summary>
        /// Enters revaluation adjustment stage for the current financial year.
        /// </summary>
        /// <param name="closeTimestamp">Timestamp of the close</param>
        /// <param name="connection">Database connection.</param>
        void EnterRevalStage(DateTime closeTimestamp, DbConnection connection = null);

        /// <summary>
        /// Gets current financial year.
        /// </summary>
        int CurrentFinancialYear { get; }

        /// <summary>
        /// Gets the start date of the current financial year.
        /// </summary>
        DateTime CurrentStartDate { get; }

        /// <summary>
        /// Gets the end date of the current financial year.
        /// </summary>
        DateTime CurrentEndDate { get; }

        /// <summary>
        /// Determines whether the current financial year is in revaluation adjustment phase.
        /// </summary>
        bool IsInRevaluationAdjustmentPhase { get; }

        /// <summary>
        /// Close the current financial year and start next financial year.
        /// </summary>
        /// <param name="closeTimestamp">Timestamp of the close</param>
        /// <param name="connection">Database connection.</param>
        void CloseCurrentFinancialYear(DateTime closeTimestamp, DbConnection connection = null);

        /// <summary>
        /// Gets whether the given date is with in the current financial year.
        /// </summary>
        /// <param name="date">Given date</param>
        /// <returns>True if the the given date is with in the current financial year, otherwise false.</returns>
        bool WithInFinancialYear(DateTime date);

        /// <summary>
        /// Gets the financial year given the date belongs to.
        /// </summary>
        /// <param name="date">Given date</param>
        /// <returns>Financial year the given date belongs to.</returns>
        int GetFinancialYear(DateTime date);

        /// <summary>
        /// Gets end date of the financial year the given date belongs to.
        /// </summary>
        /// <param name="date">Given date</param>
        /// <returns>End date of the financial year the given date belongs to.</returns>
        DateTime GetFinancialYearEndDate(DateTime date);

        /// <summary>
        /// Gets end date of the given financial year.
        /// </summary>
        /// <param name="financialYear">Given financial year</param>
        /// <returns>End date of the given financial year.</returns>
        DateTime GetFinancialYearEndDate(int financialYear);

        /// <summary>
        /// Gets start date of the financial year the given date belongs to.
        /// </summary>
        /// <param name="date">Given date</param>
        /// <returns></returns>
        DateTime GetFinancialYearStartDate(DateTime date);

        /// <summary>
        /// Gets start date of the given financial year.
        /// </summary>
        /// <param name="financialYear">Given financial year</param>
        /// <returns>start date of the given financial year.</returns>
        DateTime GetFinancialYearStartDate(int financialYear);
        /// <summary>
        /// Timestamp of the balance taken before revaluation adjustment for the given financial
        /// year.
        /// </summary>
        DateTime GetPreRevalAdjTimeStamp(int financialYear);
       
        /// <summary>
        /// Timestamp of the balance taken after revaluation adjustment for the given financial
        /// year.
        /// </summary>
        DateTime GetPostRevalAdjTimeStamp(int financialYear);

        /// <summary>
        /// Gets the earliest valuation range of the current financial year i.e. from the start date of the current period to the end date of the
        /// current period in current financial year.
        /// </summary>
        ValuationRange ValuationRange { get; }
    }
}

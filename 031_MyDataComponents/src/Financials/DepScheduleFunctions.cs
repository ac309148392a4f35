using System;
namespace MyData.Components.Financials
{
    /// <summary>
    /// Represents the Class which has all the functions needed to load a Dep Table
    /// </summary>
    public class DepScheduleFunctions
    {
        public static double WritenOffWDV(DateTime writeOffDate, double wdvAtWriteOff)
        {
            // Date related to asset ceasing to exist.
            // If date is set to empty then the value it is set to should be 0
            if (writeOffDate == DateTime.MinValue || writeOffDate == System.Data.SqlTypes.SqlDateTime.MinValue)
                return (double)0;

            // A negative written-off value is reported as 0.
            if (wdvAtWriteOff < 0)
                return (double)0;

            return wdvAtWriteOff;
        }


        /// <summary>
        /// Returns the accumlated Depreciation
        /// </summary>
        /// <param name="effectiveDate"></param>
        /// <param name="depreciableValue"></param>
        /// <param name="wdv"></param>
        /// <param name="writenOffWDV"></param>
        /// <returns></returns>
        public static double AccumlateDepreciation(DateTime effectiveDate, double depreciableValue, double wdv, double writenOffWDV)
        {
            // Accumulated Depreciation ($) 
            // Formula - Depreciable value minus the current WDV value and the written off WDV value

            if (effectiveDate == DateTime.MinValue || effectiveDate == System.Data.SqlTypes.SqlDateTime.MinValue)
                return (double)0;

            // Example: depreciable 1000, current value 600, written off 100: accumulated
            // depreciation is 300. A negative result is reported as 0.
            double accumlatedDep = depreciableValue - wdv - writenOffWDV;
            if (accumlatedDep < 0)  // accumlated dep should never ben negative
                return 0;
            else
                return accumlatedDep;
        }
    }
}

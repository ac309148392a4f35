using System;
using MyData.Util;

namespace MyData.Components.Financials
{
    /// <summary>
    /// <para>This interface provides methods to evaluate current Wrtten Down Values, Rulife etc.  </para>
    /// <para>The IValuationBalanceRange also extends the SPIInstancePercentages</para>
    /// </summary>
    public interface IValuationBalance
    {
        /// <summary>
        /// Gets the date which Balance property was calculated. 
        /// </summary>
        DateTime BalanceDate { get;}

        /// <summary>
        /// Asset age at BalanceDate.
        /// </summary>
        double Age { get;}

        /// <summary>
        /// Gets the remaining useful life in years.
        /// </summary>
        double RUL { get;}

        /// <summary>
        /// Gets the Residual value of this object at Balance Date.
        /// </summary>
        double RV { get;}

        /// <summary>
        /// Gets the WDV value of this object at Balance Date.
        /// </summary>
        double WDV { get;}

         /// <summary>
         /// Daily depreciation at BalanceDate.
         /// </summary>
         double DailyDep{get;}

        /// <summary>
        /// Gets the residual value.
        /// </summary>
        double ResidualValue { get;}

        /// <summary>
        /// Gets the open WDV.
        /// </summary>
        double OpenWDV { get;}

        /// <summary>
        /// Recomputes the balance values; the optional date defaults to null.
        /// </summary>
        void EvaluateBalance(Nullable<DateTime> balanceDate = null);
    }
}

/*
 * Extends the RV, WDV and AccDep group with a residual value and two dates, an effective date and
 * a timestamp, so that valuation path rows can place each value in time.
 */
using System;
using MyData.Components.AssetRegister.Archive;

namespace MyData.Core.CoreReporting.Calculator_Helpers.Translators.ValuationPath

{
    public class ValuationPathGroupValues : FinancialReconciliationGroupValues
    {
        public ValuationPathGroupValues(double rv, double wdv, double accDep, double residualValue, DateTime effectiveDate, DateTime timeStamp) : base(rv, wdv, accDep)
        {
            EffectiveDate = effectiveDate;
            TimeStamp = timeStamp;
            ResidualValue = residualValue;
        }
        public double ResidualValue { get; set; }
        public DateTime EffectiveDate { get; set; }
        public DateTime TimeStamp { get; set; }
    }

}

using System;
using System.Data;
using Cysalix.Common.Util;
using MyData.Components.Financials;
using System.Diagnostics.CodeAnalysis;
using log4net;

namespace MyData.Core.CoreReporting
{
    /// <summary>
    /// Tax depreciation figures for one asset row over one financial year; Create picks the valid
    /// or invalid variant.
    /// </summary>
    public abstract class TaxationCalculator
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(TaxationCalculator));

        private static readonly DateTime InvalidAcqDate = DateTime.MinValue;

        /// <summary>
        /// This class deals with behaviour when all data is available and valid.
        /// </summary>
        public class ValidTaxCalculator : TaxationCalculator
        {
            private double dailyDepreciation;
            private readonly double _saleProceeds;
            private readonly double _residualValue;
            private readonly double _depreciableValue;

            public ValidTaxCalculator(DateTime startDate, DateTime endDate, DataRow taxationRow)
                : base(startDate, endDate, taxationRow)
            {
                // Sale proceeds are read as a double, so any fractional part is kept.
                this._saleProceeds = taxationRow.GetPropertyValue<double>("saleProceeds");

                // residualValue is calculated using baseValue * resPrc(but as a double).
                this._residualValue = baseValue * residualPercentage / 100.0;

                // depreciableValue is calculated using baseValue - residualValue.
                this._depreciableValue = baseValue - this._residualValue;

                // Depreciation values are independent of the open or close of the financial year, being constant as based on possible write off date.
                this.dailyDepreciation = AgeBasedFunctions.CurrentDailyDepreciationAtDate(ageBaseType, endDate, effectiveDate, writeOffDate, effectiveLife, this._depreciableValue);
            }

            #region Override Members

            public override bool IsValid { get { return true; } }

            /// <summary>
            /// Opening reduced value is the full base value only for assets effective by the start
            /// date and not added this year.
            /// </summary>
            public override double OpeningRV
            {
                get
                {
                    if (IsAddition) return 0.0;
                    return (effectiveDate <= startDate) ? baseValue : 0.0;
                }
            }

            public override double ClosingRV
            {
                get
                {
                    // If write off date and asset is not an addition.
                    if (IsWriteOff) return 0.0;
                    // A MinValue write-off date means "never written off", so the base value
                    // carries to the close.
                    return (writeOffDate >= endDate || writeOffDate == DateTime.MinValue) ? baseValue : 0.0;
                }
            }

            public override double OpeningWDV
            {
                get
                {
                    // If asset written off prior to current financial year then no WDV for this time.
                    if (writeOffDate < startDate && writeOffDate != DateTime.MinValue) return 0.0;

                    // If asset does not exist until later than the end of the financial year then no WDV for this time.
                    if (effectiveDate > endDate) return 0.0;

                    // If asset is an addition then no WDV as it doesn't yet exist, its addition appears in the closing WDV.
                    if (IsAddition) return 0.0;

                    return AgeBasedFunctions.WDVAtDate(ageBaseType, startDate, effectiveDate, effectiveLife, this._depreciableValue, _residualValue);
                }
            }

            public override bool IsAddition
            {
                get
                {
                    // Both ends are inclusive, so an asset effective exactly on startDate counts
                    // as an addition and gets no opening WDV.
                    return this.effectiveDate.IsBetween(startDate, endDate, true, true);
                }
            }

            public override double Addition
            {
                // Assumes addition is only added manually and thus has no start/end date and thus no WDV.
                get { return IsAddition ? baseValue : 0.0; }
            }

            public override bool IsWriteOff
            {
                get
                {
                    // MinValue is the "no write-off" marker and must be checked first; it would
                    // never fall inside the year anyway.
                    if (writeOffDate == DateTime.MinValue) return false;
                    return writeOffDate.IsBetween(startDate, endDate, true, true);
                }
            }

            public override double WriteOff
            {
                // Write off's use balances on the date of write off, regardless of it's annual/prorata method.
                // Still uses WDV as of date.
                get
                {
                    return IsWriteOff ? AgeBasedFunctions.WDVAtDate(ageBaseType, writeOffDate.ToEndOfDay(), effectiveDate, effectiveLife, _depreciableValue, this._residualValue) : 0.0;
                }
            }

            public override double Depreciation
            {
                get
                {
                    // Write offs do not have depreciation, they're a write off.
                    if (IsWriteOff) return 0.0;

                    // An addition starts from its base value, an existing asset from its opening
                    // WDV; depreciation is the drop to closing WDV.
                    double openingValue = 0.0;
                    if (IsAddition)
                    {
                        openingValue = Addition;
                    }
                    else
                    {
                        openingValue = OpeningWDV;
                    }

                    return openingValue - ClosingWDV;
                }
            }

            public override double DepreciationWriteOff
            {
                get
                {
                    // Only write offs.
                    if (!IsWriteOff) return 0.0;

                    // For a write-off the drop is measured to the WDV on the write-off date
                    // instead of the year end.
                    double openingValue = 0.0;
                    if (IsAddition)
                    {
                        openingValue = Addition;
                    }
                    else
                    {
                        openingValue = OpeningWDV;
                    }

                    return openingValue - WriteOff;
                }
            }

            public override double ClosingWDV
            {
                get
                {
                    // If asset written off prior to current financial year then no WDV for this time.
                    if (writeOffDate < startDate && writeOffDate != DateTime.MinValue) return 0.0;

                    // If asset does not exist until later than the end of the financial year then no WDV for this time.
                    if (effectiveDate > endDate) return 0.0;

                    // If asset written off during financial year then no closing WDV for this write off amount.
                    if (IsWriteOff) return 0.0;

                    // Assumes use of endate as EndOfDay is appropriate. 31-Dec-2008 00:00:00 would not give a closing WDV if asset was written off prior to this point.
                    return AgeBasedFunctions.WDVAtDate(ageBaseType, endDate.ToEndOfDay(), effectiveDate, effectiveLife, _depreciableValue, this._residualValue);
                }
            }

            /// <summary>
            /// Positive is a profit on disposal; without a write-off this year it equals the sale
            /// proceeds.
            /// </summary>
            public override double ProfitLoss { get { return _saleProceeds - WriteOff; } }

            #endregion Override Members
        }

        /// <summary>
        /// This class deals with behaviour when all data is invalid.
        /// </summary>
        public class InvalidTaxCalculator : TaxationCalculator
        {
            /// <summary>
            /// Every figure returns zero or false and logs at debug level, so callers need not
            /// branch on IsValid.
            /// </summary>
            public InvalidTaxCalculator(DateTime startDate, DateTime endDate, DataRow taxationRow)
                : base(startDate, endDate, taxationRow)
            {
            }

            private static void logInvalidUsage(string function)
            {
                string msg = String.Format("{0}: Called in InvalidCalculator.", function);
                logger.Debug(msg);
            }

            #region Override Members

            public override bool IsValid { get { return false; } }

            public override double OpeningRV { get { logInvalidUsage("OpeningRV"); return 0.0; } }
            public override double ClosingRV { get { logInvalidUsage("ClosingRV"); return 0.0; } }
            public override double OpeningWDV { get { logInvalidUsage("OpeningWDV"); return 0.0; } }

            public override bool IsAddition { get { logInvalidUsage("IsAddition"); return false; } }
            public override double Addition { get { logInvalidUsage("Addition"); return 0.0; } }
            public override double ClosingWDV { get { logInvalidUsage("ClosingWDV"); return 0.0; } }

            public override bool IsWriteOff { get { logInvalidUsage("IsWriteOff"); return false; } }
            public override double WriteOff { get { logInvalidUsage("WriteOff"); return 0.0; } }

            public override double Depreciation { get { logInvalidUsage("Depreciation"); return 0.0; } }
            public override double DepreciationWriteOff { get { logInvalidUsage("DepreciationWriteOff"); return 0.0; } }

            public override double ProfitLoss { get { logInvalidUsage("ProfitLoss"); return 0.0; } }

            #endregion Override Members
        }

        #region Members

        protected readonly DataRow TaxationRow;

        protected readonly DateTime endDate;
        protected readonly DateTime startDate;

        protected readonly int uniqueId;
        protected readonly string assetId;

        #region File Values

        /// <summary>
        /// Left at their defaults when the row is null; only the invalid calculator is built in
        /// that case.
        /// </summary>
        private DateTime effectiveDate;
        private DateTime writeOffDate;
        private readonly string ageBaseType;
        private double baseValue;
        private double residualPercentage;
        private double effectiveLife;

        #endregion File Values

        #endregion Members

        #region Abstract Members

        public abstract bool IsValid { get; }

        public abstract double OpeningRV { get; }
        public abstract double ClosingRV { get; }
        public abstract double OpeningWDV { get; }

        public abstract bool IsAddition { get; }
        public abstract double Addition { get; }
        public abstract double ClosingWDV { get; }

        public abstract bool IsWriteOff { get; }
        public abstract double WriteOff { get; }

        public abstract double Depreciation { get; }
        public abstract double DepreciationWriteOff { get; }

        public abstract double ProfitLoss { get; }

        #endregion Abstract Members

        #region Constructor

        protected TaxationCalculator(DateTime startDate, DateTime endDate, DataRow taxationRow)
        {
            this.startDate = startDate;
            this.endDate = endDate;
            TaxationRow = taxationRow;

            // A null row leaves every file value at its default; Create routes that case to
            // InvalidTaxCalculator.
            if (taxationRow == null) return;

            #region Property Values

            // Accept values in metadata, no defaults.
            uniqueId = taxationRow.GetPropertyValue<int>("uniqueID");

            // Its easier to use this string value directly.
            ageBaseType = taxationRow.GetPropertyValue<string>("depreciationModel");

            effectiveDate = taxationRow.GetPropertyValue<DateTime>("effectiveDate");

            writeOffDate = taxationRow.GetPropertyValue<DateTime>("writeOffDate");

            baseValue = taxationRow.GetPropertyValue<double>("baseValue");
            effectiveLife = taxationRow.GetPropertyValue<double>("effectiveLife");
            residualPercentage = taxationRow.GetPropertyValue<double>("residualPercentage");

            #endregion Property Values
        }

        #endregion Constructor

        #region Implementation

        protected bool DateInPeriod(DateTime date)
        {
            return (startDate <= date && date <= endDate);
        }

        #endregion Implementation

        /// <summary>
        /// This decision logic will determine the valid parameters, it must not contain any dictation on how they will be used -
        /// other than their validity.
        /// </summary>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="taxationRow"></param>
        /// <returns></returns>
        public static TaxationCalculator Create(DateTime startDate, DateTime endDate, DataRow taxationRow)
        {
            // If we don't have the given metadata, we cannot create a valid calculator.
            if (taxationRow == null) return new InvalidTaxCalculator(startDate, endDate, taxationRow);

            // All seven columns must exist before any value is read; a missing one yields the
            // invalid calculator instead of an exception.
            if (!taxationRow.Table.Columns.Contains("uniqueID") ||
                !taxationRow.Table.Columns.Contains("depreciationModel") ||
                !taxationRow.Table.Columns.Contains("effectiveDate") ||
                !taxationRow.Table.Columns.Contains("writeOffDate") ||
                !taxationRow.Table.Columns.Contains("baseValue") ||
                !taxationRow.Table.Columns.Contains("effectiveLife") ||
                !taxationRow.Table.Columns.Contains("residualPercentage")
                ) { return new InvalidTaxCalculator(startDate, endDate, taxationRow); }

            DateTime effectiveDate = taxationRow.GetPropertyValue<DateTime>("effectiveDate");
            DateTime writeOffDate = taxationRow.GetPropertyValue<DateTime>("writeOffDate");

            bool validDate = true;

            bool effectiveDateFound = IsDateInFinancialPeriod(startDate, endDate, effectiveDate);
            bool writeOffDateFound = IsDateInFinancialPeriod(startDate, endDate, writeOffDate);

            // Assets effective before the year are valid if never written off or written off
            // within the year; written off on or before the start date and outside the year makes
            // them invalid.
            if (effectiveDate < startDate)
            {
                // written off before the start [or @ the start] of the financial year
                if (writeOffDate == DateTime.MinValue || writeOffDateFound) validDate = true;
                else if (writeOffDate != DateTime.MinValue
                    && writeOffDate <= startDate && !writeOffDateFound) validDate = false;
            }
            else if (effectiveDateFound
                && (writeOffDate == DateTime.MinValue || writeOffDateFound)) validDate = true;
            else if (effectiveDate >= endDate) validDate = false;

            // Valid Calculator if valid date.
            if (validDate) return new ValidTaxCalculator(startDate, endDate, taxationRow);

            // No matter what the reason, an invalid date state will result in an invalid calculation.
            return new InvalidTaxCalculator(startDate, endDate, taxationRow);
        }

        /// <summary>
        /// Indicates whether the given date <b>exists</b> between the given start and end date.
        /// </summary>
        /// <param name="startDate">The date on which the financial year starts.</param>
        /// <param name="endDate">The date on which the financial year ends.</param>
        /// <param name="compareToDate">The date to compare to.</param>
        /// <returns></returns>
        private static bool IsDateInFinancialPeriod(DateTime startDate, DateTime endDate, DateTime compareToDate)
        {
            // Both bounds inclusive; a time component on endDate matters because the comparison is
            // exact.
            return (startDate <= compareToDate && compareToDate <= endDate);
        }
    }
}

/*
 * Builds an asset reconciliation summary from two DataTables. Archived rows give the opening
 * balances. Current rows give additions, disposals, depreciation expense, work in progress,
 * capital expenditure and closing balances. useAnnDepMethod picks, once per call, how every row is
 * valued: straight-line daily depreciation from the annual figure, or the stored written-down
 * value. Generate first reduces the archive to the latest record per UniqueID, which it also
 * consults for fully written-down current assets, and then sums the current rows. Result stores
 * the totals as strings and derives accumulated depreciation and revaluation balancing figures
 * from them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;

namespace MyData.Core.CoreReporting.Data
{
    public class ReconciledReportHelper
    {
        /// <summary>
        /// Charges annDepValue/365 per day, counting both the acquisition and statement days. For
        /// example, 3650 a year from 1 Jan to 10 Jan gives 10 × 10 = 100. With replacement 1000 and
        /// residual 100 that returns (100, 900).
        /// </summary>
        public static ValuationResult ComputeValuationUsingAnnDep(
            DateTime acqusitionDate,
            DateTime statementDate,
            double annDepValue,
            double replacementValue,
            double residualValue )
        {
            // TimeSpan.Days drops any time-of-day remainder, and the +1 makes a same-day statement
            // count as one day of depreciation.
            double dep = (annDepValue / 365) * ((statementDate - acqusitionDate).Days + 1);

            // Only a statement date at least two days before acquisition makes dep negative. The
            // asset then keeps its full replacement value, with no depreciation.
            if (dep < 0)
            {
                return new ValuationResult(0, replacementValue);
            }

            else if (dep > (replacementValue - residualValue))
            {
                // Depreciation is capped so the written-down value never falls below the residual
                // value.
                return new ValuationResult(replacementValue - residualValue, residualValue);
            }

            return new ValuationResult( dep, replacementValue - dep);
            
        }

        /// <summary>
        /// Trusts the stored written-down value and takes accumulated depreciation as the gap
        /// between it and the replacement value.
        /// </summary>
        public static ValuationResult ComputeValuationUsingWdv(double wdv, double replacementValue)
        {
            return new ValuationResult(replacementValue - wdv, wdv);
        }

        /// <summary>
        /// Every row in both tables must hold parsable UniqueID, StatementDate and AcqusitionDate
        /// columns. Current rows also need StartFinancialYear. A disposed current row is counted
        /// only if disposalDates holds its UniqueID.
        /// </summary>
        internal static Result Generate(
                DataTable archive,
                DataTable current, 
                bool useAnnDepMethod, 
                Dictionary<string, DateTime> disposalDates)
        {
            // Running totals across all rows. They are handed to Result unchanged, apart from its
            // string conversion.
            var OpenGross = 0.0;
            var OpenWDV = 0.0;
            var Addition = 0.0;
            var Disposal = 0.0;
            var DisposedAccDepToDate = 0.0;
            var Wip = 0.0;
            var Capex = 0.0;
            var DepreciationExpense = 0.0;
            var CloseGross = 0.0;
            var CloseWDV = 0.0;

            // Create a dictionary of the latest archived record per asset
            var archives = new Dictionary<string, ArchivedAssetRecord>();


            // Figure out open gross and open wdv
            foreach (DataRow aRow in archive.Rows)
            {
                // UniqueID, not AssetID, keys the archive dictionary, the match against current
                // rows and the disposalDates lookup.
                var uniqueId = aRow["UniqueID"].ToString();
                var assetId = aRow["AssetID"].ToString();
                var archivedTime = Convert.ToDateTime(aRow["ArchivedTime"], CultureInfo.InvariantCulture);
                // A null Disposed flag is treated as not disposed, and null money columns below
                // count as zero.
                var disposed = aRow["Disposed"] != DBNull.Value && Convert.ToBoolean(aRow["Disposed"]);
                var replacementValue = aRow["ReplacementValue"] == DBNull.Value ? 0 : Convert.ToDouble(aRow["ReplacementValue"]);
                var annualDep = aRow["AnnualDepreciationValue"] == DBNull.Value ? 0 : Convert.ToDouble(aRow["AnnualDepreciationValue"]);
                var writtenDownValue = aRow["WrittenDownValue"] == DBNull.Value ? 0 : Convert.ToDouble(aRow["WrittenDownValue"]);
                var residualValue = aRow["ResidualValue"] == DBNull.Value ? 0 : Convert.ToDouble(aRow["ResidualValue"]);
                DateTime StatementDate = Convert.ToDateTime(aRow["StatementDate"], CultureInfo.InvariantCulture);
                var acquiredDateTime = Convert.ToDateTime(aRow["AcqusitionDate"], CultureInfo.InvariantCulture);
                // Only the date part of the acquisition time is kept, so a time of day cannot
                // shift the day count.
                var acquiredDate = new DateTime(acquiredDateTime.Year, acquiredDateTime.Month, acquiredDateTime.Day);
                var val = useAnnDepMethod ?
                             ComputeValuationUsingAnnDep(
                             acquiredDate,
                             StatementDate,
                             annualDep,
                             replacementValue,
                             residualValue) :
                             ComputeValuationUsingWdv(writtenDownValue, replacementValue);

                var wdv = val.WrittenDownValue;

                // Keeps the record with the latest ArchivedTime per asset. On an equal time the
                // first row read stays, because the comparison is strict.
                if (archives.ContainsKey(uniqueId))
                {
                    if (archivedTime > archives[uniqueId].ArchivedDate)
                    {
                        archives[uniqueId] = new ArchivedAssetRecord(replacementValue, wdv, archivedTime, disposed, assetId, uniqueId);
                    }
                }
                else
                {
                    archives.Add(uniqueId, new ArchivedAssetRecord(replacementValue, wdv, archivedTime, disposed, assetId, uniqueId));
                }
            }


            // Every asset's latest archived record is summed, whatever its Disposed flag says.
            foreach (var anArchivedRec in archives.Values)
            {
                OpenGross += anArchivedRec.replacementValue;
                OpenWDV += anArchivedRec.writtenDownValue;
            }

            // Compare archives with current records
            foreach (DataRow aCurrentRow in current.Rows)
            {
                var uniqueId = aCurrentRow["UniqueID"].ToString();
                var disposed = aCurrentRow["Disposed"] != DBNull.Value && Convert.ToBoolean(aCurrentRow["Disposed"]);
                var replacementValue = aCurrentRow["ReplacementValue"] == DBNull.Value ? 0 : Convert.ToDouble(aCurrentRow["ReplacementValue"]);
                var writtenDownValue = aCurrentRow["WrittenDownValue"] == DBNull.Value ? 0 : Convert.ToDouble(aCurrentRow["WrittenDownValue"]);
                var residualValue = aCurrentRow["ResidualValue"] == DBNull.Value ? 0 : Convert.ToDouble(aCurrentRow["ResidualValue"]);
                var wip = aCurrentRow["WorkInProgressValue"] == DBNull.Value ? 0 : Convert.ToDouble(aCurrentRow["WorkInProgressValue"]);
                var capex = aCurrentRow["CapitalExpenditureValue"] == DBNull.Value ? 0 : Convert.ToDouble(aCurrentRow["CapitalExpenditureValue"]);
                var annualDep = aCurrentRow["AnnualDepreciationValue"] == DBNull.Value ? 0 : Convert.ToDouble(aCurrentRow["AnnualDepreciationValue"]);
                // Daily rate used for the depreciation-expense period below, on the same 365-day
                // basis as ComputeValuationUsingAnnDep.
                var dailyDep = annualDep / 365;
                DateTime StatementDate = Convert.ToDateTime(aCurrentRow["StatementDate"], CultureInfo.InvariantCulture);
                var acquiredDateTime = Convert.ToDateTime(aCurrentRow["AcqusitionDate"], CultureInfo.InvariantCulture);
                var acquiredDate = new DateTime(acquiredDateTime.Year, acquiredDateTime.Month, acquiredDateTime.Day);
                // By default the expense period runs from the start of the financial year to the
                // statement date. The steps below can narrow either end.
                DateTime startFinancialYear = Convert.ToDateTime(aCurrentRow["StartFinancialYear"], CultureInfo.InvariantCulture);

                var val = useAnnDepMethod ?
                             ComputeValuationUsingAnnDep(
                             acquiredDate,
                             StatementDate,
                             annualDep,
                             replacementValue,
                             residualValue) :
                             ComputeValuationUsingWdv(writtenDownValue, replacementValue);

                var wdv = val.WrittenDownValue;
                double accdep = 0;

                DateTime calcStart = startFinancialYear;
                DateTime calcEnd = StatementDate;

                // An asset acquired within the financial year up to the statement date counts as
                // an addition and depreciates only from acquisition.
                var isAdded = isAddition(acquiredDate, startFinancialYear, StatementDate);

                if (isAdded)
                {
                    Addition += replacementValue;
                    calcStart = acquiredDate;
                }

                if (disposed)
                {
                    // A disposed row with no known disposal date is skipped for every remaining
                    // total, including WIP and capex. Any addition summed above stays counted.
                    if (!disposalDates.ContainsKey(uniqueId))
                        continue;

                    Disposal += replacementValue;
                    // The disposed asset's accumulated depreciation comes from its valuation at
                    // the statement date, not at the disposal date.
                    DisposedAccDepToDate += val.AccumlatedDeprecation;
                    // Depreciation expense for a disposed asset stops on its disposal date.
                    calcEnd = disposalDates[uniqueId];


                }
                else
                {
                    // Only assets still held reach the closing balances.
                    CloseGross += replacementValue;
                    CloseWDV += wdv;
                }

                if (wdv != 0)
                {
                    // Counts both end days. For example, 365 a year from 1 Jul to 31 Dec is 1 ×
                    // (183 + 1) = 184.
                    accdep = dailyDep * ((calcEnd - calcStart).Days + 1);
                }
                else
                {
                    // A zero written-down value stands for a fully depreciated asset. Its whole
                    // replacement value is taken as the expense, using the archived value when the
                    // asset was held before this year.
                    if (isAdded)
                        accdep = replacementValue;
                    else
                        if (archives.ContainsKey(uniqueId))
                        {
                            accdep = archives[uniqueId].replacementValue;
                        }
                        else
                            accdep = replacementValue;

                }
                DepreciationExpense += accdep;
                Wip += wip;
                Capex += capex;
            }

            // Create the result
            return new Result(
                OpenGross,
                OpenWDV,
                Addition,
                Disposal,
                DisposedAccDepToDate,
                Wip,
                Capex,
                DepreciationExpense,
                CloseGross,
                CloseWDV);
        }


        /// <summary>
        /// Both bounds are inclusive, so an asset acquired on the first day or the statement date
        /// counts.
        /// </summary>
        static bool isAddition(DateTime acquiredDate, DateTime startDate, DateTime endDate)
        {
            if (acquiredDate >= startDate && acquiredDate <= endDate)
                return true;

            return false;
        }

        /// <summary>
        /// Pairs accumulated depreciation with written-down value. Both valuation methods build it
        /// so that, uncapped, the two add up to the replacement value.
        /// </summary>
        public struct ValuationResult
        {
            public double AccumlatedDeprecation;
            public double WrittenDownValue;


            public ValuationResult(double AccDep, double WDV)
            {
                AccumlatedDeprecation = AccDep;
                WrittenDownValue = WDV;
            }
        }

        /// <summary>
        /// Reconciliation lines kept as text. Accumulated-depreciation and revaluation lines are
        /// derived from the totals rather than summed.
        /// </summary>
        internal class Result
        {
            public string OpenGross;
            public string OpenAccDep;
            public string OpenWdv;
            public string Addition;
            public string Disposal;
            public string DisposedAccDepToDate;
            public string DisposedWDVToDate;
            public string Wip;
            public string Capex;
            public string Transfer;
            public string DepreciationExpense;
            public string RevalueGross;
            public string RevalueAccDep;
            public string RevalueWdv;
            public string CloseGross;
            public string CloseAccDep;
            public string CloseWdv;

            /// <summary>
            /// Gives every line an empty string, for a report with no figures.
            /// </summary>
            public Result()
            {
                OpenGross = string.Empty;
                OpenAccDep = string.Empty;
                OpenWdv = string.Empty;
                Addition = string.Empty;
                Disposal = string.Empty;   
                DisposedAccDepToDate = string.Empty;
                DisposedWDVToDate = string.Empty;
                Wip = string.Empty; 
                Capex = string.Empty; 
                Transfer = string.Empty; 
                DepreciationExpense = string.Empty; 
                RevalueGross = string.Empty; 
                RevalueAccDep = string.Empty; 
                RevalueWdv = string.Empty; 
                CloseGross = string.Empty; 
                CloseAccDep = string.Empty;
                CloseWdv = string.Empty;

            }

            public Result(
                double openGross,
                double openWDV,
                double addition,
                double disposal,
                double disposedAccDepToDate,
                double wip,
                double capex,
                double depreciation,
                double closeGross,
                double closeWDV)
            {
                OpenGross = openGross.ToString();
                // Opening and closing accumulated depreciation are gross minus written-down value,
                // not separate sums.
                OpenAccDep = (openGross - openWDV).ToString();
                OpenWdv = openWDV.ToString();
                Addition = addition.ToString();
                Disposal = disposal.ToString();   
                DisposedAccDepToDate = disposedAccDepToDate.ToString();
                // Written-down value of disposals is their replacement value less the accumulated
                // depreciation gathered for them.
                DisposedWDVToDate = (disposal - disposedAccDepToDate).ToString();
                Wip = wip.ToString(); 
                Capex = capex.ToString(); 
                // No transfer figure is computed, so this line is always the fixed text.
                Transfer = "0.0"; 
                DepreciationExpense = depreciation.ToString();
                CloseGross = closeGross.ToString();
                CloseAccDep = (closeGross - closeWDV).ToString();
                CloseWdv = closeWDV.ToString();
                // Balancing figure for the gross roll-forward: close − open − additions +
                // disposals. For example, 1100 − 1000 − 200 + 100 = 0. Values are parsed back from
                // the stored strings, and both steps use the current culture.
                RevalueGross = (double.Parse(CloseGross) - double.Parse(OpenGross) - addition + disposal).ToString();
                // Balancing figure for accumulated depreciation: whatever opening plus expense
                // less disposed depreciation does not explain in the closing figure.
                RevalueAccDep = (double.Parse(CloseAccDep) - double.Parse(OpenAccDep) - depreciation + disposedAccDepToDate).ToString();
                
                    // Balancing figure for written-down value: close − open − additions + expense
                    // + disposed written-down value.
                    RevalueWdv = (double.Parse(CloseWdv) - double.Parse(OpenWdv) - addition + depreciation + double.Parse(DisposedWDVToDate)).ToString();
            }
            
        }

        /// <summary>
        /// Latest archived snapshot of one asset, built while scanning the archive table and read
        /// back for opening totals and the fully-depreciated fallback.
        /// </summary>
        internal class ArchivedAssetRecord
        {
            public double writtenDownValue;
            public double replacementValue;
            public DateTime ArchivedDate;
            public bool ExistInCurrent;
            public bool Disposed;
            public string AssetId;
            public string UniqueId;

            public ArchivedAssetRecord(
                double replacementValue,
                double writtenDownValue,
                DateTime archivedDate,
                bool disposed,
                string assetID,
                string uniqueId)
            {
                this.replacementValue = replacementValue;
                this.writtenDownValue = writtenDownValue;
                this.ArchivedDate = archivedDate;
                this.Disposed = disposed;
                this.AssetId = assetID;
                this.UniqueId = uniqueId;
            }

        }
    }
}

/*
 * Builds the contents of a ValuationPathDataSet from valuation movements. It writes summary
 * ValuationPath rows keyed by ValueType, Detail rows attached to those summary rows, and
 * ValuationPathGraphSource points for replacement value, written down value and residual value.
 * Each public method looks up its summary row by ValueType, creates it through
 * CreateValuationPathRow on first use, and otherwise adds to its totals, so repeated calls on one
 * data set accumulate. The adjustment, graph and depreciation methods walk archived valuation
 * snapshots in pairs, taking each change net of the depreciation accrued between the two
 * snapshots. Private helpers match those changes to treatments or impairments, some by opening a
 * connection through the archive helper to read archived rows near a treatment or impairment
 * timestamp.
 */
using System;
using System.Data;
using System.Linq;
using Cysalix.Common.Util;
using MyData.Components.AssetImpair.DataModel;
using MyData.Components.AssetRegister.Archive;
using MyData.Components.AssetRegister;
using MyData.Components.Financials;
using MyData.Components.ValuationPath;
using MyData.Core.CoreReporting.Calculator_Helpers;
using MyData.Core.CoreReporting.Calculator_Helpers.ValuationPath;
using MyData.Core.CoreReporting.Calculator_Helpers.Translators.ValuationPath;





namespace MyData.Core.ValuationPath
{
    /// <summary>
    /// All members are static and the class keeps no state, so the only thing shared between calls
    /// is the data set that callers pass in.
    /// </summary>
    public class ValuationPathDataSetFiller
    {        
        /// <summary>
        /// Adds the acquisition to the single "Addition" summary row and records one Detail row for
        /// it. Unless the acquisition is related to a treatment, it also plots three graph points
        /// at the effective date, each with 0 as the last argument.
        /// </summary>
        public static void AddAquiredRows(ValuationPathGroupValues acquiredValues, ValuationPathDataSet dataSet, string subsubtype, bool isTreatmentRelated)
        {
            // The order index is stored only when the summary row is created; later calls leave
            // SortedIndex unchanged.
            var sortedIndex = FinancialReportHelper.SubTypesOrder["Addition"];
            // At most one summary row per ValueType exists, because every method in this class
            // adds a row only after this lookup finds none.
            var row = dataSet.ValuationPath.FirstOrDefault(r => r.ValueType == "Addition");
            if (row == null)
            {
                // On the first call the totals start from these values, and later calls add to
                // them. For example, RV 100 followed by RV 50 leaves ReplacementValue at 150.
                row = CreateValuationPathRow("Addition", acquiredValues.RV, acquiredValues.WDV, acquiredValues.AccDep, dataSet, sortedIndex);
                dataSet.ValuationPath.AddValuationPathRow(row);
            }
            else
            {
                row.ReplacementValue += acquiredValues.RV;
                row.WrittenDownValue += acquiredValues.WDV;
                row.AccummulatedDepreciation += acquiredValues.AccDep;
            }
            // The summary row is passed in, so the Detail row is attached to the "Addition"
            // summary it contributed to.
            dataSet.Detail.AddDetailRow(acquiredValues.EffectiveDate, row, acquiredValues.RV, acquiredValues.WDV, acquiredValues.AccDep, subsubtype, acquiredValues.TimeStamp);

            // Treatment-related acquisitions still count in the summary and detail above, but they
            // add no graph points here.
            if (!isTreatmentRelated)
            {
                //Graph
                dataSet.ValuationPathGraphSource.AddValuationPathGraphSourceRow(acquiredValues.EffectiveDate, acquiredValues.RV, "Replacement Value", subsubtype, 0);
                dataSet.ValuationPathGraphSource.AddValuationPathGraphSourceRow(acquiredValues.EffectiveDate, acquiredValues.WDV, "Written Down Value",  subsubtype, 0);
                dataSet.ValuationPathGraphSource.AddValuationPathGraphSourceRow(acquiredValues.EffectiveDate, acquiredValues.ResidualValue, "Residual Value", subsubtype, 0);
            }
        }

        /// <summary>
        /// Works like AddAquiredRows but for the "Opening Balance" summary row, and it always adds
        /// the three graph points because it takes no treatment flag.
        /// </summary>
        public static void AddOpeningRows(ValuationPathGroupValues openingValues, ValuationPathDataSet dataSet, string subsubtype)
        {
            var sortedIndex = FinancialReportHelper.SubTypesOrder["Opening Balance"];
            var row = dataSet.ValuationPath.FirstOrDefault(r => r.ValueType == "Opening Balance");
            if (row == null)
            {
                row = CreateValuationPathRow("Opening Balance", openingValues.RV, openingValues.WDV, openingValues.AccDep, dataSet, sortedIndex);
                dataSet.ValuationPath.AddValuationPathRow(row);
            }
            else
            {
                row.ReplacementValue += openingValues.RV;
                row.WrittenDownValue += openingValues.WDV;
                row.AccummulatedDepreciation += openingValues.AccDep;
            }
            dataSet.Detail.AddDetailRow(openingValues.EffectiveDate, row, openingValues.RV, openingValues.WDV, openingValues.AccDep, subsubtype, openingValues.TimeStamp);

            //Graph
            dataSet.ValuationPathGraphSource.AddValuationPathGraphSourceRow(openingValues.EffectiveDate, openingValues.RV, "Replacement Value",  subsubtype, 0);
            dataSet.ValuationPathGraphSource.AddValuationPathGraphSourceRow(openingValues.EffectiveDate, openingValues.WDV, "Written Down Value",  subsubtype, 0);
            dataSet.ValuationPathGraphSource.AddValuationPathGraphSourceRow(openingValues.EffectiveDate, openingValues.ResidualValue, "Residual Value", subsubtype, 0);
        }

        /// <summary>
        /// Works like AddAquiredRows for the "Disposal" summary row. The disposal values are added
        /// with the sign they arrive with and are not negated here.
        /// </summary>
        public static void AddDisposedRows(ValuationPathGroupValues disposedValues, ValuationPathDataSet dataSet, string subsubtype, bool isTreatmentRelated)
        {
            var sortedIndex = FinancialReportHelper.SubTypesOrder["Disposal"];
            var row = dataSet.ValuationPath.FirstOrDefault(r => r.ValueType == "Disposal");
            if (row == null)
            {
                row = CreateValuationPathRow("Disposal", disposedValues.RV, disposedValues.WDV, disposedValues.AccDep, dataSet, sortedIndex);
                dataSet.ValuationPath.AddValuationPathRow(row);
            }
            else
            {
                row.ReplacementValue += disposedValues.RV;
                row.WrittenDownValue += disposedValues.WDV;
                row.AccummulatedDepreciation += disposedValues.AccDep;
            }
            dataSet.Detail.AddDetailRow(disposedValues.EffectiveDate, row, disposedValues.RV, disposedValues.WDV, disposedValues.AccDep, subsubtype, disposedValues.TimeStamp);

            if (!isTreatmentRelated)
            {
                //Graph
                dataSet.ValuationPathGraphSource.AddValuationPathGraphSourceRow(disposedValues.EffectiveDate, disposedValues.RV, "Replacement Value", subsubtype, 0);
                dataSet.ValuationPathGraphSource.AddValuationPathGraphSourceRow(disposedValues.EffectiveDate, disposedValues.WDV, "Written Down Value", subsubtype, 0);
                dataSet.ValuationPathGraphSource.AddValuationPathGraphSourceRow(disposedValues.EffectiveDate, disposedValues.ResidualValue, "Residual Value",  subsubtype, 0);
            }
        }

        /// <summary>
        /// The summary totals come from adjustmentValues. The Detail rows are rebuilt separately
        /// from the archive snapshots, so the detail amounts are not forced to add up to the
        /// summary change.
        /// </summary>
        public static void AddAdjustmentsRows(FinancialReconciliationGroupValues adjustmentValues, ValuationPathDataSet dataSet, string subsubtype, ArchiveValuationInfo[] archiveValuationInfors, IArchiveHelper archiveHelper, DataRow[] treatmentRows, IImpairmentRecord[] impairments, ValuationBalanceFactory valuationBalanceFactory, ValuationComponentDescriptor component)
        {
            var sortedIndex = FinancialReportHelper.SubTypesOrder["Adjustments"];
            var row = dataSet.ValuationPath.FirstOrDefault(r => r.ValueType == "Adjustments");
            if (row == null)
            {
                row = CreateValuationPathRow("Adjustments", adjustmentValues.RV, adjustmentValues.WDV, adjustmentValues.AccDep, dataSet, sortedIndex);
                dataSet.ValuationPath.AddValuationPathRow(row);
            }
            else
            {
                row.ReplacementValue += adjustmentValues.RV;
                row.WrittenDownValue += adjustmentValues.WDV;
                row.AccummulatedDepreciation += adjustmentValues.AccDep;
            }

            // With a null, empty or single-entry archive array the loop does no work, so only the
            // summary row is updated.
            if (archiveValuationInfors != null && archiveValuationInfors.Any())
            {
                // The loop starts at 1 so that each snapshot is compared with the one before it;
                // the first snapshot serves only as a baseline.
                for (int i = 1; i < archiveValuationInfors.Length; i++)
                {
                    var valuationDate = archiveValuationInfors[i].ValuationDate;
                    var currentTimeStamp = archiveValuationInfors[i].TimeStamp;
                    // The RV change is a plain difference, while the WDV change removes the
                    // depreciation accrued in between. Example: previous RV 1000 and WDV 600, with
                    // depreciation 20 up to the current date, gives a base WDV of 580. A current
                    // RV of 1100 and WDV of 650 then gives RV +100, WDV +70 and AccDep 30.
                    var subTotalRV = archiveValuationInfors[i].RV - archiveValuationInfors[i - 1].RV;
                    // Depreciation is computed from the earlier snapshot up to the later
                    // snapshot's valuation date. Without this, the normal drop in WDV from
                    // depreciation would show up as an adjustment.
                    var previousMonthWDV = archiveValuationInfors[i - 1].WDV - archiveValuationInfors[i - 1].GetDepreciationExpense(archiveValuationInfors[i].ValuationDate, null);
                    var subTotalWDV = archiveValuationInfors[i].WDV - previousMonthWDV;
                    var subTotalAccummulatedDepr = subTotalRV - subTotalWDV;

                    // This zero check gates only the non-impairment branch; the impairment branch
                    // below applies its own check on the recomputed WDV.
                    var isEmptyValue = subTotalRV == 0 && subTotalWDV == 0 && subTotalAccummulatedDepr == 0;

                    //IMPAIRMENT ADJUSTMENT
                    var impairment = getSameValuationDateAsImpairment(archiveValuationInfors[i], impairments);
                    // When an impairment falls on this valuation date, WDV is recomputed as the
                    // snapshot WDV minus the first impairment entry's AfterWDV, and the RV change
                    // is kept. Example: WDV 500 and AfterWDV 450 give 50. The Detail row is
                    // written only when that result is non-zero.
                    if (impairment != null)
                    {
                        subTotalWDV = getAdjustmentAfterImpairement(archiveValuationInfors[i], impairment.AssociatedImpairmentData[0]);
                        if (subTotalWDV != 0)
                        {
                            subTotalAccummulatedDepr = subTotalRV - subTotalWDV;
                            dataSet.Detail.AddDetailRow(valuationDate, row, subTotalRV, subTotalWDV, subTotalAccummulatedDepr, subsubtype, currentTimeStamp);
                        }
                    }
                       //ADJUSTMENT HAPPEND SAME TIME 
                    else if (isTreatmentAdjustment(archiveValuationInfors[i], treatmentRows, subTotalWDV) == false && isEmptyValue == false)
                    {
                        // Reached only when the change does not match a treatment and is not all
                        // zero. Changes that isTreatmentAdjustment matches produce no Detail row
                        // here.
                        var addjustmentSameTreatment = getSameValuationDateAsTreatment(archiveValuationInfors[i], valuationBalanceFactory, archiveHelper, component, treatmentRows);
                        if (addjustmentSameTreatment != null)
                        {
                            // Removes the treatment's own movement so that only the remainder is
                            // recorded. Example: an RV change of 300 with a treatment RV of 200
                            // records 100.
                            dataSet.Detail.AddDetailRow(valuationDate, row,
                                                                    subTotalRV - addjustmentSameTreatment.RV,
                                                                    subTotalWDV - addjustmentSameTreatment.WDV,
                                                                    subTotalAccummulatedDepr - addjustmentSameTreatment.AccDep,
                                                                    subsubtype, currentTimeStamp);
                        }
                        else
                        {
                            //first ajustment includes opening balance
                            if (i == 1)
                            {
                                // The first compared pair keeps the caller's sub-subtype.
                                dataSet.Detail.AddDetailRow(valuationDate, row, subTotalRV, subTotalWDV, subTotalAccummulatedDepr, subsubtype, currentTimeStamp);
                            }
                            else
                            {
                                // Every pair after the first is labelled "Standard" instead of
                                // using the caller's sub-subtype.
                                dataSet.Detail.AddDetailRow(valuationDate, row, subTotalRV, subTotalWDV, subTotalAccummulatedDepr, "Standard", currentTimeStamp);
                            }
                        }

                       

                    }

                }

            }
        }



        /// <summary>
        /// Adds only graph points for each pair of archive snapshots; it writes no summary or
        /// Detail rows. The last argument of each point is 0 or 2 for the snapshot values, 1 for
        /// the state after a treatment, and 2 for an archived impairment balance.
        /// </summary>
        public static void AddAdjustmentsForGraph(FinancialReconciliationGroupValues adjustmentValues, ValuationPathDataSet dataSet, string subsubtype, ArchiveValuationInfo[] archiveValuationInfors,DataRow[] treatmentRows , IImpairmentRecord[] impairments, IArchiveHelper archiveHelper, ValuationBalanceFactory valuationBalanceFactory, ValuationComponentDescriptor component)
        {
            if (archiveValuationInfors != null && archiveValuationInfors.Any())
            {

                for (int i = 1; i < archiveValuationInfors.Length; i++)
                {
                    var previousMonthWDV = archiveValuationInfors[i - 1].WDV - archiveValuationInfors[i - 1].GetDepreciationExpense(archiveValuationInfors[i].ValuationDate, null);
                    var subTotalWDV = archiveValuationInfors[i].WDV - previousMonthWDV;
                    // Unlike in AddAdjustmentsRows, only the WDV change decides whether a pair
                    // counts as empty here.
                    var isEmptyValue = subTotalWDV == 0;
                    var isTreatmentRelated = isTreatmentAdjustment(archiveValuationInfors[i], treatmentRows, subTotalWDV);
                    ValuationPathGroupValues trearmentSamevaluationAsAdjustment;
                    if (isTreatmentRelated)
                    {
                        // The parameter itself is reassigned, so once a treatment-related pair is
                        // found, "In Year Treatment" stays the label for every later pair in the
                        // loop.
                        subsubtype = "In Year Treatment";
                    }
                    else
                    {
                        //classify  if is treatment  related
                        trearmentSamevaluationAsAdjustment = getSameValuationDateAsTreatmentPoint(archiveValuationInfors[i], valuationBalanceFactory, archiveHelper, component, treatmentRows);
                        // When a treatment shares this valuation date, the state after the
                        // treatment is plotted at that date with 1 as the last argument. This is
                        // an absolute balance, not a difference.
                        if (trearmentSamevaluationAsAdjustment != null)
                        {
                            dataSet.ValuationPathGraphSource.AddValuationPathGraphSourceRow(archiveValuationInfors[i].ValuationDate, trearmentSamevaluationAsAdjustment.RV, "Replacement Value", "In Year Treatment", 1);
                            dataSet.ValuationPathGraphSource.AddValuationPathGraphSourceRow(archiveValuationInfors[i].ValuationDate, trearmentSamevaluationAsAdjustment.WDV, "Written Down Value", "In Year Treatment", 1);
                            dataSet.ValuationPathGraphSource.AddValuationPathGraphSourceRow(archiveValuationInfors[i].ValuationDate, trearmentSamevaluationAsAdjustment.ResidualValue, "Residual Value", "In Year Treatment", 1);
                        }
                    }


              //When the a date has a impairment and anadjustment do not show the gaps 
                    var impairment = getSameValuationDateAsImpairmentDiffTimeStamp(archiveValuationInfors[i], impairments);
                    // A matching impairment adds the archived balance read at the impairment's
                    // creation timestamp, plotted at that balance's own date rather than at the
                    // snapshot date.
                    if (impairment != null)
                    {
                        var balance = getArchivedForImpairement(impairment.ImpairmentCreatedTimeStamp, archiveHelper, valuationBalanceFactory, component, impairment.AssetUniqueID);
                        if (balance != null)
                        {
                            dataSet.ValuationPathGraphSource.AddValuationPathGraphSourceRow(balance.BalanceDate, balance.RV, "Replacement Value", subsubtype, 2);
                            dataSet.ValuationPathGraphSource.AddValuationPathGraphSourceRow(balance.BalanceDate, balance.WDV, "Written Down Value", subsubtype, 2);
                            dataSet.ValuationPathGraphSource.AddValuationPathGraphSourceRow(balance.BalanceDate, balance.ResidualValue, "Residual Value", subsubtype, 2);
                        }
                    }
                    // Pairs whose WDV change is zero add no snapshot points, although the
                    // treatment and impairment points above may already have been added.
                    if (!isEmptyValue)
                    {
                        // When the absolute RV is above 1, the current snapshot is plotted twice,
                        // with 0 and with 2. Otherwise the 0 points use the previous snapshot's RV
                        // and residual value and the depreciated WDV, for example when the current
                        // RV is 0.5.
                        if (Math.Abs(archiveValuationInfors[i].RV) > 1)
                        {
                            dataSet.ValuationPathGraphSource.AddValuationPathGraphSourceRow(archiveValuationInfors[i].ValuationDate, archiveValuationInfors[i].RV, "Replacement Value", subsubtype, 0);
                            dataSet.ValuationPathGraphSource.AddValuationPathGraphSourceRow(archiveValuationInfors[i].ValuationDate, archiveValuationInfors[i].WDV, "Written Down Value", subsubtype, 0);
                            dataSet.ValuationPathGraphSource.AddValuationPathGraphSourceRow(archiveValuationInfors[i].ValuationDate, archiveValuationInfors[i].ResidualValue, "Residual Value", subsubtype, 0);

                            dataSet.ValuationPathGraphSource.AddValuationPathGraphSourceRow(archiveValuationInfors[i].ValuationDate, archiveValuationInfors[i].RV, "Replacement Value", subsubtype, 2);
                            dataSet.ValuationPathGraphSource.AddValuationPathGraphSourceRow(archiveValuationInfors[i].ValuationDate, archiveValuationInfors[i].WDV, "Written Down Value", subsubtype, 2);
                            dataSet.ValuationPathGraphSource.AddValuationPathGraphSourceRow(archiveValuationInfors[i].ValuationDate, archiveValuationInfors[i].ResidualValue, "Residual Value", subsubtype, 2);
                        }
                        else
                        {
                            dataSet.ValuationPathGraphSource.AddValuationPathGraphSourceRow(archiveValuationInfors[i].ValuationDate, archiveValuationInfors[i - 1].RV, "Replacement Value", subsubtype, 0);
                            dataSet.ValuationPathGraphSource.AddValuationPathGraphSourceRow(archiveValuationInfors[i].ValuationDate, previousMonthWDV, "Written Down Value", subsubtype, 0);
                            dataSet.ValuationPathGraphSource.AddValuationPathGraphSourceRow(archiveValuationInfors[i].ValuationDate, archiveValuationInfors[i - 1].ResidualValue, "Residual Value", subsubtype, 0);

                            dataSet.ValuationPathGraphSource.AddValuationPathGraphSourceRow(archiveValuationInfors[i].ValuationDate, archiveValuationInfors[i].RV, "Replacement Value", subsubtype, 2);
                            dataSet.ValuationPathGraphSource.AddValuationPathGraphSourceRow(archiveValuationInfors[i].ValuationDate, archiveValuationInfors[i].WDV, "Written Down Value", subsubtype, 2);
                            dataSet.ValuationPathGraphSource.AddValuationPathGraphSourceRow(archiveValuationInfors[i].ValuationDate, archiveValuationInfors[i].ResidualValue, "Residual Value", subsubtype, 2);

                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens its own connection, reads the archive for the asset id at the given timestamp, and
        /// builds a balance from the first returned row only. It returns null when no row comes
        /// back, and the using block closes the connection on every path.
        /// </summary>
        private static IValuationBalance getArchivedForImpairement(DateTime timeStamp, IArchiveHelper archiveHelper, ValuationBalanceFactory valuationBalanceFactory, ValuationComponentDescriptor component, int uniqueId)
        {
            using (var conn = archiveHelper.DatabaseService.CreateConnection())
            {
                conn.Open();
                var archives = archiveHelper.GetArchive(uniqueId, timeStamp, conn);
                if (archives.Rows.Count > 0)
                {
                    var row = archives.Rows[0];
                    return valuationBalanceFactory.CreateValuationBalance(row, component, archiveHelper.Metadata, null);
                }
                return null;
            }
        }
        /// <summary>
        /// Shares the "Adjustments" summary row with AddAdjustmentsRows and the split and merge
        /// methods, so all of them add to one total. It adds no graph points.
        /// </summary>
        public static void AddTreatmentAdjustmentsRows(ValuationPathGroupValues adjustmentValues, ValuationPathDataSet dataSet, string subsubtype)
        {
            var sortedIndex = FinancialReportHelper.SubTypesOrder["Adjustments"];
            var row = dataSet.ValuationPath.FirstOrDefault(r => r.ValueType == "Adjustments");
            if (row == null)
            {
                row = CreateValuationPathRow("Adjustments", adjustmentValues.RV, adjustmentValues.WDV, adjustmentValues.AccDep, dataSet, sortedIndex);
                dataSet.ValuationPath.AddValuationPathRow(row);
            }
            else
            {
                row.ReplacementValue += adjustmentValues.RV;
                row.WrittenDownValue += adjustmentValues.WDV;
                row.AccummulatedDepreciation += adjustmentValues.AccDep;
            }

            dataSet.Detail.AddDetailRow(adjustmentValues.EffectiveDate, row, adjustmentValues.RV, adjustmentValues.WDV, adjustmentValues.AccDep, subsubtype, adjustmentValues.TimeStamp);
        }

        /// <summary>
        /// Keeps two summary rows, "Closing Balance" from close1Values and "Post Closing Balance"
        /// from close2Values, with one Detail row each. Graph points are added only for
        /// close1Values.
        /// </summary>
        public static void AddClose1Close2Rows(ValuationPathGroupValues close1Values, ValuationPathGroupValues close2Values, ValuationPathDataSet dataSet, string subsubtype)
        {
            var sortedIndex = FinancialReportHelper.SubTypesOrder["Closing Balance"];
            var row = dataSet.ValuationPath.FirstOrDefault(r => r.ValueType == "Closing Balance");
            if (row == null)
            {
                row = CreateValuationPathRow("Closing Balance", close1Values.RV, close1Values.WDV, close1Values.AccDep, dataSet, sortedIndex);
                dataSet.ValuationPath.AddValuationPathRow(row);
            }
            else
            {
                row.ReplacementValue += close1Values.RV;
                row.WrittenDownValue += close1Values.WDV;
                row.AccummulatedDepreciation += close1Values.AccDep;
            }
            dataSet.Detail.AddDetailRow(close1Values.EffectiveDate, row, close1Values.RV, close1Values.WDV, close1Values.AccDep, subsubtype, close1Values.TimeStamp);

            //Post close 
            var sortedIndex1 = FinancialReportHelper.SubTypesOrder["Post Closing Balance"];
            var closeRow = dataSet.ValuationPath.FirstOrDefault(r => r.ValueType == "Post Closing Balance");
            if (closeRow == null)
            {
                closeRow = CreateValuationPathRow("Post Closing Balance", close2Values.RV, close2Values.WDV, close2Values.AccDep, dataSet, sortedIndex1);
                dataSet.ValuationPath.AddValuationPathRow(closeRow);
            }
            else
            {
                closeRow.ReplacementValue += close2Values.RV;
                closeRow.WrittenDownValue += close2Values.WDV;
                closeRow.AccummulatedDepreciation += close2Values.AccDep;
            }

            dataSet.Detail.AddDetailRow(close2Values.EffectiveDate, closeRow, close2Values.RV, close2Values.WDV, close2Values.AccDep, subsubtype, close2Values.TimeStamp);

            //Graph
            dataSet.ValuationPathGraphSource.AddValuationPathGraphSourceRow(close1Values.EffectiveDate, close1Values.RV, "Replacement Value", subsubtype, 0);
            dataSet.ValuationPathGraphSource.AddValuationPathGraphSourceRow(close1Values.EffectiveDate, close1Values.WDV, "Written Down Value", subsubtype, 0);
            dataSet.ValuationPathGraphSource.AddValuationPathGraphSourceRow(close1Values.EffectiveDate, close1Values.ResidualValue, "Residual Value", subsubtype, 0);
        }

        /// <summary>
        /// The summary row stores NaN for RV and WDV and accumulates only AccDep. Detail rows are
        /// built from the snapshots and are separate from the depreciationExp total.
        /// </summary>
        public static void DepreciationExpRow(double depreciationExp, ValuationPathDataSet dataSet, string subsubtype, ArchiveValuationInfo[] archiveValuationInfors, DataRow[] treatmentRows, IImpairmentRecord[] impairments, DateTime endDate)
        {
            var sortedIndex = FinancialReportHelper.SubTypesOrder["Depreciation Expense"];
            var row = dataSet.ValuationPath.FirstOrDefault(r => r.ValueType == "Depreciation Expense");
            if (row == null)
            {
                // Since later calls add only to AccummulatedDepreciation, ReplacementValue and
                // WrittenDownValue stay NaN on this row.
                row = CreateValuationPathRow("Depreciation Expense", Double.NaN, Double.NaN, depreciationExp, dataSet, sortedIndex);
                dataSet.ValuationPath.AddValuationPathRow(row);
            }
            else
            {
                row.AccummulatedDepreciation += depreciationExp;
            }


            if (archiveValuationInfors != null && archiveValuationInfors.Any())
            {
                for (int i = 1; i < archiveValuationInfors.Length; i++)
                {
                    var valuationDate = archiveValuationInfors[i].ValuationDate;
                    var currentTimeStamp = archiveValuationInfors[i].TimeStamp;
                    // This is the expense accrued from the earlier snapshot up to the later one's
                    // valuation date, the same amount that AddAdjustmentsRows removes from its WDV
                    // change.
                    var dailyDepreciationExpense = archiveValuationInfors[i - 1].GetDepreciationExpense(archiveValuationInfors[i].ValuationDate, null);

                    // Intervals with zero expense add no Detail row.
                    if (dailyDepreciationExpense != 0)
                    {
                        dataSet.Detail.AddDetailRow(valuationDate, row, Double.NaN, Double.NaN, dailyDepreciationExpense, subsubtype, currentTimeStamp);
                    }
                }
                
                  // This also runs when there is only one snapshot, in which case the loop above
                  // does nothing and this row is the only Detail row.
                  var lastValuationInfo = archiveValuationInfors[archiveValuationInfors.Length -1];
                  //Adds the remaining depreciation up to the end date
                  var lastRemainedDepreciationExpense = lastValuationInfo.GetDepreciationExpense(endDate, null);
                  // The remainder row uses endDate as both the date and the timestamp, and it is
                  // added even when the expense is zero.
                  dataSet.Detail.AddDetailRow(endDate, row, Double.NaN, Double.NaN, lastRemainedDepreciationExpense, subsubtype, endDate);
            }
        }

        

        /// <summary>
        /// Negates the values both in the "Adjustments" summary and in the Detail row. Example: a
        /// disposal RV of 100 lowers the summary by 100 and records -100. The graph points below
        /// use the values without negation.
        /// </summary>
        public static void Add_DisposedDueToSplitMergeRows(ValuationPathGroupValues disposedValues, ValuationPathDataSet dataSet, string subsubtype)
        {
            var sortedIndex = FinancialReportHelper.SubTypesOrder["Adjustments"];
            var row = dataSet.ValuationPath.FirstOrDefault(r => r.ValueType == "Adjustments");
            if (row == null)
            {
                row = CreateValuationPathRow("Adjustments", -disposedValues.RV, -disposedValues.WDV, -disposedValues.AccDep, dataSet, sortedIndex);
                dataSet.ValuationPath.AddValuationPathRow(row);
            }
            else
            {
                row.ReplacementValue -= disposedValues.RV;
                row.WrittenDownValue -= disposedValues.WDV;
                row.AccummulatedDepreciation -= disposedValues.AccDep;
            }
            dataSet.Detail.AddDetailRow(disposedValues.EffectiveDate, row, -disposedValues.RV, -disposedValues.WDV, -disposedValues.AccDep, subsubtype, disposedValues.TimeStamp);
            //Graph
            dataSet.ValuationPathGraphSource.AddValuationPathGraphSourceRow(disposedValues.EffectiveDate, disposedValues.RV, "Replacement Value", subsubtype,0);
            dataSet.ValuationPathGraphSource.AddValuationPathGraphSourceRow(disposedValues.EffectiveDate, disposedValues.WDV, "Written Down Value", subsubtype, 0);
            dataSet.ValuationPathGraphSource.AddValuationPathGraphSourceRow(disposedValues.EffectiveDate, disposedValues.ResidualValue, "Residual Value", subsubtype, 0);
        }


        /// <summary>
        /// Adds the acquired values with their own sign to the shared "Adjustments" summary row,
        /// and also to the Detail and graph rows.
        /// </summary>
        public static void Add_AquiredDueToSplitRows(ValuationPathGroupValues acquiredValues, ValuationPathDataSet dataSet, string subsubtype)
        {
            var sortedIndex = FinancialReportHelper.SubTypesOrder["Adjustments"];
            var row = dataSet.ValuationPath.FirstOrDefault(r => r.ValueType == "Adjustments");
            if (row == null)
            {
                row = CreateValuationPathRow("Adjustments", acquiredValues.RV, acquiredValues.WDV, acquiredValues.AccDep, dataSet, sortedIndex);
                dataSet.ValuationPath.AddValuationPathRow(row);
            }
            else
            {
                row.ReplacementValue += acquiredValues.RV;
                row.WrittenDownValue += acquiredValues.WDV;
                row.AccummulatedDepreciation += acquiredValues.AccDep;
            }
            dataSet.Detail.AddDetailRow(acquiredValues.EffectiveDate, row, acquiredValues.RV, acquiredValues.WDV, acquiredValues.AccDep, subsubtype, acquiredValues.TimeStamp);
            //Graph
            dataSet.ValuationPathGraphSource.AddValuationPathGraphSourceRow(acquiredValues.EffectiveDate, acquiredValues.RV, "Replacement Value", subsubtype,0);
            dataSet.ValuationPathGraphSource.AddValuationPathGraphSourceRow(acquiredValues.EffectiveDate, acquiredValues.WDV, "Written Down Value", subsubtype, 0);
            dataSet.ValuationPathGraphSource.AddValuationPathGraphSourceRow(acquiredValues.EffectiveDate, acquiredValues.ResidualValue, "Residual Value", subsubtype,0);
        }

        /// <summary>
        /// The summary takes wdv and accDepreciationExp from the caller, while the Detail rows are
        /// rebuilt from every associated impairment entry. RV is NaN throughout.
        /// </summary>
        public static void AddImpairmentRows(Double wdv, double accDepreciationExp, ValuationPathDataSet dataSet, string subsubtype, IImpairmentRecord[] impairments)
        {
            var sortedIndex = FinancialReportHelper.SubTypesOrder["Impairments"];
            var row = dataSet.ValuationPath.FirstOrDefault(r => r.ValueType == "Impairments");
            if (row == null)
            {
                row = CreateValuationPathRow("Impairments", Double.NaN, wdv, accDepreciationExp, dataSet, sortedIndex);
                dataSet.ValuationPath.AddValuationPathRow(row);
            }
            else
            {
                row.WrittenDownValue += wdv;
                row.AccummulatedDepreciation += accDepreciationExp;
            }

            //Add Detail
            if (impairments != null && impairments.Any())
            {
                foreach (var impairment in impairments)
                {
                // Impairment records with no associated data add no Detail rows.
                if (impairment.AssociatedImpairmentData != null)
                    foreach (var assocImpairment in impairment.AssociatedImpairmentData)
                    {
                        // The Detail row stores the WDV change and its negative as AccDep.
                        // Example: BeforeWDV 500 and AfterWDV 450 give WDV -50 and AccDep +50.
                        var newWDV = assocImpairment.AfterWDV - assocImpairment.BeforeWDV;
                        dataSet.Detail.AddDetailRow(assocImpairment.ImpairmentDate, row, Double.NaN, newWDV, -newWDV, subsubtype, impairment.ImpairmentCreatedTimeStamp);
                    }
                }
            }
        }


        /// <summary>
        /// Only creates and fills the row; it does not add it to the table, so every caller adds it
        /// after this call returns.
        /// </summary>
        private static ValuationPathDataSet.ValuationPathRow CreateValuationPathRow(string valueType, Double rv, Double wdv, double accDepreciationExp, ValuationPathDataSet dataSet, int index)
        {
            var valuationPathRow = dataSet.ValuationPath.NewValuationPathRow();
            valuationPathRow.ValueType = valueType;
            valuationPathRow.ReplacementValue = rv;
            valuationPathRow.WrittenDownValue = wdv;
            valuationPathRow.AccummulatedDepreciation = accDepreciationExp;
            valuationPathRow.SortedIndex = index;
            return valuationPathRow;
        }


        #region Treatment Adjustments
        /// <summary>
        /// Returns true when the change matches a treatment in either of two ways: by timestamp, or
        /// by WDV amount. treatmentRows must not be null, because Any and Where are called on it
        /// directly.
        /// </summary>
        private static bool isTreatmentAdjustment(ArchiveValuationInfo valuationInfo, DataRow[] treatmentRows, double adjustmentWDV)
        {
            //check if any treatment is from the same treatment
            TimeSpan interval = new TimeSpan(0, 0, 0, 2);
            // Matches a treatment with the same treatment date whose operational timestamp falls
            // from two seconds before up to the snapshot timestamp. Rows with DBNull in either
            // column are skipped.
            var a = treatmentRows.Any(r => r["treatmentDate"] != DBNull.Value && r["_capWorksOperationalTimeStamp"] != DBNull.Value && Convert.ToDateTime(r["treatmentDate"]) == valuationInfo.ValuationDate && valuationInfo.TimeStamp.IsBetween(Convert.ToDateTime(r["_capWorksOperationalTimeStamp"]) - interval, Convert.ToDateTime(r["_capWorksOperationalTimeStamp"]), true, true));
            if (a)
            {
                return true;
            }

            // Otherwise, for each treatment on the same date, the change is compared with the
            // treatment's capital WDV total. Example: an addition of 200, a disposal of 50 and an
            // adjustment of 0 give 150, which matches a change of 150.
            var treatmentWithSameDates = treatmentRows.Where(r => r.GetPropertyValue<DateTime?>("treatmentDate") == valuationInfo.ValuationDate);
            foreach (var row in treatmentWithSameDates)
            {
                var TotalWDVAdd = row.GetPropertyValue<double>("capitalWDVAddition");
                var TotalWDVDisposal = row.GetPropertyValue<double>("capitalWDVDisposal");
                var TotalWDVAdjustment = row.GetPropertyValue<double>("capitalWDVAdjustment");
                var totalCalculationforEachRow = TotalWDVAdjustment + TotalWDVAdd - TotalWDVDisposal;
                var dif = 0.0000001;
                // The tolerance of 1e-7 absorbs floating-point rounding between the two sums.
                if (Math.Abs(adjustmentWDV - totalCalculationforEachRow) < dif)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Returns the snapshot WDV minus the impairment's AfterWDV, or 0 when no impairment data
        /// is given.
        /// </summary>
        private static double getAdjustmentAfterImpairement(ArchiveValuationInfo valuationInfo, IImpairmentData impairment)
        {
            if (impairment != null)
            {
                var componentWDV = valuationInfo.WDV;
                var afterWDV = impairment.AfterWDV;
                return componentWDV - afterWDV;
            }

            return 0;
        }

        /// <summary>
        /// Matches on the date of the first associated impairment entry only and returns the first
        /// record that matches. impairments must not be null.
        /// </summary>
        private static IImpairmentRecord getSameValuationDateAsImpairment(ArchiveValuationInfo valuationInfo, IImpairmentRecord[] impairments)
        {
            var m = impairments.FirstOrDefault(i => i.AssociatedImpairmentData != null && i.AssociatedImpairmentData.Any() && i.AssociatedImpairmentData[0].ImpairmentDate == valuationInfo.ValuationDate);
            if (m != null && m.AssociatedImpairmentData != null && m.AssociatedImpairmentData.Any())
            {
                return m;
            }
            return null;

        }


        /// <summary>
        /// Returns the last matching record only when every record matches, meaning the same date
        /// and a different creation timestamp. Any record that does not match, including one
        /// without data, makes the result null, and so does an empty array. Example: with two
        /// records on the snapshot date and one on another date, the result is null.
        /// </summary>
        private static IImpairmentRecord getSameValuationDateAsImpairmentDiffTimeStamp(ArchiveValuationInfo valuationInfo, IImpairmentRecord[] impairments)
        {
            var same = true;
            //fins all. Even if many impairments it will  return the last all needs to be the same date
            IImpairmentRecord iImpairmentRecord = null;
            for (int i = 0; i < impairments.Length; i++)
            {
                var impairmentData = impairments[i].AssociatedImpairmentData != null && impairments[i].AssociatedImpairmentData.Any() ? impairments[i].AssociatedImpairmentData[0] : null;
                if (impairmentData != null && impairmentData.ImpairmentDate == valuationInfo.ValuationDate && impairmentData.ImpairmentDataCreatedTimeStamp != valuationInfo.TimeStamp)
                {
                    iImpairmentRecord = impairments[i];
                }
                else
                {
                    same = false;
                }
            }

            return same == false ? null : iImpairmentRecord;
        }

        /// <summary>
        /// Returns the RV, WDV and AccDep movement caused by a treatment on this valuation date, or
        /// null when there is no treatment, no timestamp or fewer than two archives in the window.
        /// </summary>
        private static ValuationPathGroupValues getSameValuationDateAsTreatment(ArchiveValuationInfo valuationInfo, ValuationBalanceFactory valuationBalanceFactory, IArchiveHelper archiveHelper, ValuationComponentDescriptor component, DataRow[] treatmentRows)
        {
            // Only the first treatment with a matching date is used, even when several treatments
            // share that date.
            if (treatmentRows == null || !treatmentRows.Any())
            {
                return null;
            }
            //first row -1 second is 0
            var previusInfos = new ArchiveValuationInfo[2];

            var treatment = treatmentRows.FirstOrDefault(r => r.GetPropertyValue<DateTime?>("treatmentDate") == valuationInfo.ValuationDate);
            if (treatment == null)
            {
                return null;
            }

            //TO treatment is defined as the adjustment from before the treatment is applied  to after the treatment  that is in the same timespan
            var treatmentSameTime = treatment.GetPropertyValue<DateTime>("_Timestamp");

            // A timestamp equal to DateTime.MinValue is treated as a missing timestamp.
            if (treatmentSameTime == DateTime.MinValue) return null;

            // This window is four seconds wide, while isTreatmentAdjustment and
            // getSameValuationDateAsTreatmentPoint use two seconds.
            TimeSpan interval = new TimeSpan(0, 0, 0, 4);
            var minTimeStampTreatment = treatmentSameTime - interval;


            //get archive aandcalculate the asjustment
            //should be  two  get'em
            int i = 0;

            using (var conn = archiveHelper.DatabaseService.CreateConnection())
            {
                conn.Open();
                // Sorted by timestamp ascending, so entry 0 is the state before the treatment and
                // entry 1 the state after. The difference below uses the first and the last
                // archives in the window.
                var archives = archiveHelper.GetArchives(minTimeStampTreatment, treatmentSameTime, null).AsEnumerable().OrderBy(row => row.Field<DateTime>("_Timestamp"));
                if (archives.Count() > 1)
                {
                    foreach (var row in archives)
                    {

                        var valuationDate = row.GetPropertyValue<DateTime>(component.ValuationDate);
                        var archiveTimeStamp = row.GetPropertyValue<DateTime>("_Timestamp");
                        var valuationBalance = valuationBalanceFactory.CreateValuationBalance(row, component, archiveHelper.Metadata, valuationDate);
                        var previusInfo = new ArchiveValuationInfo(valuationDate, valuationBalance.DailyDep, valuationBalance.WDV, valuationBalance.ResidualValue, archiveTimeStamp, valuationBalance.RV);
                        // Math.Min pins the first archive to slot 0 and lets each later archive
                        // overwrite slot 1. Example: with archives A, B and C, slot 0 holds A and
                        // slot 1 ends up holding C.
                        previusInfos[Math.Min(i, 1)] = previusInfo;
                        i++;
                    }

                    var valuationDate1 = previusInfos[1].ValuationDate;
                    var timeStamp = previusInfos[1].TimeStamp;
                    // Uses the same net-of-depreciation difference as AddAdjustmentsRows, so the
                    // result can be subtracted from that method's pair change.
                    var subTotalRV = previusInfos[1].RV - previusInfos[0].RV;
                    var previousMonthWDV = previusInfos[0].WDV - previusInfos[0].GetDepreciationExpense(previusInfos[1].ValuationDate, null);
                    var subTotalWDV = previusInfos[1].WDV - previousMonthWDV;
                    var subTotalAccummulatedDepr = subTotalRV - subTotalWDV;
                    var afterTreatmentInfo = new ValuationPathGroupValues(subTotalRV, subTotalWDV, subTotalAccummulatedDepr, previusInfos[1].ResidualValue, valuationDate1, timeStamp);
                    return afterTreatmentInfo;
                }

                return null;
            }

        }
        #endregion

        #region Treatment Adjustments
        /// <summary>
        /// Unlike getSameValuationDateAsTreatment, this returns the absolute state from the newest
        /// archive in a two-second window rather than a difference. An empty treatment array gives
        /// null through FirstOrDefault.
        /// </summary>
        private static ValuationPathGroupValues getSameValuationDateAsTreatmentPoint(ArchiveValuationInfo valuationInfo, ValuationBalanceFactory valuationBalanceFactory, IArchiveHelper archiveHelper, ValuationComponentDescriptor component, DataRow[] treatmentRows)
        {
            if (treatmentRows == null)
            {
                return null;
            }

            var treatment = treatmentRows.FirstOrDefault(r => r.GetPropertyValue<DateTime?>("treatmentDate") == valuationInfo.ValuationDate);
            if (treatment == null)
            {
                return null;
            }

            //TO treatment is defined as the adjustment from before the treatment is applied  to after the treatment  that is in the same timespan
            var treatmentSameTime = treatment.GetPropertyValue<DateTime>("_Timestamp");

            if (treatmentSameTime == DateTime.MinValue) return null;

            TimeSpan interval = new TimeSpan(0, 0, 0, 2);
            var minTimeStampTreatment = treatmentSameTime - interval;


            //get archive aandcalculate the asjustment
            using (var conn = archiveHelper.DatabaseService.CreateConnection())
            {
                conn.Open();
                var archives = archiveHelper.GetArchives(minTimeStampTreatment, treatmentSameTime, null).AsEnumerable().OrderBy(row => row.Field<DateTime>("_Timestamp"));
                // After the ascending sort, LastOrDefault yields the newest archive; it is null
                // when the window holds no archives.
                var archivesLast = archives.LastOrDefault();
                if (archivesLast == null)
                {
                    return null;
                }
                var valuationDate = archivesLast.GetPropertyValue<DateTime>(component.ValuationDate);
                var timeStamp = archivesLast.GetPropertyValue<DateTime>("_Timestamp");

                var valuationBalance = valuationBalanceFactory.CreateValuationBalance(archivesLast, component, archiveHelper.Metadata, valuationDate);
                var archivedValuation = new ArchiveValuationInfo(valuationDate, valuationBalance.DailyDep, valuationBalance.WDV, valuationBalance.ResidualValue, timeStamp, valuationBalance.RV);

                // AccDep is derived as RV minus WDV. Example: RV 1000 and WDV 700 give 300.
                ValuationPathGroupValues afterTreatmentInfo = new ValuationPathGroupValues(archivedValuation.RV, archivedValuation.WDV, archivedValuation.RV - archivedValuation.WDV, archivedValuation.ResidualValue, valuationDate, timeStamp);
                return afterTreatmentInfo;
            }

        }

        #endregion
    }
}

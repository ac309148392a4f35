/*
 * Turns the results of a split/merge financial reconciliation calculator into valuation path rows
 * in the shared data set. Translate checks the calculator's flags in a fixed order: acquisition,
 * disposal, opening, split addition, split/merge disposal, then closing. For each, it passes
 * grouped RV, WDV, accumulated depreciation and residual values to ValuationPathDataSetFiller
 * under a category label. Along the way it builds the archive valuation list, putting an opening
 * record first when the asset was held from the period start or arrived by split. It also moves
 * the end date to the disposal date on disposal. Adjustment, depreciation, graph and impairment
 * rows come last and depend on that list and end date.
 */
using System.Linq;
using Cysalix.Common.Util;
using MyData.Components.AssetRegister;
using MyData.Components.AssetRegister.Archive;
using MyData.Components.Financials;
using MyData.Components.ValuationPath;
using MyData.Components.ValuationPeriod;
using MyData.Core.CoreReporting.Calculator_Helpers.Interfaces;
using MyData.Core.CoreReporting.Calculator_Helpers.Split_Merge;
using MyData.Core.CoreReporting.Calculator_Helpers.ValuationPath;
using MyData.Core.ValuationPath;

namespace MyData.Core.CoreReporting.Calculator_Helpers.Translators.ValuationPath
{
    /// <summary>
    /// Holds the data set, calculator and helpers handed over by ValuationPathTranslatorFactory.
    /// One instance serves one calculator, and Translate writes into the same data set the factory
    /// gives every translator it creates.
    /// </summary>
    public class ValuationPathSplitMergeCalculatorTransalator : ITranslator
    {
        private readonly ValuationPathDataSet _dataSet;
        private readonly FinancialReconciliationSplitMergeCalculator _calculator;
        /// <summary>
        /// Supplies the archive row property name read for the acquisition valuation date, and is
        /// passed on to the adjustment and graph row builders.
        /// </summary>
        private readonly ValuationComponentDescriptor _component;
        /// <summary>
        /// This field and the balance factory are only passed on to the adjustment and graph
        /// builders in ValuationPathDataSetFiller.
        /// </summary>
        private readonly IArchiveHelper _archiveHelper;
        private readonly ValuationBalanceFactory _valuationBalanceFactory;

        public ValuationPathSplitMergeCalculatorTransalator(ValuationPathDataSet dataSet,
                                                            FinancialReconciliationSplitMergeCalculator calculator
                                                            , ValuationComponentDescriptor component,
                                                            IArchiveHelper archiveHelper,
                                                            ValuationBalanceFactory valuationBalanceFactory)
        {
            _dataSet = dataSet;
            _calculator = calculator;
            _component = component;
            _archiveHelper = archiveHelper;
            _valuationBalanceFactory = valuationBalanceFactory;
        }

        /// <summary>
        /// The steps must run in this order. The opening, closing and depreciation steps read
        /// endDate after a disposal step may have moved it. The adjustment, depreciation and graph
        /// steps read the archive list after the opening or split step may have rebuilt it.
        /// </summary>
        public void Translate()
        {
            // Starts as the calculator's own list, and is replaced below only when an opening
            // record is put in front of it.
            var archiveValuationInfos = _calculator.ArchiveValuationInfos;
            // May be moved to the disposal date by either disposal branch; every step after that
            // uses the moved value.
            var endDate = _calculator.endDate;

            // An invalid calculator or a missing data set leaves the data set untouched.
            if (!_calculator.IsValid)
            {
                return;
            }
            if (_dataSet == null)
            {
                return;
            }

            // For an asset acquired in the period, the valuation date comes from the first archive
            // row's property named by the component, and its _Timestamp column gives the row
            // timestamp.
            if (_calculator.IsAcquired)
            {
                var firstArchiveRow = _calculator.ArchivesRows.FirstOrDefault();
                var valuationDate = firstArchiveRow.GetPropertyValue<System.DateTime>(_component.ValuationDate);
                var timestamp = firstArchiveRow.GetPropertyValue<System.DateTime>("_Timestamp");

                ValuationPathGroupValues valPathGroupValues = new ValuationPathGroupValues(_calculator.AcquiredRV,
                                                                                           _calculator.AcquiredWDV,
                                                                                           _calculator.AcquiredAccDep,
                                                                                           _calculator.AcquiredResidualValue,
                                                                                           valuationDate, timestamp);

                ValuationPathDataSetFiller.AddAquiredRows(valPathGroupValues, _dataSet, "Standard", false);
            }
            // A disposal uses DisposedDate as both the valuation date and the timestamp.
            if (_calculator.IsDisposed)
            {
                ValuationPathGroupValues valPathGroupValues = new ValuationPathGroupValues(_calculator.DisposedRV,
                                                                                           _calculator.DisposedWDV,
                                                                                           _calculator.DisposedAccDep,
                                                                                           _calculator.DisposedResidualValue,
                                                                                           _calculator.DisposedDate, _calculator.DisposedDate);
                // Because this runs before the opening step, the opening timestamp below is worked
                // out from the disposal date's financial year. The depreciation row also receives
                // this date, and closing rows are skipped for disposed assets.
                endDate = _calculator.DisposedDate;
                ValuationPathDataSetFiller.AddDisposedRows(valPathGroupValues, _dataSet, "Standard", false);
            }

            // Opening balances are written only for assets that were neither acquired this period
            // nor created by a split, that is, assets held from the period start.
            if (!_calculator.IsAcquired && !_calculator.IsAddedDueToSplit)
            {
                // Opening rows and the opening archive record are dated at the valuation period
                // start.
                var openDate = _calculator.ValuationPeriodData.ValuationPeriodsRow.startDate;

                // The timestamp is one year before the post-revaluation-adjustment timestamp
                // returned for endDate's financial year. When IsDisposed is set, that is the
                // disposal date's year.
                var timeStamp = FinancialYearHelper.Instance.GetPostRevalAdjTimeStamp(
                        FinancialYearHelper.Instance.GetFinancialYear(endDate))
                        .AddYears(-1);

                //Add Opening Revaluation Balances
                ValuationPathGroupValues valPathGroupValues = new ValuationPathGroupValues(_calculator.OpeningRV,
                                                                                           _calculator.OpeningWDV,
                                                                                           _calculator.OpeningAccDep, _calculator.OpeningResidualValue,
                                                                                           openDate, timeStamp);

                ValuationPathDataSetFiller.AddOpeningRows(valPathGroupValues, _dataSet, "Standard");
                //Add the Opening balance to the archives (no depreciation change, so use the new value)
                ArchiveValuationInfo openingRecord = new ArchiveValuationInfo(openDate,
                                                                              _calculator.OpeningDailyDepreciation,
                                                                              _calculator.OpeningWDV, _calculator.OpeningResidualValue,
                                                                              timeStamp,
                                                                              _calculator.OpeningRV);

                // Copies the calculator's list one slot to the right, behind the opening record.
                // With three calculator entries, the new array has four: index 0 is the opening
                // record and indexes 1 to 3 are the originals in order. The calculator's own array
                // is not changed.
                int originLenth = _calculator.ArchiveValuationInfos.Count() + 1;
                archiveValuationInfos = new ArchiveValuationInfo[originLenth];
                archiveValuationInfos[0] = openingRecord;

                for (int index = 1; index < originLenth; index++)
                {
                    archiveValuationInfos[index] = _calculator.ArchiveValuationInfos[index - 1];
                }
            }
            
            // Assets created by a split take their opening position from the split acquisition
            // values rather than from the period opening.
            if (_calculator.IsAddedDueToSplit)
            {
                // When the asset is also flagged as acquired, the archive list is not rebuilt and
                // the calculator's list is used as is.
                if (!_calculator.IsAcquired)
                {
                    var openDate = _calculator.SplitAcqDate;
                    var timeStamp = _calculator.SplitTimeStamp;

                    // The opening record reuses OpeningDailyDepreciation but takes WDV, residual
                    // value and RV from the split acquisition, dated at the split acquisition
                    // date.
                    ArchiveValuationInfo openingRecord = new ArchiveValuationInfo(openDate,
                                                                              _calculator.OpeningDailyDepreciation,
                                                                              _calculator.AquiredFromSplitWDV, _calculator.AquiredFromSplitResidualValue,
                                                                              timeStamp,
                                                                              _calculator.AquiredFromSplitRV);
                    var newArchiveValuationInfos = new System.Collections.Generic.List<ArchiveValuationInfo>();
                    // Only archive entries dated on or after the split acquisition date are kept.
                    // Given entries before, on and after that date, the last two survive, in their
                    // original order.
                    for (var i = 0; i < _calculator.ArchiveValuationInfos.Count(); i++)
                    {
                        var valuationInfos = _calculator.ArchiveValuationInfos[i];
                        if (valuationInfos.ValuationDate >= openDate)
                            newArchiveValuationInfos.Add(_calculator.ArchiveValuationInfos[i]);
                    }

                    // The kept entries follow the opening record, so if none pass the filter the
                    // array holds only the opening record.
                    var originLenth = newArchiveValuationInfos.Count + 1;
                    archiveValuationInfos = new ArchiveValuationInfo[originLenth];
                    archiveValuationInfos[0] = openingRecord;

                    for (int index = 1; index < originLenth; index++)
                    {
                        archiveValuationInfos[index] = newArchiveValuationInfos[index - 1];
                    }
                }

                // Split addition rows are added whether or not the asset was also flagged as
                // acquired.
                ValuationPathGroupValues valPathGroupValues = new ValuationPathGroupValues(_calculator.AquiredFromSplitRV,
                                                                                           _calculator.AquiredFromSplitWDV,
                                                                                           _calculator.AquiredFromSplitAccDep,
                                                                                           _calculator.AquiredFromSplitResidualValue,
                                                                                           _calculator.SplitAcqDate,
                                                                                           _calculator.SplitTimeStamp);

                ValuationPathDataSetFiller.Add_AquiredDueToSplitRows(valPathGroupValues, _dataSet, "Split Addition");

            }
            // The category is merge disposal by default and becomes split disposal only when
            // IsDisposedDueToSplit is set.
            if (_calculator.IsDisposedDueToSplitMerge)
            {
                var category = "Merge Disposal";
                if (_calculator.IsDisposedDueToSplit)
                    category = "Split Disposal";
                // This runs after the opening step and causes the closing step to be skipped, so
                // of the later steps only the depreciation row sees this date.
                endDate = _calculator.DisposedDate;
                // SplitTimeStamp is used as the timestamp even when the category is merge
                // disposal.
                ValuationPathGroupValues valPathGroupValues = new ValuationPathGroupValues(_calculator.DisposedFromSplitMergeRV,
                                                                                           _calculator.DisposedFromSplitMergeWDV,
                                                                                           _calculator.DisposedFromSplitMergeAccDep,
                                                                                           _calculator.DisposedFromSplitMergeResidualValue,
                                                                                           _calculator.DisposedDate,
                                                                                           _calculator.SplitTimeStamp);

                ValuationPathDataSetFiller.Add_DisposedDueToSplitMergeRows(valPathGroupValues, _dataSet, category);
            }

            // Closing rows are written only when the asset survives to the period end. Both
            // closing groups share endDate and differ only in using the pre- and
            // post-revaluation-adjustment timestamps of its financial year.
            if (!_calculator.IsDisposed && !_calculator.IsDisposedDueToSplitMerge)
            {
                //Closing Balances
                var financialYear = FinancialYearHelper.Instance.GetFinancialYear(endDate);
                var preRevalAdjTimeStamp = FinancialYearHelper.Instance.GetPreRevalAdjTimeStamp(financialYear);
                var postRevalAdjTimeStamp = FinancialYearHelper.Instance.GetPostRevalAdjTimeStamp(financialYear);
                ValuationPathGroupValues close1Group = new ValuationPathGroupValues(_calculator.Closing1RV,
                                                                                    _calculator.Closing1WDV,
                                                                                    _calculator.Closing1AccDep,
                                                                                    _calculator.ClosingOneResidualValue,
                                                                                    endDate,
                                                                                    preRevalAdjTimeStamp);
                ValuationPathGroupValues close2Group = new ValuationPathGroupValues(_calculator.Closing2RV,
                                                                                    _calculator.Closing2WDV,
                                                                                    _calculator.Closing2AccDep,
                                                                                    _calculator.ClosingTwoResidualValue,
                                                                                    endDate,
                                                                                    postRevalAdjTimeStamp);
                ValuationPathDataSetFiller.AddClose1Close2Rows(close1Group, close2Group, _dataSet, "Standard");
            }

            // These default adjustment values are replaced by the merge addition values when
            // IsAdditionDueToMerge is set. Whichever group is chosen also feeds the graph
            // adjustments below.
            FinancialReconciliationGroupValues adjustmentGrp = new FinancialReconciliationGroupValues(_calculator.AdjustmentRV,
                                    _calculator.AdjustmentWDV,
                                    _calculator.AdjustmentAccDep);
            if (_calculator.IsAdditionDueToMerge)
            {
                adjustmentGrp = new FinancialReconciliationGroupValues(_calculator.MergeAdditionRV,
                                        _calculator.MergeAdditionWDV,
                                        _calculator.MergeAdditionAccDep);
                //Merge Adjustment
                ValuationPathDataSetFiller.AddAdjustmentsRows(adjustmentGrp, _dataSet, "Merge Addition",
                                                              archiveValuationInfos, _archiveHelper,
                                                              _calculator.TreatmentRows, _calculator.Impairments,
                                                              _valuationBalanceFactory,
                                                              _component);
            }
            else
            {
                // Standard adjustments receive the possibly rebuilt archive list together with the
                // calculator's treatment rows and impairments.
                ValuationPathDataSetFiller.AddAdjustmentsRows(adjustmentGrp, _dataSet, "Standard", archiveValuationInfos,
                                                              _archiveHelper, _calculator.TreatmentRows,
                                                              _calculator.Impairments,
                                                              _valuationBalanceFactory,
                                                              _component);
            }
            //Depreciation
            ValuationPathDataSetFiller.DepreciationExpRow(_calculator.DepreciationExp, _dataSet, "Standard",
                                                          archiveValuationInfos,
                                                          _calculator.TreatmentRows, _calculator.Impairments, endDate);
            //Graph Adjustments
            ValuationPathDataSetFiller.AddAdjustmentsForGraph(adjustmentGrp, _dataSet, "Standard", archiveValuationInfos,
                                                              _calculator.TreatmentRows, _calculator.Impairments,
                                                              _archiveHelper, _valuationBalanceFactory,
                                                              _component);

            // Impairment rows are added only for a nonzero impairment WDV; a nonzero impairment
            // accumulated depreciation on its own adds none.
            if (_calculator.ImpairmentsWDV != 0)
            {
                ValuationPathDataSetFiller.AddImpairmentRows(_calculator.ImpairmentsWDV, _calculator.ImpairmentsAccDep, _dataSet, "Standard", _calculator.Impairments);
            }
        }
    }
}

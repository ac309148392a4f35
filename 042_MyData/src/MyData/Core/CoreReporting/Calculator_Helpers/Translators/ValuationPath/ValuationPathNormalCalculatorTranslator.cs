/*
 * Fills the valuation path data set for one component from a valid normal reconciliation
 * calculator. The starting point comes either from the first archive row, when the component was
 * acquired, or from the valuation period's opening balance. In the opening case, a synthetic
 * archive entry for that opening state is put in front of the calculator's archive list. The end
 * point is either the disposal values or two closing values stamped with the financial year's pre-
 * and post-revaluation timestamps. The combined archive list, treatment rows and impairments are
 * then passed to the filler's adjustment, depreciation and graph methods. Endpoint rows are
 * written first, so the later calls see the chosen end date.
 */
using System;
using System.Linq;
using Cysalix.Common.Util;
using MyData.Components.AssetRegister;
using MyData.Components.AssetRegister.Archive;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Financials;
using MyData.Components.Reporting.SSAS.AFR;
using MyData.Components.ValuationPeriod;
using MyData.Core.CoreReporting.Data;
using MyData.Core.CoreReporting.Calculator_Helpers.Treatment;
using MyData.Core.CoreReporting.Calculator_Helpers.Interfaces;
using MyData.Components.ValuationPath;
using MyData.Core.CoreReporting.Calculator_Helpers.ValuationPath;
using MyData.Core.ValuationPath;

namespace MyData.Core.CoreReporting.Calculator_Helpers.Translators.ValuationPath
{
    /// <summary>
    /// Holds everything the valuation path filler needs beyond the calculator's own figures: the
    /// archive helper and balance factory used for adjustment rows, and the component that names
    /// the valuation date property.
    /// </summary>
    public class ValuationPathNormalCalculatorTranslator : ITranslator
    {
        private readonly ValuationPathDataSet _dataSet;
        private readonly FinancialReconciliationCalculator.ValidCalculator _calculator;
        private readonly ValuationComponentDescriptor _component;
        private readonly IArchiveHelper _archiveHelper;
        private readonly ValuationBalanceFactory _valuationBalanceFactory;



        public ValuationPathNormalCalculatorTranslator(ValuationPathDataSet dataSet, FinancialReconciliationCalculator.ValidCalculator calculator, ValuationComponentDescriptor component, IArchiveHelper archiveHelper, ValuationBalanceFactory valuationBalanceFactory)
        {
            _dataSet = dataSet;
            _calculator = calculator;
            _component = component;
            _archiveHelper = archiveHelper;
            _valuationBalanceFactory = valuationBalanceFactory;
        }
        public void Translate()
        {
            ArchiveValuationInfo[] archiveValuationInfos;
            // Read before the validity check and later replaced by the disposal date when the
            // component was disposed. The depreciation row therefore ends at disposal instead of
            // period end.
            var endDate = _calculator.endDate;
            if (!_calculator.IsValid)
                return;
            // A null data set is reported only for valid calculators. An invalid calculator
            // returns first without checking.
            if (_dataSet == null)
            {
                throw new NotSupportedException("not able to fill type ");
            }
            string subsubtype = "Standard";
            if (_calculator.IsAcquired)
            {
                // for acquired, we have to eed Valuation information from Asset and not the ValuationPeriods
                var valuationRow = _calculator.ArchivesRows.FirstOrDefault();

                // The component names the property that holds the valuation date, so the same code
                // reads the right date column for different components.
                var effectiveDate = DataSetHelper.GetPropertyValue<DateTime>(valuationRow, _component.ValuationDate);
                var timestamp = DataSetHelper.GetPropertyValue<DateTime>(valuationRow, "_Timestamp");

                var valGroupValues = new ValuationPathGroupValues(_calculator.AcquiredRV, _calculator.AcquiredWDV, _calculator.AcquiredAccDep,
                    _calculator.AcquiredResidualValue, effectiveDate,  timestamp);
                ValuationPathDataSetFiller.AddAquiredRows(valGroupValues, _dataSet,subsubtype, false);
                // The acquired path uses the calculator's archive list as it is, without the
                // synthetic opening entry, because the acquisition row already marks the start.
                archiveValuationInfos = _calculator.ArchiveValuationInfos;

            }
            else
            {
                var periodStartDate = _calculator.ValuationPeriodData.ValuationPeriodsRow.startDate;
                // The opening timestamp is the post-revaluation timestamp of the financial year
                // that contains endDate, moved back one year, which gives the previous year's
                // post-revaluation point.
                var timestampDT =
                    FinancialYearHelper.Instance.GetPostRevalAdjTimeStamp(FinancialYearHelper.Instance.GetFinancialYear(endDate))
                        .AddYears(-1);
                var valGroupValues = new ValuationPathGroupValues(_calculator.OpeningRV, _calculator.OpeningWDV, _calculator.OpeningAccDep,
                    _calculator.OpeningResidualValue, periodStartDate, timestampDT);
                ValuationPathDataSetFiller.AddOpeningRows(valGroupValues, _dataSet, subsubtype);
                // first get the archive info for the opening rows. this is not in the archives tables as its from the period. have to manually construct.
                var firstArchiveValuationInfos = new ArchiveValuationInfo(periodStartDate, _calculator.OpeningDailyDepreciation,
                    _calculator.OpeningWDV, _calculator.OpeningResidualValue, timestampDT, _calculator.OpeningRV);
                // add norminal items to the front, before we loop over the actual valuation archives*/
                var arrayLength = 1;
                // With no archive list, the array holds only the opening entry. Example: three
                // archive infos give an array of four, with index 0 as the opening entry and
                // indexes 1 to 3 as copies of the originals in order.
                if (_calculator.ArchiveValuationInfos != null)
                {
                    arrayLength = _calculator.ArchiveValuationInfos.Count() + 1;
                }
                archiveValuationInfos = new ArchiveValuationInfo[arrayLength];
                archiveValuationInfos[0] = firstArchiveValuationInfos;
                for (var i = 1; i < arrayLength; i++)
                {
                    archiveValuationInfos[i] = _calculator.ArchiveValuationInfos[i - 1];
                }

            }
            if (_calculator.IsDisposed)
            {
                // The disposal date serves as both the effective date and the timestamp of the
                // disposal row.
                var valGroupValues = new ValuationPathGroupValues(_calculator.DisposedRV, _calculator.DisposedWDV, _calculator.DisposedAccDep,
                    _calculator.DisposedResidualValue, _calculator.DisposedDate, _calculator.DisposedDate);
                ValuationPathDataSetFiller.AddDisposedRows(valGroupValues, _dataSet, subsubtype, false);
                endDate = _calculator.DisposedDate;
            }
            else
            {
                // Both closing groups share endDate as their effective date. Closing 1 is stamped
                // with the year's pre-revaluation timestamp and closing 2 with the
                // post-revaluation one, so the two can be ordered.
                int financialYearFilter = FinancialYearHelper.Instance.GetFinancialYear(endDate);
                var timestampClosing1 = FinancialYearHelper.Instance.GetPreRevalAdjTimeStamp(financialYearFilter);
                var timestampClosing2 = FinancialYearHelper.Instance.GetPostRevalAdjTimeStamp(financialYearFilter);
                var closeGroupValues1 = new ValuationPathGroupValues(_calculator.Closing1RV, _calculator.Closing1WDV,
                    _calculator.Closing1AccDep, _calculator.ClosingOneResidualValue, endDate, timestampClosing1);
                var closeGroupValues2 = new ValuationPathGroupValues(_calculator.Closing2RV, _calculator.Closing2WDV,
                    _calculator.Closing2AccDep, _calculator.ClosingTwoResidualValue, endDate, timestampClosing2);
                ValuationPathDataSetFiller.AddClose1Close2Rows(closeGroupValues1, closeGroupValues2, _dataSet, subsubtype);

            }
            // The same adjustment group feeds both the table rows and the graph data, so the two
            // stay consistent.
            var groups = new FinancialReconciliationGroupValues( _calculator.AdjustmentRV , _calculator.AdjustmentWDV , _calculator.AdjustmentAccDep );
            ValuationPathDataSetFiller.AddAdjustmentsRows(groups, _dataSet, subsubtype, archiveValuationInfos, _archiveHelper, _calculator.TreatmentRows, _calculator.Impairments , _valuationBalanceFactory , _component);
            ValuationPathDataSetFiller.DepreciationExpRow(_calculator.DepreciationExp, _dataSet, subsubtype, archiveValuationInfos, _calculator.TreatmentRows , _calculator.Impairments , endDate);
            // Store Adjustments for Graph Widget
            ValuationPathDataSetFiller.AddAdjustmentsForGraph(groups, _dataSet, subsubtype, archiveValuationInfos,
                _calculator.TreatmentRows, _calculator.Impairments, _archiveHelper, _valuationBalanceFactory, _component);


            // Impairment rows are written only when the WDV impact is non-zero, whatever the
            // AccDep figure is.
            if (_calculator.ImpairmentsWDV != 0)
            {
                ValuationPathDataSetFiller.AddImpairmentRows(_calculator.ImpairmentsWDV, _calculator.ImpairmentsAccDep, _dataSet, subsubtype, _calculator.Impairments);
            }


        }
    }
}

/*
 * Writes the valuation path rows for one in-year treatment under the category "In Year Treatment".
 * Translate stops when the calculator is invalid or the data set is null. Otherwise it reads a
 * date and a timestamp from the calculator's treatment row and uses them for every group it
 * builds. Acquisition and disposal rows are added only when their flags are set, while adjustment
 * rows are always added.
 */
using Cysalix.Common.Util;
using MyData.Components.ValuationPath;
using MyData.Components.ValuationPeriod;
using MyData.Core.CoreReporting.Calculator_Helpers.Interfaces;
using MyData.Core.CoreReporting.Calculator_Helpers.Treatment;
using MyData.Core.ValuationPath;

namespace MyData.Core.CoreReporting.Calculator_Helpers.Translators.ValuationPath
{
    public class ValuationPathTreatmentCalculatorTransalator : ITranslator
    {
        private readonly ValuationPathDataSet _dataSet;
        private readonly FinancialReconciliationTreatmentCalculator _calculator;

        public ValuationPathTreatmentCalculatorTransalator(ValuationPathDataSet dataSet,
                                                           FinancialReconciliationTreatmentCalculator calculator)
        {
            _dataSet = dataSet;
            _calculator = calculator;
        }

        public void Translate()
        {
            // No rows are written for an invalid calculator or a missing data set.
            if (!_calculator.IsValid)
            {
                return;
            }
            if (_dataSet == null)
            {
                return;
            }

            string category = "In Year Treatment";
            // The treatment row's treatmentDate and _Timestamp columns date every row this method
            // adds, including acquisition, disposal and adjustment rows.
            System.DateTime valuationDate = _calculator.TreatmentRow.GetPropertyValue<System.DateTime>("treatmentDate");
            var timestamp = _calculator.TreatmentRow.GetPropertyValue<System.DateTime>("_Timestamp");

            if (_calculator.IsAcquired)
            {
                // Residual value is always zero in the groups built here, unlike the split/merge
                // translator, which passes the calculator's residual values.
                ValuationPathGroupValues valPathGroupValues = new ValuationPathGroupValues(_calculator.AcquiredRV,
                                                                                           _calculator.AcquiredWDV,
                                                                                           _calculator.AcquiredAccDep, 0,
                                                                                           valuationDate,
                                                                                           timestamp);

                // Passes true as the last argument, where the split/merge translator passes false
                // for the same filler calls.
                ValuationPathDataSetFiller.AddAquiredRows(valPathGroupValues, _dataSet, category, true);
            }
            if (_calculator.IsDisposed)
            {
                ValuationPathGroupValues valPathGroupValues = new ValuationPathGroupValues(_calculator.DisposedRV,
                                                                                           _calculator.DisposedWDV,
                                                                                           _calculator.DisposedAccDep, 0,
                                                                                           valuationDate,
                                                                                           timestamp);
                ValuationPathDataSetFiller.AddDisposedRows(valPathGroupValues, _dataSet, category, true);
            }

            // Adjustment rows are added even when acquisition or disposal rows were also added for
            // the same treatment, and even if the adjustment values are zero.
            ValuationPathGroupValues adjustmentValPathGroupValues = new ValuationPathGroupValues(_calculator.AdjustmentRV,
                                                                                       _calculator.AdjustmentWDV,
                                                                                       _calculator.AdjustmentAccDep, 0,
                                                                                       valuationDate,
                                                                                       timestamp);

            ValuationPathDataSetFiller.AddTreatmentAdjustmentsRows(adjustmentValPathGroupValues, _dataSet, category);
        }
    }
}

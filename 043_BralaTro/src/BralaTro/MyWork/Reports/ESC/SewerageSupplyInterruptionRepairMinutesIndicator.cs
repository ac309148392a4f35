/*
 * Totals RectifyTimeMinutes per month over blockage-type and spill-type work items completed in
 * that month. A first pass builds one value per month from blockage items, summing their minutes
 * and keeping the items as Details. A second pass pairs every month with every value. For the
 * value with the same MonthNumber, it adds the minutes of spill items completed in that month and
 * appends those items to Details. PerformCalculation is overridden with an empty body and is not
 * called here.
 */
using System.Collections.Generic;
using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using MyData.MyWork.Entity.XPO;

namespace MyData.MyWork.Reports.ESC
{
    public class SewerageSupplyInterruptionRepairMinutesIndicator : SewerageSupplyIndicatorBase
    {
        public SewerageSupplyInterruptionRepairMinutesIndicator(ReportMappingCollection mappingCollection)
            : base(mappingCollection)
        {
        }

        protected override string IndicatorName
        {
            get { return "Total time taken to repair blockage/spill (minutes)"; }
        }

        public override IEnumerable<MonthlyPerformanceIndicatorValue> Calculate(int postingYear, int startPeriod, int endPeriod)
        {
            var result = new List<MonthlyPerformanceIndicatorValue>();
            // The blockage defect-type criterion is built once. If it is null, the first pass
            // leaves every month at 0 with Details unset.
            CriteriaOperator causeCriteria = ReportHelper.GetCriteriaOperator(mappingCollection, blockagesDefectTypeMappingInfo, null);

            foreach (var month in MonthlyReportDateHelper.GetMonths(postingYear, startPeriod, endPeriod))
            {
                var indicatorValue = new MonthlyPerformanceIndicatorValue
                {
                    IndicatorName = IndicatorName,
                    MonthInfo = month,
                    Value = 0
                };

                if (!ReferenceEquals(causeCriteria, null))
                {
                    var go = new GroupOperator(GroupOperatorType.And);
                    go.Operands.Add(causeCriteria);
                    go.Operands.Add(ReportHelper.GetDateRangeCriteriaOperator("CompleteDate", month.StartDate, month.EndDate));

                    using (var uow = new UnitOfWork())
                    {
                        XPCollection<WorkItem> workItem = new XPCollection<WorkItem>(uow, go);

                        foreach (WorkItem item in workItem)
                        {
                            // Running sum: blockage items of 30 and 45 minutes give 75 for the
                            // month.
                            indicatorValue.Value = indicatorValue.Value + item.RectifyTimeMinutes;
                        }

                        indicatorValue.Details = workItem;
                    }
                }

                result.Add(indicatorValue);
            }

            // The spills criterion is resolved separately, so a month can gain spill minutes even
            // when the blockage criterion was null.
            CriteriaOperator spillsCriteria = ReportHelper.GetCriteriaOperator(mappingCollection, spillsDefectTypeMappingInfo,
                                                                       null);

            foreach (var month in MonthlyReportDateHelper.GetMonths(postingYear, startPeriod, endPeriod))
            {
                foreach (MonthlyPerformanceIndicatorValue indicatorValue in result)
                {
                    if (!ReferenceEquals(spillsCriteria, null))
                    {
                        var go = new GroupOperator(GroupOperatorType.And);
                        go.Operands.Add(spillsCriteria);
                        go.Operands.Add(ReportHelper.GetDateRangeCriteriaOperator("CompleteDate", month.StartDate,
                                                                                  month.EndDate));

                        using (var uow = new UnitOfWork())
                        {
                            // Only a value whose MonthNumber equals this month's is updated. For
                            // example, with 75 blockage minutes and one spill item of 20 minutes,
                            // that month ends at 95.
                            if (indicatorValue.MonthInfo.MonthNumber == month.MonthNumber)
                            {
                                XPCollection<WorkItem> workItem = new XPCollection<WorkItem>(uow, go);

                                foreach (WorkItem item in workItem)
                                {
                                    indicatorValue.Value = indicatorValue.Value + item.RectifyTimeMinutes;
                                }

                                // Details may still be null when the first pass skipped its query,
                                // so an empty array is used in its place before concatenating. The
                                // combined sequence is materialised with ToList.
                                indicatorValue.Details = (indicatorValue.Details ?? new object[0]).Concat(workItem).ToList();
                            }
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Empty body: Calculate sums the minutes itself instead of delegating to this step.
        /// </summary>
        protected override void PerformCalculation(GroupOperator go, MonthlyPerformanceIndicatorValue indicatorVavlue)
        {
        }
    }
}

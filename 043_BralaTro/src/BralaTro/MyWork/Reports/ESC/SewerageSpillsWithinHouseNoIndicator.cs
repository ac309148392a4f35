/*
 * Counts, per month, the work items completed in that month that match both the within-house
 * criterion and the spills defect-type criterion. Both criteria are taken from base-class mapping
 * info and resolved through ReportHelper. Each month gets exactly one value, which defaults to 0.
 */
using System.Collections.Generic;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using MyData.MyWork.Entity.XPO;

namespace MyData.MyWork.Reports.ESC
{
    public class SewerageSpillsWithinHouseNoIndicator : SeweragSpillsIndicatorBase
    {
        public SewerageSpillsWithinHouseNoIndicator(ReportMappingCollection mappingCollection)
            : base(mappingCollection)
        {
        }

        protected override string IndicatorName
        {
            get { return "Sewer spills within a house (No. spills)"; }
        }

        public override IEnumerable<MonthlyPerformanceIndicatorValue> Calculate(int postingYear, int startPeriod, int endPeriod)
        {
            var result = new List<MonthlyPerformanceIndicatorValue>();
            // Resolved once before the month loop. If it is null, no month is queried and every
            // value stays 0 with no Details.
            CriteriaOperator causeCriteria = ReportHelper.GetCriteriaOperator(mappingCollection, spillswithinhouseMappingInfo, null);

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
                    // All three conditions must hold. An item that matches within-house but has
                    // another defect type, or that was completed outside the month, is left out.
                    var go = new GroupOperator(GroupOperatorType.And);
                    go.Operands.Add(causeCriteria);
                    go.Operands.Add(ReportHelper.GetCriteriaOperator(mappingCollection, spillsdefectTypeMappingInfo, null));
                    go.Operands.Add(ReportHelper.GetDateRangeCriteriaOperator("CompleteDate", month.StartDate, month.EndDate));

                    using (var uow = new UnitOfWork())
                    {
                        XPCollection<WorkItem> workItem = new XPCollection<WorkItem>(uow, go);
                        indicatorValue.Value = workItem.Count;
                        indicatorValue.Details = workItem;
                    }
                }

                result.Add(indicatorValue);
            }
             
            return result;
        }
    }
}

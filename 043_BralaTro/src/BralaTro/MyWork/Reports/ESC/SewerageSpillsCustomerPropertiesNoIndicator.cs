/*
 * Produces one count per month of the work items completed in that month that satisfy both the
 * customer-properties criterion and the spills defect-type criterion. Each criterion comes from
 * base-class mapping info and is resolved against the mapping collection. Results come back in the
 * month order given by MonthlyReportDateHelper.GetMonths, with no split.
 */
using System.Collections.Generic;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using MyData.MyWork.Entity.XPO;

namespace MyData.MyWork.Reports.ESC
{
    public class SewerageSpillsCustomerPropertiesNoIndicator : SeweragSpillsIndicatorBase
    {
        public SewerageSpillsCustomerPropertiesNoIndicator(ReportMappingCollection mappingCollection)
            : base(mappingCollection)
        {
        }

        protected override string IndicatorName
        {
            get { return "Sewer spills to customer properties (No. spills)"; }
        }

        public override IEnumerable<MonthlyPerformanceIndicatorValue> Calculate(int postingYear, int startPeriod, int endPeriod)
        {
            var result = new List<MonthlyPerformanceIndicatorValue>();
            // Resolved once for the whole period. A null result leaves each month at 0 with
            // Details unset, because the query block is skipped.
            CriteriaOperator causeCriteria = ReportHelper.GetCriteriaOperator(mappingCollection, spillsCustomerPropertiesMappingInfo, null);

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
                    go.Operands.Add(ReportHelper.GetCriteriaOperator(mappingCollection, spillsdefectTypeMappingInfo, null));
                    // Restricts the query to items whose CompleteDate falls in this month's
                    // start/end range, so an item is counted in the month it was completed.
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

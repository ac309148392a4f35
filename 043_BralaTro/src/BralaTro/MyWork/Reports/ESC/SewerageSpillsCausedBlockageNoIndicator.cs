/*
 * Counts the work items that match a cause criterion, a spills defect-type criterion and a
 * completion date inside the month, once for each month of the requested posting period. Both
 * criteria come from mapping info inherited from SeweragSpillsIndicatorBase and are resolved
 * against the mapping collection through ReportHelper. The cause criterion is built once before
 * the loop, while the defect-type and date criteria are rebuilt for each month. Each month yields
 * one value that carries the count and the matched items.
 */
using System.Collections.Generic;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using MyData.MyWork.Entity.XPO;

namespace MyData.MyWork.Reports.ESC
{
    public class SewerageSpillsCausedBlockageNoIndicator : SeweragSpillsIndicatorBase
    {
        public SewerageSpillsCausedBlockageNoIndicator(ReportMappingCollection mappingCollection)
            : base(mappingCollection)
        {
        }

        protected override string IndicatorName
        {
            get { return "Sewer spills not caused by blockages (No.)"; }
        }

        public override IEnumerable<MonthlyPerformanceIndicatorValue> Calculate(int postingYear, int startPeriod, int endPeriod)
        {
            var result = new List<MonthlyPerformanceIndicatorValue>();
            // Built once and reused for every month. When ReportHelper gives back null, every
            // month keeps Value 0 and no query runs.
            CriteriaOperator causeCriteria = ReportHelper.GetCriteriaOperator(mappingCollection, spillscauseMappingInfo, null);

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

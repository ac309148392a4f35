/*
 * Counts reticulation spill work items per priority split and month. For every split listed by
 * spillspriorityMappingInfo, it resolves a priority criterion. Then, for each month, it ANDs that
 * criterion with the spills defect-type criterion and a CompleteDate range for the month, and
 * stores the count, the split and the matched items. Results are grouped by split first: splits A
 * and B over months 1 to 3 give A1, A2, A3, B1, B2, B3.
 */
using System.Collections.Generic;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using MyData.MyWork.Entity.XPO;

namespace MyData.MyWork.Reports.ESC
{
    public class SewerageSpillsReticulationNoIndicator : SeweragSpillsIndicatorBase
    {
        public SewerageSpillsReticulationNoIndicator(ReportMappingCollection mappingCollection)
            : base(mappingCollection)
        {
        }

        protected override string IndicatorName
        {
            get { return "Sewer spills from reticulation and branch sewers (No.)"; }
        }

        public override IEnumerable<MonthlyPerformanceIndicatorValue> Calculate(int postingYear, int startPeriod, int endPeriod)
        {
            var result = new List<MonthlyPerformanceIndicatorValue>();

            foreach (string split in spillspriorityMappingInfo.Splits)
            {
                // Resolved once per split. A null result makes every month of that split report 0,
                // while the other splits still run their queries.
                CriteriaOperator priorityCriteria = ReportHelper.GetCriteriaOperator(mappingCollection, spillspriorityMappingInfo, split);

                foreach (var month in MonthlyReportDateHelper.GetMonths(postingYear, startPeriod, endPeriod))
                {
                    var indicatorValue = new MonthlyPerformanceIndicatorValue
                    {
                        IndicatorName = IndicatorName,
                        MonthInfo = month,
                        Split = split,
                        Value = 0
                    };

                    if (!ReferenceEquals(priorityCriteria, null))
                    {
                        var go = new GroupOperator(GroupOperatorType.And);
                        go.Operands.Add(priorityCriteria);
                        go.Operands.Add(ReportHelper.GetCriteriaOperator(mappingCollection, spillsdefectTypeMappingInfo,
                                                                         null));
                        go.Operands.Add(ReportHelper.GetDateRangeCriteriaOperator("CompleteDate", month.StartDate,
                                                                                  month.EndDate));

                        using (var uow = new UnitOfWork())
                        {
                            XPCollection<WorkItem> workItem = new XPCollection<WorkItem>(uow, go);
                            indicatorValue.Value = workItem.Count;
                            indicatorValue.Details = workItem;
                        }
                    }

                    result.Add(indicatorValue);
                }
            }

            return result;
        }
    }
}

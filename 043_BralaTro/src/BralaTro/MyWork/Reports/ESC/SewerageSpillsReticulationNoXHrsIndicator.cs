/*
 * Counts reticulation spill work items per priority split and month, keeping only those whose
 * RectifyTimeHours falls between 0 and a fixed hour limit. Each split's priority criterion is
 * ANDed with the spills defect-type criterion, the month's CompleteDate range and the hour range,
 * and the matched items are stored as Details. Values are ordered by split first, then by month.
 * Each label has the limit formatted into its {0} placeholder.
 */
using System.Collections.Generic;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using MyData.MyWork.Entity.XPO;

namespace MyData.MyWork.Reports.ESC
{
    public class SewerageSpillsReticulationNoXHrsIndicator : SeweragSpillsIndicatorBase
    {
        /// <summary>
        /// Shared by the label and by GetWithinHourCriteriaOperator. With 5, the label reads "...
        /// contained within 5 hrs (No.)".
        /// </summary>
        private readonly int hour = 5;

        public SewerageSpillsReticulationNoXHrsIndicator(ReportMappingCollection mappingCollection)
            : base(mappingCollection)
        {
        }

        protected override string IndicatorName
        {
            get { return "Sewer spills from reticulation and branch contained within {0} hrs (No.)"; }
        }

        public override IEnumerable<MonthlyPerformanceIndicatorValue> Calculate(int postingYear, int startPeriod, int endPeriod)
        {
            var result = new List<MonthlyPerformanceIndicatorValue>();

            foreach (string split in spillspriorityMappingInfo.Splits)
            {
                // A null criterion for a split skips every query for that split and leaves all of
                // its months at 0.
                CriteriaOperator priorityCriteria = ReportHelper.GetCriteriaOperator(mappingCollection, spillspriorityMappingInfo, split);

                foreach (var month in MonthlyReportDateHelper.GetMonths(postingYear, startPeriod, endPeriod))
                {
                    var indicatorValue = new MonthlyPerformanceIndicatorValue
                    {
                        IndicatorName = string.Format(IndicatorName, hour),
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
                        go.Operands.Add(GetWithinHourCriteriaOperator());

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

        /// <summary>
        /// Between is inclusive at both ends, so with the limit 5, items with RectifyTimeHours from
        /// 0 through 5 qualify and 6 does not.
        /// </summary>
        private CriteriaOperator GetWithinHourCriteriaOperator()
        {
            var go = new GroupOperator(GroupOperatorType.And);
            go.Operands.Add(new BetweenOperator("RectifyTimeHours", 0, hour));
            return go;
        }
    }
}

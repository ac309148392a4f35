/*
 * Produces monthly counts of work items that were fully rectified within 12, 24 and 120 hours, one
 * value per threshold, priority split and month. For every combination, Calculate ANDs four
 * filters: the defect types mapped for this indicator, the priority mapped to the split, a
 * rectify-time limit, and a completion date inside the month. PerformCalculation then runs that
 * filter through XPO. A combination whose defect-type or priority mapping is missing still yields
 * a value, left at 0, so every month keeps a row.
 */
using System.Collections.Generic;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using MyData.MyWork.Entity.XPO;

namespace MyData.MyWork.Reports.ESC
{
    public sealed class BurstsAndLeaksRectifyXHoursNoIndicator : BurstsAndLeaksIndicatorBase
    {
        /// <summary>
        /// Thresholds in hours, used in this order; each one produces its own indicator name, such
        /// as "... 24 hrs (No.)".
        /// </summary>
        readonly int[] hours = new[] {12, 24, 120};

        public BurstsAndLeaksRectifyXHoursNoIndicator(ReportMappingCollection mappingCollection)
            : base(mappingCollection)
        {

        }
        
        protected override string IndicatorName
        {
            get { return "Bursts and leaks fully rectified {0} hrs (No.)"; }
        }

        /// <summary>
        /// Results are grouped by threshold, then split, then month. For example, with two splits
        /// and twelve months from GetMonths, the list holds 3 × 2 × 12 = 72 values.
        /// </summary>
        public override IEnumerable<MonthlyPerformanceIndicatorValue> Calculate(int postingYear, int startPeriod, int endPeriod)
        {
            List<MonthlyPerformanceIndicatorValue> result = new List<MonthlyPerformanceIndicatorValue>();

            // Built without a split, so it ORs every defect-type mapping in the group; it is built
            // once and reused in every query.
            CriteriaOperator defectTypeOperator = ReportHelper.GetCriteriaOperator(mappingCollection, defectTypeMappingInfo);

            foreach (int hour in hours)
	        {	 
                foreach (string prioritySpit in priorityMappingInfo.Splits)
                {
                    foreach (IMonth month in MonthlyReportDateHelper.GetMonths(postingYear, startPeriod, endPeriod))
                    {
                        MonthlyPerformanceIndicatorValue value = new MonthlyPerformanceIndicatorValue
                        {
                            IndicatorName = string.Format(IndicatorName, hour),
                            MonthInfo = month,
                            Split = prioritySpit,
                            Value = 0
                        };

                        // ReferenceEquals keeps this a plain reference test on the operator.
                        if (!object.ReferenceEquals(defectTypeOperator, null))
                        {
                            GroupOperator go = new GroupOperator(GroupOperatorType.And);
                            go.Operands.Add(defectTypeOperator);

                            // Null when no priority mapping has this split as its source; the
                            // value then stays at 0.
                            CriteriaOperator priorityOperator = ReportHelper.GetCriteriaOperator(mappingCollection, priorityMappingInfo, prioritySpit);
                            if (!object.ReferenceEquals(priorityOperator, null))
                            {
                                go.Operands.Add(priorityOperator);
                                // LessOrEqual makes the thresholds cumulative: an item rectified
                                // in 20 hours counts under 24 and 120 but not under 12.
                                go.Operands.Add(new BinaryOperator("RectifyTimeHours", hour, BinaryOperatorType.LessOrEqual));
                                go.Operands.Add(ReportHelper.GetDateRangeCriteriaOperator("CompleteDate", month.StartDate, month.EndDate));
                                PerformCalculation(go, value);
                            }
                        }
                        
                        result.Add(value);
                    }
                }
            }
            
            return result;
        }

        /// <summary>
        /// Value is the number of work items that match the combined filter, and Details holds
        /// those items.
        /// </summary>
        protected override void PerformCalculation(GroupOperator go, MonthlyPerformanceIndicatorValue indicatorVavlue)
        {
            using (var uow = new UnitOfWork())
            {
                XPCollection<WorkItem> workItems = new XPCollection<WorkItem>(uow, go);
                indicatorVavlue.Value = workItems.Count;
                indicatorVavlue.Details = workItems;
            }
        }
    }
}

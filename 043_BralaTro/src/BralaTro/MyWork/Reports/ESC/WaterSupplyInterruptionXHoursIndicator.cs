/*
 * Counts water-supply interruptions restored within 3, 5 and 12 hours. It replaces the base
 * Calculate with one loop per threshold, and each loop produces Planned and then Unplanned monthly
 * values. Each query combines the base filters with a duration window for the threshold, and
 * PerformCalculation counts the items that match.
 */
using System.Collections.Generic;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using MyData.MyWork.Entity.XPO;

namespace MyData.MyWork.Reports.ESC
{
    public sealed class WaterSupplyInterruptionXHoursIndicator : WaterSupplyIndicatorBase
    {
        /// <summary>
        /// Thresholds in hours, used in this order; each is inserted into IndicatorName.
        /// </summary>
        readonly int[] hours = new[] {3, 5, 12};
        public WaterSupplyInterruptionXHoursIndicator(ReportMappingCollection mappingCollection)
            : base(mappingCollection)
        {

        }
        
        protected override string IndicatorName
        {
            get { return "Water supply interruptions restored within {0} hours (No.)"; }
        }

        /// <summary>
        /// Results are grouped by threshold, and within each threshold by Planned and then
        /// Unplanned, each listing its months in order.
        /// </summary>
        public override IEnumerable<MonthlyPerformanceIndicatorValue> Calculate(int postingYear, int startPeriod, int endPeriod)
        {
            List<MonthlyPerformanceIndicatorValue> result = new List<MonthlyPerformanceIndicatorValue>();

            IEnumerable<IMonth> months = MonthlyReportDateHelper.GetMonths(postingYear, startPeriod, endPeriod);

            foreach (int hour in hours)
            {               
                result.AddRange(Calculate(defectTypeMappingInfo, months, "Planned", hour));
                result.AddRange(Calculate(defectTypeMappingInfo, months, "Unplanned", hour));
            }

            return result;
        }

        private IEnumerable<MonthlyPerformanceIndicatorValue> Calculate(MappingInfo mappingInfo,
            IEnumerable<IMonth> months, string splitName, int hour)
        {
            List<MonthlyPerformanceIndicatorValue> result = new List<MonthlyPerformanceIndicatorValue>();

            // Rebuilt on every call, i.e. once per threshold and split, from the defect types
            // mapped to the split; null leaves all values at 0.
            CriteriaOperator defectTypeOperator = ReportHelper.GetCriteriaOperator(mappingCollection, mappingInfo, splitName);

            foreach (IMonth month in months)
            {               
                var value = new MonthlyPerformanceIndicatorValue
                {
                    IndicatorName = string.Format(IndicatorName, hour),
                    MonthInfo = month,
                    Split = splitName,
                    Value = 0
                };

                if (!object.ReferenceEquals(defectTypeOperator, null))
                {
                    GroupOperator go = new GroupOperator(GroupOperatorType.And);
                    go.Operands.Add(defectTypeOperator);
                    go.Operands.Add(GetAvailableCriteriaOperator());
                    go.Operands.Add(GetCheckTimeCriteriaOperator(hour));                                       
                    go.Operands.Add(ReportHelper.GetDateRangeCriteriaOperator("CompleteDate", month.StartDate, month.EndDate));
                    PerformCalculation(go, value);
                }

                result.Add(value);
            }
            return result;
        }
        /// <summary>
        /// Keeps durations in (0, hour]. The window is cumulative, so a 4-hour interruption counts
        /// under 5 and 12 but not under 3, and a duration of 0 is never counted.
        /// </summary>
        private CriteriaOperator GetCheckTimeCriteriaOperator(int hour)
        {
            GroupOperator go = new GroupOperator(GroupOperatorType.And);                       
            go.Operands.Add(new BinaryOperator("InterruptionTimeHours", hour, BinaryOperatorType.LessOrEqual));
            go.Operands.Add(new BinaryOperator("InterruptionTimeHours", 0, BinaryOperatorType.Greater));
            return go;
        }
        /// <summary>
        /// Value is the number of matching items, and Details holds those items.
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

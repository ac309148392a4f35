/*
 * Counts sewerage-supply interruptions restored within 3, 5 and 12 hours for every month in the
 * period. The public Calculate fetches the months once and runs the private overload for each
 * limit, so results are grouped by limit: months 1 to 2 give 3h-1, 3h-2, 5h-1, 5h-2, 12h-1, 12h-2.
 * Each month's filter ANDs four conditions: the base class's interruption-recorded test, a
 * RectifyTimeHours window, a positive InterruptionTimeMinutes and the month's CompleteDate range.
 * PerformCalculation then turns the filter into a count.
 */
using System.Collections.Generic;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using MyData.MyWork.Entity.XPO;

namespace MyData.MyWork.Reports.ESC
{
    public sealed class SewerageSupplyCustomerInterruptionsRestoredXHoursNoIndicator : SewerageSupplyIndicatorBase
    {
        /// <summary>
        /// Each entry produces its own full set of monthly values, each with its own formatted
        /// label.
        /// </summary>
        private readonly int[] hours = new[] {3, 5, 12};

        public SewerageSupplyCustomerInterruptionsRestoredXHoursNoIndicator(ReportMappingCollection mappingCollection)
            : base(mappingCollection)
        {
        }

        protected override string IndicatorName
        {
            get { return "Sewerage supply customer-interruptions restored within {0} hrs (No.)"; }
        }

        public override IEnumerable<MonthlyPerformanceIndicatorValue> Calculate(int postingYear, int startPeriod, int endPeriod)
        {
            var result = new List<MonthlyPerformanceIndicatorValue>();
            IEnumerable<IMonth> months = MonthlyReportDateHelper.GetMonths(postingYear, startPeriod, endPeriod);

            foreach (int hour in hours)
            {
                result.AddRange(Calculate(months, hour));
            }

            return result;
        }

        private IEnumerable<MonthlyPerformanceIndicatorValue> Calculate(IEnumerable<IMonth> months, int hour)
        {
            var result = new List<MonthlyPerformanceIndicatorValue>();

            foreach (var month in months)
            {
                var indicatorValue = new MonthlyPerformanceIndicatorValue
                {
                    IndicatorName = string.Format(IndicatorName, hour),
                    MonthInfo = month,
                    Value = 0
                };

                var go = new GroupOperator(GroupOperatorType.And);
                go.Operands.Add(GetAvailableCriteriaOperator());
                go.Operands.Add(GetCheckTimeCriteriaOperator(hour));
                go.Operands.Add(GetCheckInterruptioniaOperator());
                go.Operands.Add(ReportHelper.GetDateRangeCriteriaOperator("CompleteDate", month.StartDate, month.EndDate));
                PerformCalculation(go, indicatorValue);

                result.Add(indicatorValue);
            }

            return result;
        }

        /// <summary>
        /// The window excludes 0 and includes the limit. With hour 3, the values 1, 2 and 3 pass,
        /// while 0 and 4 fail.
        /// </summary>
        private CriteriaOperator GetCheckTimeCriteriaOperator(int hour)
        {
            var go = new GroupOperator(GroupOperatorType.And);
            go.Operands.Add(new BinaryOperator("RectifyTimeHours", 0, BinaryOperatorType.Greater));
            go.Operands.Add(new BinaryOperator("RectifyTimeHours", hour, BinaryOperatorType.LessOrEqual));
            return go;
        }

        /// <summary>
        /// Requires InterruptionTimeMinutes above 0, so items with zero or no recorded interruption
        /// time are not counted.
        /// </summary>
        private CriteriaOperator GetCheckInterruptioniaOperator()
        {
            var go = new GroupOperator(GroupOperatorType.And);
            go.Operands.Add(new BinaryOperator("InterruptionTimeMinutes", 0, BinaryOperatorType.Greater));
            return go;
        }

        /// <summary>
        /// Runs the query in a fresh UnitOfWork. Value becomes the number of matching WorkItem
        /// records, so a month with no matches reports 0.
        /// </summary>
        protected override void PerformCalculation(GroupOperator go, MonthlyPerformanceIndicatorValue indicatorVavlue)
        {
            using (var uow = new UnitOfWork())
            {
                XPCollection<WorkItem> workItem = new XPCollection<WorkItem>(uow, go);
                indicatorVavlue.Value = workItem.Count;
                indicatorVavlue.Details = workItem;
            }
        }
    }
}

/*
 * Counts, per month, the customer-property spill work items completed that month whose
 * RectifyTimeHours lies within a fixed hour limit. It reuses the customer-properties and spills
 * defect-type criteria from the base class and adds a range condition on RectifyTimeHours. The
 * same limit fills the {0} placeholder in the indicator name.
 */
using System.Collections.Generic;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using MyData.MyWork.Entity.XPO;

namespace MyData.MyWork.Reports.ESC
{
    public class SewerageSpillsCustomerPropertiesNoXHrsIndicator : SeweragSpillsIndicatorBase
    {
        /// <summary>
        /// This limit is used both in the label and in the RectifyTimeHours filter, so changing it
        /// changes the label and the count together.
        /// </summary>
        private readonly int hour = 5;

        public SewerageSpillsCustomerPropertiesNoXHrsIndicator(ReportMappingCollection mappingCollection)
            : base(mappingCollection)
        {
        }

        protected override string IndicatorName
        {
            get { return "Sewer spills to customer properties resotred within {0} hrs (No. spills)"; }
        }

        public override IEnumerable<MonthlyPerformanceIndicatorValue> Calculate(int postingYear, int startPeriod, int endPeriod)
        {
            var result = new List<MonthlyPerformanceIndicatorValue>();
            CriteriaOperator causeCriteria = ReportHelper.GetCriteriaOperator(mappingCollection, spillsCustomerPropertiesMappingInfo, null);

            foreach (var month in MonthlyReportDateHelper.GetMonths(postingYear, startPeriod, endPeriod))
            {
                var indicatorValue = new MonthlyPerformanceIndicatorValue
                {
                    IndicatorName = string.Format(IndicatorName, hour),
                    MonthInfo = month,
                    Value = 0
                };

                if (!ReferenceEquals(causeCriteria, null))
                {
                    var go = new GroupOperator(GroupOperatorType.And);
                    go.Operands.Add(causeCriteria);
                    go.Operands.Add(ReportHelper.GetCriteriaOperator(mappingCollection, spillsdefectTypeMappingInfo, null));
                    go.Operands.Add(ReportHelper.GetDateRangeCriteriaOperator("CompleteDate", month.StartDate, month.EndDate));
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

            return result;
        }

        /// <summary>
        /// Wraps a BetweenOperator on RectifyTimeHours running from 0 to hour. Between includes
        /// both ends, so with hour 5 the values 0 and 5 are counted and 6 is not. A single-operand
        /// And group matches the same items as the operator alone.
        /// </summary>
        private CriteriaOperator GetWithinHourCriteriaOperator()
        {
            var go = new GroupOperator(GroupOperatorType.And);
            go.Operands.Add(new BetweenOperator("RectifyTimeHours", 0, hour));
            return go;
        }
    }
}

/*
 * Base for the water-supply indicators, which produce one value per month for the "Planned" split
 * and another for the "Unplanned" split. For each month, Calculate builds a fresh AND group from
 * three parts: the defect types mapped to the split, a check that the interruption has a recorded
 * start or end, and a completion date inside the month. It then hands that group to the subclass's
 * PerformCalculation. Subclasses may add more operands to the group before querying, and they
 * choose whether to count items or sum a field. Because the group is rebuilt for each month,
 * operands added there never carry over to the next month.
 */
using System.Collections.Generic;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using MyData.Core;
using MyData.MyWork.Entity.XPO;

namespace MyData.MyWork.Reports.ESC
{
    public abstract class WaterSupplyIndicatorBase : MonthlyPerformanceIndicator
    {
        protected readonly WaterSupplyDefectTypeMappingInfo defectTypeMappingInfo;
        protected string ReportingType = "Water Supply Interruption";
       
        protected WaterSupplyIndicatorBase(ReportMappingCollection mappingCollection)
            : base(mappingCollection)
        {
            defectTypeMappingInfo = new WaterSupplyDefectTypeMappingInfo();
        }

        protected abstract string IndicatorName { get; }

        /// <summary>
        /// Matches items where ServiceInterruptionStart or ServiceInterruptionEnd is not null; an
        /// item needs only one of the two.
        /// </summary>
        protected CriteriaOperator GetAvailableCriteriaOperator()
        {
            NotOperator noOpStart = new NotOperator( new NullOperator("ServiceInterruptionStart"));
            NotOperator noOpEnd = new NotOperator(new NullOperator("ServiceInterruptionEnd"));
            GroupOperator gp = new GroupOperator(GroupOperatorType.Or);
            gp.Operands.Add(noOpStart);
            gp.Operands.Add(noOpEnd);
            return gp;
        }

        /// <summary>
        /// All Planned values come first, then all Unplanned, each in the order GetMonths yields
        /// the months.
        /// </summary>
        public override IEnumerable<MonthlyPerformanceIndicatorValue> Calculate(int postingYear, int startPeriod, int endPeriod)
        {
            List<MonthlyPerformanceIndicatorValue> result = new List<MonthlyPerformanceIndicatorValue>();

            IEnumerable<IMonth> months = MonthlyReportDateHelper.GetMonths(postingYear, startPeriod, endPeriod);
            
            // Planned and Unplanned each count only the defect types mapped to that split.
            result.AddRange(Calculate(defectTypeMappingInfo, months, "Planned"));
            result.AddRange(Calculate(defectTypeMappingInfo, months, "Unplanned"));
                                                  
            return result;
        }

        private IEnumerable<MonthlyPerformanceIndicatorValue> Calculate(MappingInfo mappingInfo,
            IEnumerable<IMonth> months, string splitName)
        {
            List<MonthlyPerformanceIndicatorValue> result = new List<MonthlyPerformanceIndicatorValue>();

            // Null when no defect type is mapped to this split; every month then reports 0.
            CriteriaOperator defectTypeOperator = ReportHelper.GetCriteriaOperator(mappingCollection, mappingInfo, splitName);

            foreach (IMonth month in months)
            {
                var value = new MonthlyPerformanceIndicatorValue
                {
                    IndicatorName = IndicatorName,
                    MonthInfo = month,
                    Split = splitName,
                    Value = 0
                };

                if (!object.ReferenceEquals(defectTypeOperator, null))
                {
                    GroupOperator go = new GroupOperator(GroupOperatorType.And);
                    go.Operands.Add(defectTypeOperator);
                    go.Operands.Add(GetAvailableCriteriaOperator());
                    go.Operands.Add(ReportHelper.GetDateRangeCriteriaOperator("CompleteDate", month.StartDate, month.EndDate));
                    // The subclass fills in Value and Details; the value is still added when the
                    // defect-type operator is null.
                    PerformCalculation(go, value);
                }

                result.Add(value);
            }
            return result;
        }

        protected abstract void PerformCalculation(GroupOperator go, MonthlyPerformanceIndicatorValue indicatorVavlue);
    }
}

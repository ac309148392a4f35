/*
 * Sums affected services over water-supply interruptions that lasted more than 5 hours and
 * affected at least one service.
 */
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using MyData.MyWork.Entity.XPO;

namespace MyData.MyWork.Reports.ESC
{
    public sealed class WaterSupplyInterruptionNotRestore5HrsIndicator : WaterSupplyIndicatorBase
    {

        public WaterSupplyInterruptionNotRestore5HrsIndicator(ReportMappingCollection mappingCollection)
            : base(mappingCollection)
        {

        }

        protected override string IndicatorName
        {
            get { return "Water supply customer-interruptions not restored within 5 hrs (No.)"; }
        }
        private CriteriaOperator GetCheckTimeCriteriaOperator()
        {
            GroupOperator go = new GroupOperator(GroupOperatorType.And);
            // Greater is strict, so an interruption of exactly 5 hours is excluded and one of 6
            // hours is included.
            go.Operands.Add(new BinaryOperator("InterruptionTimeHours",5, BinaryOperatorType.Greater));
            return go;
        }
        /// <summary>
        /// Adds the time and affected-service conditions to the base group, then sums
        /// NoOfAffectedServices, counting a null as 0.
        /// </summary>
        protected override void PerformCalculation(GroupOperator go, MonthlyPerformanceIndicatorValue indicatorVavlue)
        {
            go.Operands.Add(GetCheckTimeCriteriaOperator());
            go.Operands.Add(new BinaryOperator("NoOfAffectedServices", 0, BinaryOperatorType.Greater));
            using (var uow = new UnitOfWork())
            {
                XPCollection<WorkItem> workItems = new XPCollection<WorkItem>(uow, go);
                foreach (WorkItem workItem in workItems)
                {
                    indicatorVavlue.Value += (workItem.NoOfAffectedServices == null) ? 0 : (int)workItem.NoOfAffectedServices;
                }
                indicatorVavlue.Details =  workItems;
            }
        }

    }
}

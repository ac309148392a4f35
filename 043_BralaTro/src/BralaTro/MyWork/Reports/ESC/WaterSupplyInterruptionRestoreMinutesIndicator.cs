/*
 * Sums the interruption minutes of the matching water-supply work items for each month and split,
 * giving total customer-minutes to restore.
 */
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using MyData.MyWork.Entity.XPO;

namespace MyData.MyWork.Reports.ESC
{
    public sealed class WaterSupplyInterruptionRestoreMinutesIndicator : WaterSupplyIndicatorBase
    {
        public WaterSupplyInterruptionRestoreMinutesIndicator(ReportMappingCollection mappingCollection)
            : base(mappingCollection)
        {

        }

        protected override string IndicatorName
        {
            get { return "Water supply - Customer minutes to restore (minutes)"; }
        }

        protected override void PerformCalculation(GroupOperator go, MonthlyPerformanceIndicatorValue indicatorVavlue)
        {
            // Only items with a positive duration are kept. For example, items of 30 and 90
            // minutes give 120, and a null duration adds nothing.
            go.Operands.Add(new BinaryOperator("InterruptionTimeMinutes", 0, BinaryOperatorType.Greater));
            using (var uow = new UnitOfWork())
            {
                XPCollection<WorkItem> workItems = new XPCollection<WorkItem>(uow, go);
                foreach (WorkItem workItem in workItems)
                {
                    indicatorVavlue.Value += (workItem.InterruptionTimeMinutes==null) ? 0 : (int)workItem.InterruptionTimeMinutes;
                }
                indicatorVavlue.Details = workItems;
            }
        }        
    }
}

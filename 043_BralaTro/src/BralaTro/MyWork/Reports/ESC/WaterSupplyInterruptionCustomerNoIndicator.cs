/*
 * Sums the NoOfAffectedServices of the matching water-supply work items for each month and split,
 * counting customers rather than events.
 */
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using MyData.MyWork.Entity.XPO;

namespace MyData.MyWork.Reports.ESC
{
    public sealed class WaterSupplyInterruptionCustomerNoIndicator: WaterSupplyIndicatorBase
    {
        public WaterSupplyInterruptionCustomerNoIndicator(ReportMappingCollection mappingCollection)
            : base(mappingCollection)
        {

        }

        protected override string IndicatorName
        {
            get { return "Water supply customer-interruptions (No.)"; }
        }

        protected override void PerformCalculation(GroupOperator go, MonthlyPerformanceIndicatorValue indicatorVavlue)
        {

            // Only items with more than zero affected services take part. For example, items with
            // 4, 10 and 1 services give a value of 15.
            go.Operands.Add(new BinaryOperator("NoOfAffectedServices",0, BinaryOperatorType.Greater));
            using (var uow = new UnitOfWork())
            {
                XPCollection<WorkItem> workItems = new XPCollection<WorkItem>(uow, go);
                foreach (WorkItem workItem in workItems)
                {
                    // Adds onto the initial 0; a null count adds nothing.
                    indicatorVavlue.Value += (workItem.NoOfAffectedServices==null)? 0 : (int)workItem.NoOfAffectedServices;
                }
                indicatorVavlue.Details = workItems;
            }
        }
    }
}

/*
 * Counts the water-supply interruption work items that pass the base filter, with no further
 * conditions.
 */
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using log4net;
using MyData.Core;
using MyData.MyWork.Entity.XPO;

namespace MyData.MyWork.Reports.ESC
{
    public sealed class WaterSupplyInterruptionNoIndicator : WaterSupplyIndicatorBase
    {
        public WaterSupplyInterruptionNoIndicator(ReportMappingCollection mappingCollection)
            : base(mappingCollection)
        {

        }
        
        protected override string IndicatorName
        {
            get { return "Water supply interruptions (No.)"; }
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

/*
 * Two burst-and-leak indicators that sum a minutes field over the WorkItem records matching a
 * given criteria. Each loads the matching work items in its own UnitOfWork, adds one minute value
 * per item to the running Value, and keeps the loaded collection as Details.
 */
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using MyData.MyWork.Entity.XPO;

namespace MyData.MyWork.Reports.ESC
{
    public sealed class BurstsAndLeaksResponseMinutesIndicator : BurstsAndLeaksIndicatorBase
    {
        public BurstsAndLeaksResponseMinutesIndicator(ReportMappingCollection mappingCollection) : base(mappingCollection)
        {
        }

        protected override string IndicatorName
        {
            // This string is the row label shown for the indicator's values.
            get { return "Bursts and leaks - Total minutes to respond (minutes)"; }
        }

        protected override void PerformCalculation(GroupOperator go, MonthlyPerformanceIndicatorValue indicatorVavlue)
        {
            using (var uow = new UnitOfWork())
            {
                var xpc = new XPCollection<WorkItem>(uow, go);
                foreach (var wi in xpc)
                {
                    // A null response time adds 0. For example, items with 30, null and 45 minutes
                    // add 75 to Value.
                    indicatorVavlue.Value += ((wi.ResponseTimeMinutes.HasValue) ? (double)wi.ResponseTimeMinutes.Value : 0);
                }
                indicatorVavlue.Details = xpc;
            }
        }
    }

    public sealed class BurstsAndLeaksRectifyMinutesIndicator : BurstsAndLeaksIndicatorBase
    {
        public BurstsAndLeaksRectifyMinutesIndicator(ReportMappingCollection mappingCollection) : base(mappingCollection)
        {
        }

        protected override string IndicatorName
        {
            // This string is the row label shown for the rectify indicator's values.
            get { return "Bursts and leaks - Time taken to rectify (minutes)"; }
        }

        protected override void PerformCalculation(GroupOperator go, MonthlyPerformanceIndicatorValue indicatorVavlue)
        {
            using (var uow = new UnitOfWork())
            {
                var xpc = new XPCollection<WorkItem>(uow, go);
                foreach (var wi in xpc)
                {
                    // RectifyTimeMinutes is added as is for each work item, accumulating onto
                    // whatever Value already holds.
                    indicatorVavlue.Value += wi.RectifyTimeMinutes;
                }
                indicatorVavlue.Details = xpc;
            }
        }
    }
}

/*
 * Sums affected services over water-supply interruptions that start or end inside a configured
 * daily peak window. The window comes from the constructor and is applied by comparing the
 * time-of-day parts of the interruption start and end.
 */
using System;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using MyData.MyWork.Entity.XPO;

namespace MyData.MyWork.Reports.ESC
{
    public sealed class WaterSupplyInterruptionPeakHourNoIndicator : WaterSupplyIndicatorBase
    {
        private static readonly log4net.ILog logger = log4net.LogManager.GetLogger(typeof(WaterSupplyInterruptionPeakHourNoIndicator));
        private readonly TimeSpan peakHourStart;
        private readonly TimeSpan peakHourEnd;
        /// <summary>
        /// The bound checks only log a warning and keep the given values. The one correction made
        /// is that an end earlier than the start is set equal to the start, which shrinks the
        /// window to a single instant.
        /// </summary>
        public WaterSupplyInterruptionPeakHourNoIndicator(ReportMappingCollection mappingCollection, TimeSpan peakHourStart, TimeSpan peakHourEnd)
            : base(mappingCollection)
        {
            this.peakHourStart=peakHourStart;
            this.peakHourEnd=peakHourEnd;
            if (peakHourStart.TotalDays > 1)
            {
                logger.Warn("Invalid peak hour start");
            }
            if (peakHourEnd.TotalDays > 1)
            {
                logger.Warn("Invalid peak hour end");
            }
            if (peakHourEnd < peakHourStart)
            {
                this.peakHourEnd = this.peakHourStart;
                logger.Warn("Peak hour end should be later than peak hour start");
            }
        }

        protected override string IndicatorName
        {
            get { return "Water supply customer-interruptions in peak hours (No.)"; }
        }

        /// <summary>
        /// An item matches if its start time or its end time falls inside [peakHourStart,
        /// peakHourEnd], with both ends included. For example, with a window of 07:00–09:00, an
        /// interruption from 06:30 to 08:15 matches through its end time, while one from 06:00 to
        /// 10:00 matches neither test.
        /// </summary>
        private CriteriaOperator GetPeakHourCriteriaOperator()
        {
            GroupOperator go = new GroupOperator(GroupOperatorType.Or);
            GroupOperator go1 = new GroupOperator(GroupOperatorType.And);
            go1.Operands.Add(new BinaryOperator("ServiceInterruptionStartTimeComponent", peakHourStart, BinaryOperatorType.GreaterOrEqual));
            go1.Operands.Add(new BinaryOperator("ServiceInterruptionStartTimeComponent", peakHourEnd, BinaryOperatorType.LessOrEqual));
            GroupOperator go2 = new GroupOperator(GroupOperatorType.And);
            go2.Operands.Add(new BinaryOperator("ServiceInterruptionEndTimeComponent", peakHourStart, BinaryOperatorType.GreaterOrEqual));
            go2.Operands.Add(new BinaryOperator("ServiceInterruptionEndTimeComponent", peakHourEnd, BinaryOperatorType.LessOrEqual));
            go.Operands.Add(go1);
            go.Operands.Add(go2);
            return go;
        }
        /// <summary>
        /// Adds the peak-hour and affected-service conditions, then sums NoOfAffectedServices,
        /// counting a null as 0.
        /// </summary>
        protected override void PerformCalculation(GroupOperator go, MonthlyPerformanceIndicatorValue indicatorVavlue)
        {
            go.Operands.Add(GetPeakHourCriteriaOperator());
            go.Operands.Add(new BinaryOperator("NoOfAffectedServices", 0, BinaryOperatorType.Greater));
            using (var uow = new UnitOfWork())
            {
                XPCollection<WorkItem> workItems = new XPCollection<WorkItem>(uow, go);
                foreach (WorkItem workItem in workItems)
                {
                    indicatorVavlue.Value += (workItem.NoOfAffectedServices == null) ? 0 : (int)workItem.NoOfAffectedServices;
                }
                indicatorVavlue.Details = workItems;
            }
        }
    }
}

/*
 * Adds up ResponseTimeMinutes for sewer blockage and spill work items, giving one unsplit value
 * per month. It follows the same two-pass pattern as the customer-interruptions indicator, with
 * two differences. It sums response minutes instead of affected services, and it has no filter
 * that drops records with a zero value. The blockage pass creates one value per month. The spill
 * pass then finds each value by MonthNumber, adds the spill minutes, and appends the spill items
 * to Details.
 */
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using MyData.MyWork.Entity.XPO;
using System.Collections.Generic;
using System.Linq;

namespace MyData.MyWork.Reports.ESC
{
    public class SewerageSupplyInterruptionRespondMinutesIndicator : SewerageSupplyIndicatorBase
    {
        public SewerageSupplyInterruptionRespondMinutesIndicator(ReportMappingCollection mappingCollection) : base(mappingCollection) { }

        protected override string IndicatorName
        {
            get { return "Total minutes to respond to reported blockage/spill"; }
        }

        public override IEnumerable<MonthlyPerformanceIndicatorValue> Calculate(int postingYear, int startPeriod, int endPeriod)
        {
            List<MonthlyPerformanceIndicatorValue> results = new List<MonthlyPerformanceIndicatorValue>();
            //*** Blockages Section
            CriteriaOperator sc = ReportHelper.GetCriteriaOperator(mappingCollection, blockagesDefectTypeMappingInfo, null);
            foreach (IMonth month in MonthlyReportDateHelper.GetMonths(postingYear, startPeriod, endPeriod))
            {
                // Value starts at zero and stays there for a month with no matches or when the
                // blockage filter is null.
                MonthlyPerformanceIndicatorValue indicatorValue = new MonthlyPerformanceIndicatorValue() { IndicatorName = IndicatorName, MonthInfo = month, Value = 0 };
                if (!ReferenceEquals(sc, null))
                {
                    GroupOperator go = new GroupOperator();
                    go.Operands.Add(sc);
                    go.Operands.Add(ReportHelper.GetDateRangeCriteriaOperator("CompleteDate", month.StartDate, month.EndDate));
                    using (UnitOfWork uow = new UnitOfWork())
                    {
                        XPCollection<WorkItem> xpCollection = new XPCollection<WorkItem>(uow, go);
                        foreach (WorkItem s in xpCollection)
                        {
                            // Records without a response time add nothing, but they still count
                            // toward Details.
                            if (s.ResponseTimeMinutes != null)
                                indicatorValue.Value += (double)s.ResponseTimeMinutes.Value;
                        }
                        indicatorValue.Details = xpCollection;
                    }
                }
                results.Add(indicatorValue);
            }
            //* Spills section
            CriteriaOperator tsc = ReportHelper.GetCriteriaOperator(mappingCollection, spillsDefectTypeMappingInfo, null);

            foreach (IMonth month in MonthlyReportDateHelper.GetMonths(postingYear, startPeriod, endPeriod))
            {
                // Each month is compared against every result. The UnitOfWork is opened for each
                // pair, but a query only runs when the month numbers match.
                foreach (MonthlyPerformanceIndicatorValue indicatorValue in results)
                {
                    if (!ReferenceEquals(tsc, null))
                    {
                        GroupOperator go = new GroupOperator();
                        go.Operands.Add(tsc);
                        go.Operands.Add(ReportHelper.GetDateRangeCriteriaOperator("CompleteDate", month.StartDate, month.EndDate));
                        using (UnitOfWork uow = new UnitOfWork())
                        {
                            // Only the value for the same month number receives this month's spill
                            // minutes. For example, blockages of 30 and 45 minutes plus a
                            // 20-minute spill give 95.
                            if (indicatorValue.MonthInfo.MonthNumber == month.MonthNumber)
                            {
                                XPCollection<WorkItem> xpCollection = new XPCollection<WorkItem>(uow, go);
                                foreach (WorkItem s in xpCollection)
                                {
                                    if (s.ResponseTimeMinutes != null)
                                        indicatorValue.Value += (double)s.ResponseTimeMinutes.Value;
                                }
                                // Spill records are appended after the blockage records in a new
                                // list, starting from an empty array when no Details exist yet.
                                indicatorValue.Details = (indicatorValue.Details ?? new object[0]).Concat(xpCollection).ToList();

                            }

                        }
                    }

                }
            }

            return results;
        }



        /// <summary>
        /// Empty because Calculate here does all the work itself and never calls this method.
        /// </summary>
        protected override void PerformCalculation(GroupOperator go, MonthlyPerformanceIndicatorValue indicatorVavlue)
        {
        }
    }

}

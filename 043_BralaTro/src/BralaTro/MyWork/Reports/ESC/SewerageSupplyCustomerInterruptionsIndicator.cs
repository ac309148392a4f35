/*
 * Totals NoOfAffectedServices over sewer blockage and spill work items, giving one value per month
 * with no split. The first pass creates a value for each month from blockage items whose
 * CompleteDate falls in that month and whose NoOfAffectedServices is above zero. The second pass
 * walks the months again and adds spill totals to the existing value with the same MonthNumber,
 * appending the spill items to its Details. It therefore depends on the first pass having already
 * added exactly one value per month. This Calculate does not call PerformCalculation.
 */
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using MyData.MyWork.Entity.XPO;
using System.Collections.Generic;
using System.Linq;

namespace MyData.MyWork.Reports.ESC
{
    public class SewerageSupplyCustomerInterruptionsIndicator : SewerageSupplyIndicatorBase
    {
        public SewerageSupplyCustomerInterruptionsIndicator(ReportMappingCollection mappingCollection) : base(mappingCollection) { }

        protected override string IndicatorName
        {
            get { return "Sewer supply customer-interruptions (No.)"; }
        }


        public override IEnumerable<MonthlyPerformanceIndicatorValue> Calculate(int postingYear, int startPeriod, int endPeriod)
        {
            List<MonthlyPerformanceIndicatorValue> results = new List<MonthlyPerformanceIndicatorValue>();
            //*** Blockages Section
            CriteriaOperator sc = ReportHelper.GetCriteriaOperator(mappingCollection, blockagesDefectTypeMappingInfo, null);
            foreach (IMonth month in MonthlyReportDateHelper.GetMonths(postingYear, startPeriod, endPeriod))
            {
                // Split is left unset, because both defect-type filters use a null split.
                MonthlyPerformanceIndicatorValue indicatorValue = new MonthlyPerformanceIndicatorValue() { IndicatorName = IndicatorName, MonthInfo = month, Value = 0 };
                if (!ReferenceEquals(sc, null))
                {
                    GroupOperator go = new GroupOperator();
                    go.Operands.Add(sc);
                    go.Operands.Add(ReportHelper.GetDateRangeCriteriaOperator("CompleteDate", month.StartDate, month.EndDate));
                    // Excludes records with no positive affected-service count at the query level,
                    // while the loop below still guards against null.
                    go.Operands.Add(new BinaryOperator("NoOfAffectedServices", 0, BinaryOperatorType.Greater));
                    using (UnitOfWork uow = new UnitOfWork())
                    {
                        XPCollection<WorkItem> xpCollection = new XPCollection<WorkItem>(uow, go);
                        foreach (WorkItem s in xpCollection)
                        {
                            if (s.NoOfAffectedServices != null)
                                indicatorValue.Value += s.NoOfAffectedServices.Value;
                        }
                        indicatorValue.Details = xpCollection;
                    }
                }
                // Added even when the blockage filter is null, so the spill pass always finds a
                // value to add to for every month.
                results.Add(indicatorValue);
            }
            //* Spills section
            CriteriaOperator tsc = ReportHelper.GetCriteriaOperator(mappingCollection, spillsDefectTypeMappingInfo, null);
            
            foreach (IMonth month in MonthlyReportDateHelper.GetMonths(postingYear, startPeriod, endPeriod))
            {
                // Every month is paired with every result, but only the matching month runs a
                // query. Three months give nine inner iterations and three spill queries.
                foreach (MonthlyPerformanceIndicatorValue indicatorValue in results)
                {
                    if (!ReferenceEquals(tsc, null))
                    {
                        GroupOperator go = new GroupOperator();
                        go.Operands.Add(tsc);
                        go.Operands.Add(ReportHelper.GetDateRangeCriteriaOperator("CompleteDate", month.StartDate, month.EndDate));
                        go.Operands.Add(new BinaryOperator("NoOfAffectedServices", 0, BinaryOperatorType.Greater));
                        using (UnitOfWork uow = new UnitOfWork())
                        {
                            // Months are matched on MonthNumber alone, so each month in the range
                            // needs its own number.
                            if (indicatorValue.MonthInfo.MonthNumber == month.MonthNumber)
                            {
                                XPCollection<WorkItem> xpCollection = new XPCollection<WorkItem>(uow, go);
                                foreach (WorkItem s in xpCollection)
                                {
                                    if (s.NoOfAffectedServices != null)
                                        indicatorValue.Value += s.NoOfAffectedServices.Value;
                                }
                                // Blockage items are followed by spill items in a new list. If the
                                // blockage pass set no Details, the list starts empty. Two
                                // blockage items and three spills give five entries.
                                indicatorValue.Details = (indicatorValue.Details ?? new object[0]).Concat(xpCollection).ToList();
                                
                            }
                           
                        }
                    }
                    
                }
            }

            return results;
        }



        /// <summary>
        /// Left empty because this class computes both sections in its own Calculate.
        /// </summary>
        protected override void PerformCalculation(GroupOperator go, MonthlyPerformanceIndicatorValue indicatorVavlue)
        {
		}
    }
}

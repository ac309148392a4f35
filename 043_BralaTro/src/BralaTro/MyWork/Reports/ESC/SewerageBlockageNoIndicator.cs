/*
 * Counts sewer-blockage work items for each defect-type split in each month. Unlike the bursts
 * indicator, it splits on the defect-type mapping itself. For each split it builds one filter,
 * joins it with AND to each month's CompleteDate range, and counts matching WorkItem records in a
 * fresh UnitOfWork. A split whose filter is null still yields a zero value for every month.
 */
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using MyData.MyWork.Entity.XPO;
using System.Collections.Generic;

namespace MyData.MyWork.Reports.ESC
{
    public class SewerageBlockageNoIndicator : SewerageBlockagesIndicatorBase
    {
        public SewerageBlockageNoIndicator(ReportMappingCollection mappingCollection) : base(mappingCollection) { }

        protected override string IndicatorName
        {
            get { return "Sewer blockages (No.)"; }
        }

        public override IEnumerable<MonthlyPerformanceIndicatorValue> Calculate(int postingYear, int startPeriod, int endPeriod)
        {
            List<MonthlyPerformanceIndicatorValue> results = new List<MonthlyPerformanceIndicatorValue>();
            foreach (string split in defectTypeMappingInfo.Splits)
            {
                // Built once per split, outside the month loop, and reused for every month of that
                // split.
                CriteriaOperator sc = ReportHelper.GetCriteriaOperator(mappingCollection, defectTypeMappingInfo, split);
                foreach (IMonth month in MonthlyReportDateHelper.GetMonths(postingYear, startPeriod, endPeriod))
                {
                    MonthlyPerformanceIndicatorValue indicatorValue = new MonthlyPerformanceIndicatorValue() { IndicatorName = IndicatorName, MonthInfo = month, Split = split, Value = 0 };
                    // A null filter for this split means nothing is queried, and the zero value is
                    // reported as it stands.
                    if (!ReferenceEquals(sc, null))
                    {
                        var go = new GroupOperator();
                        go.Operands.Add(sc);
                        go.Operands.Add(ReportHelper.GetDateRangeCriteriaOperator("CompleteDate", month.StartDate, month.EndDate));
                        using (UnitOfWork uow = new UnitOfWork())
                        {
                            XPCollection<WorkItem> xpCollection = new XPCollection<WorkItem>(uow, go);
                            // The count becomes the value, and the loaded collection is kept as
                            // Details for drill-down.
                            indicatorValue.Value = xpCollection.Count;
                            indicatorValue.Details = xpCollection;
                        }
                    }
                    results.Add(indicatorValue);
                }
            }

            return results;
        }
    }
}

/*
 * Produces monthly counts of bursts-and-leaks work items, one value for each priority split and
 * month, ordered by split and then by month. The abstract base builds the filter for each pair:
 * the defect-type filter, the priority filter for that split, and a CompleteDate range for the
 * month. It hands the filter to the subclass's PerformCalculation, which fills in the value. A
 * pair whose defect-type or priority filter is null is still reported, with Value 0. The concrete
 * subclass counts the matching WorkItem records, each query in its own UnitOfWork.
 */
using System.Collections.Generic;

using DevExpress.Data.Filtering;
using DevExpress.Xpo;

using MyData.MyWork.Entity.XPO;

namespace MyData.MyWork.Reports.ESC {
    public abstract class BurstsAndLeaksIndicatorBase : MonthlyPerformanceIndicator {
        #region fields and properties
        protected readonly BurstsAndLeaksDefectTypeMappingInfo defectTypeMappingInfo;
        protected readonly WaterMainsPriorityMappingInfo priorityMappingInfo;
        protected abstract string IndicatorName { get; }
        /// <summary>
        /// Receives the AND-ed filter for one split and month, and must write its result into the
        /// supplied value object.
        /// </summary>
        protected abstract void PerformCalculation(GroupOperator go, MonthlyPerformanceIndicatorValue indicatorVavlue);
        #endregion
        
        protected string ReportingType = "Burst And Leaks";

        #region constructor
        protected BurstsAndLeaksIndicatorBase(ReportMappingCollection mappingCollection)
            : base(mappingCollection) {
            defectTypeMappingInfo = new BurstsAndLeaksDefectTypeMappingInfo();
            priorityMappingInfo = new WaterMainsPriorityMappingInfo();
        }
        #endregion

        #region public methods
        public override IEnumerable<MonthlyPerformanceIndicatorValue> Calculate(int postingYear, int startPeriod, int endPeriod) {
            List<MonthlyPerformanceIndicatorValue> results = new List<MonthlyPerformanceIndicatorValue>();
            // Built once with a null split, so it covers the mapped defect types as a whole and is
            // shared by every priority split and month.
            CriteriaOperator defectTypeSplitCriteria = ReportHelper.GetCriteriaOperator(mappingCollection, defectTypeMappingInfo, null);
            foreach(string split in priorityMappingInfo.Splits) {
                foreach(IMonth month in MonthlyReportDateHelper.GetMonths(postingYear, startPeriod, endPeriod)) {
                    // Value starts at 0, so a pair that is never queried still appears in the
                    // output as zero.
                    MonthlyPerformanceIndicatorValue indicatorValue = new MonthlyPerformanceIndicatorValue() { IndicatorName = IndicatorName, MonthInfo = month, Split = split, Value = 0 };
                    // A null defect-type filter skips the query for every pair, but each zero
                    // value is still added.
                    if (!ReferenceEquals(defectTypeSplitCriteria, null)) {
                        var go = new GroupOperator();
                        go.Operands.Add(defectTypeSplitCriteria);
                     // The priority filter depends only on the split, yet it is rebuilt for every
                     // month.
                     CriteriaOperator prioritySplitCriteria = ReportHelper.GetCriteriaOperator(mappingCollection, priorityMappingInfo, split);
                     if (!ReferenceEquals(prioritySplitCriteria, null)) {
                        go.Operands.Add(prioritySplitCriteria);
                        // A default GroupOperator joins its operands with AND, so a record must
                        // match the defect type, the priority and the month's CompleteDate range.
                        go.Operands.Add(ReportHelper.GetDateRangeCriteriaOperator("CompleteDate", month.StartDate, month.EndDate));
                        PerformCalculation(go, indicatorValue);
                     }
                    }
                    // For example, two splits and a range that yields three months give six
                    // values, each split's three months in turn.
                    results.Add(indicatorValue);
                }
            }

            return results;
        }
        #endregion
    }

    public sealed class BurstsAndLeaksNoIndicator : BurstsAndLeaksIndicatorBase {
        public BurstsAndLeaksNoIndicator(ReportMappingCollection mappingCollection) : base(mappingCollection) { }

        protected override string IndicatorName {
            get { return "Bursts and leaks (No.)"; }
        }

        protected override void PerformCalculation(GroupOperator go, MonthlyPerformanceIndicatorValue indicatorVavlue) {
            using(UnitOfWork uow = new UnitOfWork()) {
                XPCollection<WorkItem> xpCollection = new XPCollection<WorkItem>(uow, go);
                // Count runs the query inside this UnitOfWork, and the collection itself is kept
                // as the drill-down Details.
                indicatorVavlue.Value = xpCollection.Count;
                indicatorVavlue.Details = xpCollection;
            }
        }
    }
}

/*
 * Counts, month by month, the work items that match the within-house and spill defect type
 * mappings, were completed in that month, and had a response time from 0 to 60 minutes. The
 * within-house criterion is built once. For each month, an And group adds the defect type
 * criterion, a CompleteDate range and the response-time range, and the result is queried as
 * WorkItem through a new UnitOfWork. Every month in the range yields a value, which is 0 when the
 * within-house criterion is null.
 */
using System.Collections.Generic;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using MyData.MyWork.Entity.XPO;

namespace MyData.MyWork.Reports.ESC
{
    /// <summary>
    /// 6.1 Sewer spills within a house responded to within an hour (No. spills)
    /// </summary>
    public class SewerageSpillsWithinHouseNoXHrsIndicator : SeweragSpillsIndicatorBase
    {
        /// <summary>
        /// This is the upper bound of the response-time range. BetweenOperator includes both ends,
        /// so 0 and 60 minutes both count.
        /// </summary>
        private readonly int minutes = 60;
        public SewerageSpillsWithinHouseNoXHrsIndicator(ReportMappingCollection mappingCollection) : base(mappingCollection)
        {
        }

        protected override string IndicatorName
        {
            get { return "Sewer spills within a house responded to within an hour (No. spills)"; }
        }

        public override IEnumerable<MonthlyPerformanceIndicatorValue> Calculate(int postingYear, int startPeriod, int endPeriod)
        {
            List<MonthlyPerformanceIndicatorValue> pivList = new List<MonthlyPerformanceIndicatorValue>();
            // The third argument is null. The same criterion is reused for every month, and
            // ReferenceEquals below checks it for a null reference.
            CriteriaOperator baseCondition = ReportHelper.GetCriteriaOperator(mappingCollection, spillsInHouseMappingInfo, null);
            foreach (IMonth monthInfo in MonthlyReportDateHelper.GetMonths(postingYear, startPeriod, endPeriod))
            {
                var pivValue = new MonthlyPerformanceIndicatorValue
                {
                    IndicatorName = IndicatorName,
                    MonthInfo = monthInfo,
                    Value = 0
                };
                if (!ReferenceEquals(baseCondition, null))
                {
                    // The group starts empty, and the initializer adds the base condition as its
                    // first operand. Further operands are appended after it, and all of them must
                    // hold.
                    GroupOperator actualConditions = new GroupOperator(GroupOperatorType.And, new CriteriaOperator[0])
                    {
                        Operands = {baseCondition}
                    };
                    actualConditions.Operands.Add(
                        ReportHelper.GetCriteriaOperator(mappingCollection, spillsdefectTypeMappingInfo, null));
                    // The range runs from the month's first day to the first day of the next
                    // month, taken from Month.StartDate and EndDate.
                    actualConditions.Operands.Add(ReportHelper.GetDateRangeCriteriaOperator("CompleteDate",
                                                                                            monthInfo.StartDate,
                                                                                            monthInfo.EndDate));
                    actualConditions.Operands.Add(GetWithinHourCriteriaOperator());

                    // Count is read while the unit of work is open. Details keeps the collection
                    // reference after the using block disposes the unit of work.
                    using (var uow = new UnitOfWork())
                    {
                        var workItems = new XPCollection<WorkItem>(uow, actualConditions);
                        pivValue.Value = workItems.Count;
                        pivValue.Details = workItems;
                    }
                }
                pivList.Add(pivValue);
            }


            return pivList;

        }


        /// <summary>
        /// Wraps a single BetweenOperator on ResponseTimeMinutes in an And group, which is then
        /// added as one more operand of the monthly conditions.
        /// </summary>
        private CriteriaOperator GetWithinHourCriteriaOperator()
        {
            CriteriaOperator criteriaOperator = new GroupOperator(GroupOperatorType.And, new CriteriaOperator[0])
            {
                Operands =
                    {
                        new BetweenOperator("ResponseTimeMinutes", 0, minutes)
                    }
            };
            return criteriaOperator;
        }
    }
}

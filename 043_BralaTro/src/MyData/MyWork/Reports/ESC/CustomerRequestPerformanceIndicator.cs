/*
 * Counts customer requests per month for eight complaint categories and returns one row per
 * category and month. Calculate first builds each category's mapping info and base criteria from
 * the shared mapping collection. For every month it then combines that criteria with a date range
 * on the category's date field and counts the matching CustomerRequest records. Water quality also
 * adds a per-split criterion and yields a row per split per month, while the other seven
 * categories yield one row per month with no split. Rows are appended in category order, so
 * readers of the result can rely on that ordering.
 */
using System.Collections.Generic;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using MyData.MyWork.Entity.XPO;

namespace MyData.MyWork.Reports.ESC
{
    /// <summary>
    /// A single registered indicator that produces rows for eight differently named indicators,
    /// each row carrying its own IndicatorName.
    /// </summary>
    public class CustomerRequestPerformanceIndicator : MonthlyPerformanceIndicator
    {
        protected string ReportingType;

        /// <summary>
        /// The mapping collection is handed to the base class; Calculate reads it back as
        /// mappingCollection for every criteria it builds.
        /// </summary>
        public CustomerRequestPerformanceIndicator(ReportMappingCollection mappingCollection)
            : base(mappingCollection)
        {
        }

        /// <summary>
        /// The result length is Splits × months + 7 × months. For example, with 2 water quality
        /// splits and 3 months it returns 6 + 21 = 27 values.
        /// </summary>
        public override IEnumerable<MonthlyPerformanceIndicatorValue> Calculate(int postingYear, int startPeriod, int endPeriod)
        {

            var values = new List<MonthlyPerformanceIndicatorValue>();
            // Each mapping info is passed to ReportHelper to build its category's criteria and
            // supplies the DateField used for the monthly range. Water quality's mapping info also
            // supplies the Splits.
            var waterQualityMappingInfo = new CustomerRequestWaterQualityMappingInfo();
            var waterReliabilityMappingInfo = new CustomerRequestWaterReliabilityMappingInfo();
            var sewergeServiceMappingInfo = new CustomerRequestSewergeServiceMappingInfo();
            var affordabilityMappingInfo = new CustomerRequestAffordabilityMappingInfo();
            var billingMappingInfo = new CustomerRequestBillingMappingInfo();
            var pressureMappingInfo = new CustomerRequestPressureMappingInfo();
            var sewageOdourMappingInfo = new CustomerRequestSewageOdourMappingInfo();
            var otherMappingInfo = new CustomerRequestOtherMappingInfo();

            // When ReportHelper returns null for a category, none of its months are queried. Each
            // of its rows stays at 0 with Details unset, but the rows are still emitted, so every
            // category has a row for every month.
            var waterQualityCriteriaOperator = ReportHelper.GetCriteriaOperator(mappingCollection, waterQualityMappingInfo);
            var waterReliabilityCriteriaOperator = ReportHelper.GetCriteriaOperator(mappingCollection, waterReliabilityMappingInfo);
            var sewergeServiceCriteriaOperator = ReportHelper.GetCriteriaOperator(mappingCollection, sewergeServiceMappingInfo);
            var affordabilityCriteriaOperator = ReportHelper.GetCriteriaOperator(mappingCollection, affordabilityMappingInfo);
            var billingCriteriaOperator = ReportHelper.GetCriteriaOperator(mappingCollection, billingMappingInfo);
            var pressureCriteriaOperator = ReportHelper.GetCriteriaOperator(mappingCollection, pressureMappingInfo);
            var sewageOdourCriteriaOperator = ReportHelper.GetCriteriaOperator(mappingCollection, sewageOdourMappingInfo);
            var otherCriteriaOperator = ReportHelper.GetCriteriaOperator(mappingCollection, otherMappingInfo);

            // The month list is computed once and reused by all eight loops, so every category
            // covers exactly the same periods.
            var months = MonthlyReportDateHelper.GetMonths(postingYear, startPeriod, endPeriod);

            //1
            foreach (var split in waterQualityMappingInfo.Splits)
            {
                // Split is the outer loop and month the inner one, so water quality rows come out
                // grouped by split and then ordered by month.
                foreach (var month in months)
                {
                    // Split is recorded only on these rows; the later categories leave it null.
                    var indicatorValue = new MonthlyPerformanceIndicatorValue
                                         {
                                             IndicatorName = "Water quality complaints (No.)",
                                             MonthInfo = month,
                                             Split = split,
                                             Value = 0
                                         };
                    if (!ReferenceEquals(waterQualityCriteriaOperator, null))
                    {
                        // A GroupOperator built with the default constructor combines its operands
                        // with AND. A record is counted only if it matches the category criteria,
                        // the split criterion and the month's date range.
                        var go = new GroupOperator();
                        go.Operands.Add(waterQualityCriteriaOperator);
                        // The split criterion is asked for separately for each split. If it comes
                        // back null, no query runs and this split's row stays 0 even though the
                        // category criteria exists.
                        var splitCriteriaOperator = ReportHelper.GetCriteriaOperator(mappingCollection, waterQualityMappingInfo, split);
                        if (!ReferenceEquals(splitCriteriaOperator, null))
                        {
                            go.Operands.Add(splitCriteriaOperator);

                            // Restricts matches to the month's start and end dates on the
                            // category's date field; whether the bounds are inclusive is decided
                            // by ReportHelper.
                            go.Operands.Add(ReportHelper.GetDateRangeCriteriaOperator(waterQualityMappingInfo.DateField, month.StartDate, month.EndDate));
                            // A fresh UnitOfWork is used per month and split. The count of
                            // matching records becomes the value, and the same collection is kept
                            // as Details so the records behind the number can be listed.
                            using (var uow = new UnitOfWork())
                            {
                                var xpc = new XPCollection<Entity.XPO.CustomerRequest>(uow, go);
                                indicatorValue.Value = xpc.Count;
                                indicatorValue.Details = xpc;
                            }
                        }
                    }
                    // The row is added whether or not a query ran, which keeps one row per split
                    // and month.
                    values.Add(indicatorValue);
                }

            }

            //2

            foreach (var month in months)
            {
                // Value is not set here and so starts at the double default of 0; Split stays
                // null.
                var indicatorValue = new MonthlyPerformanceIndicatorValue
                                     {
                                         IndicatorName = "Water supply reliability complaints (No.)",
                                         MonthInfo = month
                                     };
                if (!ReferenceEquals(waterReliabilityCriteriaOperator, null))
                {
                    // Only two operands are ANDed here: the category criteria and the month's date
                    // range, with no split breakdown.
                    var go = new GroupOperator();
                    go.Operands.Add(waterReliabilityCriteriaOperator);
                    go.Operands.Add(ReportHelper.GetDateRangeCriteriaOperator(waterReliabilityMappingInfo.DateField, month.StartDate, month.EndDate));
                    using (var uow = new UnitOfWork())
                    {
                        var xpc = new XPCollection<Entity.XPO.CustomerRequest>(uow, go);
                        indicatorValue.Value = xpc.Count;
                        indicatorValue.Details = xpc;
                    }
                }
                values.Add(indicatorValue);
            }

            //3
            foreach (var month in months)
            {
                // Sewerage service complaints follow the same per-month pattern: category criteria
                // AND the month range, one row per month.
                var indicatorValue = new MonthlyPerformanceIndicatorValue
                                     {
                                         IndicatorName = "Sewerage service quality & reliability complaints (No.)",
                                         MonthInfo = month
                                     };
                if (!ReferenceEquals(sewergeServiceCriteriaOperator, null))
                {
                    var go = new GroupOperator();
                    go.Operands.Add(sewergeServiceCriteriaOperator);
                    go.Operands.Add(ReportHelper.GetDateRangeCriteriaOperator(sewergeServiceMappingInfo.DateField, month.StartDate, month.EndDate));
                    using (var uow = new UnitOfWork())
                    {
                        var xpc = new XPCollection<Entity.XPO.CustomerRequest>(uow, go);
                        indicatorValue.Value = xpc.Count;
                        indicatorValue.Details = xpc;
                    }
                }
                values.Add(indicatorValue);
            }

            //4

            foreach (var month in months)
            {
                // Affordability complaints use the same per-month pattern with their own mapping
                // info and date field.
                var indicatorValue = new MonthlyPerformanceIndicatorValue
                                     {
                                         IndicatorName = "Affordability complaints (No.)",
                                         MonthInfo = month
                                     };
                if (!ReferenceEquals(affordabilityCriteriaOperator, null))
                {
                    var go = new GroupOperator();
                    go.Operands.Add(affordabilityCriteriaOperator);
                    go.Operands.Add(ReportHelper.GetDateRangeCriteriaOperator(affordabilityMappingInfo.DateField, month.StartDate, month.EndDate));
                    using (var uow = new UnitOfWork())
                    {
                        var xpc = new XPCollection<Entity.XPO.CustomerRequest>(uow, go);
                        indicatorValue.Value = xpc.Count;
                        indicatorValue.Details = xpc;
                    }
                }
                values.Add(indicatorValue);
            }

            //5

            foreach (var month in months)
            {
                // Billing complaints use the same per-month pattern with their own mapping info
                // and date field.
                var indicatorValue = new MonthlyPerformanceIndicatorValue
                                     {
                                         IndicatorName = "Billing complaints (No.)",
                                         MonthInfo = month
                                     };
                if (!ReferenceEquals(billingCriteriaOperator, null))
                {
                    var go = new GroupOperator();
                    go.Operands.Add(billingCriteriaOperator);
                    go.Operands.Add(ReportHelper.GetDateRangeCriteriaOperator(billingMappingInfo.DateField, month.StartDate, month.EndDate));
                    using (var uow = new UnitOfWork())
                    {
                        var xpc = new XPCollection<Entity.XPO.CustomerRequest>(uow, go);
                        indicatorValue.Value = xpc.Count;
                        indicatorValue.Details = xpc;
                    }
                }
                values.Add(indicatorValue);
            }

            //6
            foreach (var month in months)
            {
                // Pressure complaints use the same per-month pattern with their own mapping info
                // and date field.
                var indicatorValue = new MonthlyPerformanceIndicatorValue
                                     {
                                         IndicatorName = "Pressure complaints (No.)",
                                         MonthInfo = month
                                     };
                if (!ReferenceEquals(pressureCriteriaOperator, null))
                {
                    var go = new GroupOperator();
                    go.Operands.Add(pressureCriteriaOperator);
                    go.Operands.Add(ReportHelper.GetDateRangeCriteriaOperator(pressureMappingInfo.DateField, month.StartDate, month.EndDate));
                    using (var uow = new UnitOfWork())
                    {
                        var xpc = new XPCollection<Entity.XPO.CustomerRequest>(uow, go);
                        indicatorValue.Value = xpc.Count;
                        indicatorValue.Details = xpc;
                    }
                }
                values.Add(indicatorValue);
            }

            //7

            foreach (var month in months)
            {
                // Sewage odour complaints use the same per-month pattern with their own mapping
                // info and date field.
                var indicatorValue = new MonthlyPerformanceIndicatorValue
                                     {
                                         IndicatorName = "Sewage odour complaints (No.)",
                                         MonthInfo = month
                                     };
                if (!ReferenceEquals(sewageOdourCriteriaOperator, null))
                {
                    var go = new GroupOperator();
                    go.Operands.Add(sewageOdourCriteriaOperator);
                    go.Operands.Add(ReportHelper.GetDateRangeCriteriaOperator(sewageOdourMappingInfo.DateField, month.StartDate, month.EndDate));
                    using (var uow = new UnitOfWork())
                    {
                        var xpc = new XPCollection<Entity.XPO.CustomerRequest>(uow, go);
                        indicatorValue.Value = xpc.Count;
                        indicatorValue.Details = xpc;
                    }
                }
                values.Add(indicatorValue);
            }

            //8

            foreach (var month in months)
            {
                // This is the last category block. Its rows end the list, after the sewage odour
                // rows.
                var indicatorValue = new MonthlyPerformanceIndicatorValue
                                     {
                                         IndicatorName = "Other complaints (No.)",
                                         MonthInfo = month
                                     };
                if (!ReferenceEquals(otherCriteriaOperator, null))
                {
                    var go = new GroupOperator();
                    go.Operands.Add(otherCriteriaOperator);
                    go.Operands.Add(ReportHelper.GetDateRangeCriteriaOperator(otherMappingInfo.DateField, month.StartDate, month.EndDate));
                    using (var uow = new UnitOfWork())
                    {
                        var xpc = new XPCollection<Entity.XPO.CustomerRequest>(uow, go);
                        indicatorValue.Value = xpc.Count;
                        indicatorValue.Details = xpc;
                    }
                }
                values.Add(indicatorValue);
            }

            // The list is fully built before returning: water quality rows first, then the seven
            // single-row-per-month categories in the order above.
            return values;
        }
    }
}

/*
 * Computes per-quarter quantity and cost figures for one work activity over a financial year, from
 * WorkItem records in the activity's own UnitOfWork. Both calculate methods walk four three-month
 * windows starting 1 July of the year before the report year. In each window they filter the work
 * items linked to the activity and sum a field with XPO Evaluate. The routine-services method
 * switches to planned fields for quarters after the report quarter and can take costs from
 * integration rows instead. It then derives annual totals, year-to-date expenditure, a
 * year-to-date share and a unit rate. The simple method sums actual quantity and person hours
 * only.
 */
using System; 
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using MyData.MyWork.Entity.XPO;
using System.Data;
using MyData.Util;

namespace MyData.MyWork.Entity.ReportWrapper
{ 
    class WorkActivityReportWrapper
    { 
        #region "Pulbic Properties"

        private WorkActivity workActivity;
        public WorkActivity WorkActivity
        {
            get { return workActivity; }
        }

        /// <summary>
        /// The last quarter, from 1 to 4, that is counted as actual; later quarters use planned
        /// fields. Any value of 4 or more makes all four quarters actual, and 0 or less makes all
        /// of them planned.
        /// </summary>
        private int reportQuarter;
        public int ReportQuarter
        {
            get { return reportQuarter; }
        }

        /// <summary>
        /// Financial year label; the quarter windows start in July of the year before it.
        /// </summary>
        private int reportYear;

        private bool isIntegrationData;

        /// <summary>
        /// Integration rows holding the q1total to q4total columns. Only the second constructor
        /// sets this.
        /// </summary>
        private DataRow[] costDataRows;

        #endregion

        #region "Routine Services Cost Report"

        private double quantityEndQ1;
        private double expenditureEndQ1;
        private double quantityEndQ2;
        private double expenditureEndQ2;
        private double quantityEndQ3;
        private double expenditureEndQ3;
        private double quantityEndQ4;
        private double expenditureEndQ4;
        private double revisedAnnualExpenditure;
        private double revisedAnnualAccomplishment;
        private double revisedStandardedUnitRate;
        private double yearToDateExpenditure;

        public double QuantityEndQ1
        {
            get { return quantityEndQ1; }
        }

        public double ExpenditureEndQ1
        {
            get { return expenditureEndQ1; }
        }

        public double QuantityEndQ2
        {
            get { return quantityEndQ2; }
        }

        public double ExpenditureEndQ2
        {
            get { return expenditureEndQ2; }
        }

        public double QuantityEndQ3
        {
            get { return quantityEndQ3; }
        }

        public double ExpenditureEndQ3
        {
            get { return expenditureEndQ3; }
        }

        public double QuantityEndQ4
        {
            get { return quantityEndQ4; }
        }

        public double ExpenditureEndQ4
        {
            get { return expenditureEndQ4; }
        }

        public double RevisedAnnualExpenditure
        {
            get { return revisedAnnualExpenditure; }
        }

        public double RevisedAnnualAccomplishment
        {
            get { return revisedAnnualAccomplishment; }
        }

        public double RevisedStandardUnitRate
        {
            get { return revisedStandardedUnitRate; }
        }

        public double YearToDateExpenditure
        {
            get { return yearToDateExpenditure; }
        }

        #endregion

        #region "Routine Accomplishment Text Report"

        private double yearToDatePersonHours;
        public double YearToDatePersonHours
        {
            get { return yearToDatePersonHours; }
        }

        private double percentageYTDOnRevised;
        public double PercentageYTDOnRevised
        {
            get { return percentageYTDOnRevised; }
        }

        /// <summary>
        /// No calculation sets this; callers fill it in.
        /// </summary>
        private string comments;
        public string Comments
        {
            get { return comments; }
            set { comments = value; }
        }

        #endregion

        #region "Constructors"

        public WorkActivityReportWrapper(WorkActivity workActivity, int reportQuarter, int year)
        {
            this.workActivity = workActivity;
            this.reportQuarter = reportQuarter;
            this.reportYear = year;
            this.isIntegrationData = false;  
        }

        public WorkActivityReportWrapper(WorkActivity workActivity, int reportQuarter, int year, DataRow[] costDataRows) : this(workActivity, reportQuarter, year)
        {
            this.isIntegrationData = true;
            this.costDataRows = costDataRows;
        }

        #endregion

        #region "Calculate Methods"

        public void CalculateDRALADEXRoutineServiceReport()
        {
            // Queries run in the activity's own UnitOfWork, so they see the same session as the
            // object passed in.
            var unitOfWork = workActivity.UnitOfWork;

            string filter;
            // Starting fields for actual work: items are linked through ActualWorkActivity and
            // dated by CompleteDate. Quantity sums ActualQuantity and cost sums ActualCost.
            var quantityField = "ActualWorkActivity";
            var financialField = "ActualQuantity";
            var costField = "ActualCost";
            var dateField = "CompleteDate";

            // Quarter windows include the start and exclude the end. For report year Y, quarter 1
            // runs from 1 July of Y−1 up to 1 October, and each later quarter shifts both bounds
            // by three months, so quarter 4 ends at 1 July of Y.
            var lastFinPeriodDate = new DateTime(reportYear - 1, 7, 1);
            var nextFinPeriodDate = new DateTime(reportYear - 1, 10, 1);
            for (var i = 1; i <= 4; i++)
            {
                //for quarters after the report quarter, calculate the planned data
                if (reportQuarter < i)
                {
                    // These assignments are not undone in later iterations, so every quarter after
                    // reportQuarter keeps the planned fields. With reportQuarter 2, quarters 1–2
                    // use actual fields and quarters 3–4 use ScheduledDate and EstimatedCost.
                    quantityField = "PlannedWorkActivity";
                    financialField = "PlannedQuantity";
                    costField = "EstimatedCost";
                    dateField = "ScheduledDate";
                }

                // With actual fields this yields "ActualWorkActivity = ? AND CompleteDate >= ? AND
                // CompleteDate < ?", with the activity and the two window bounds as its
                // parameters.
                filter = string.Format("{0} = ? AND {1} >= ? AND {1} < ?", quantityField, dateField);
                var sumQuantityField = string.Format("Sum({0})", financialField);

                var queryCriteria = CriteriaOperator.Parse(filter, workActivity, lastFinPeriodDate, nextFinPeriodDate);
                var sumQuantityCriteria = CriteriaOperator.Parse(sumQuantityField);

                

                // Evaluate gives null when no item matches, and that is read as zero.
                var quantity = unitOfWork.Evaluate(typeof(WorkItem), sumQuantityCriteria, queryCriteria);
                var quantityResult = quantity == null ? 0 : Convert.ToDouble(quantity);

                double costResult = 0;
                // With integration data the quantity still comes from work items; only the cost is
                // replaced.
                if (this.isIntegrationData)
                {                  
                    if(costDataRows!=null)
                    {
                        // Each row adds its column for the current quarter. Null or DBNull values
                        // hit continue, which moves on to the next row. A null array leaves the
                        // cost at zero.
                        foreach (DataRow costDataRow in costDataRows)
                        { 
                            switch(i)
                            {
                                case 1:
                                    if (costDataRow["q1total"] == null || costDataRow["q1total"] == DBNull.Value)
                                        continue;
                                    costResult = costResult + MDUtilities.ConvertToDouble(costDataRow["q1total"], 0);
                                    break;
                                case 2:
                                    if (costDataRow["q2total"] == null || costDataRow["q2total"] == DBNull.Value)
                                        continue;
                                    costResult = costResult + MDUtilities.ConvertToDouble(costDataRow["q2total"], 0);
                                    break;
                                case 3:
                                    if (costDataRow["q3total"] == null || costDataRow["q3total"] == DBNull.Value)
                                        continue;
                                    costResult = costResult + MDUtilities.ConvertToDouble(costDataRow["q3total"], 0);
                                    break;
                                case 4:
                                    if (costDataRow["q4total"] == null || costDataRow["q4total"] == DBNull.Value)
                                        continue;
                                    costResult = costResult + MDUtilities.ConvertToDouble(costDataRow["q4total"], 0);
                                    break;
                                default:
                                    break;
                            }
                        }
                    } 
                }
                else
                {
                    // Without integration data, the cost is the sum of the cost field over the
                    // same items and window, reusing the quantity filter.
                    var sumCostField = string.Format("Sum({0})", costField);
                    sumQuantityCriteria = CriteriaOperator.Parse(sumCostField);
                    var cost = unitOfWork.Evaluate(typeof(WorkItem), sumQuantityCriteria, queryCriteria);
                    costResult = cost == null ? 0 : Convert.ToDouble(cost);
                    
                }

                switch (i)
                {
                    case 1:
                        quantityEndQ1 = quantityResult;
                        expenditureEndQ1 = costResult;
                        break;
                    case 2:
                        quantityEndQ2 = quantityResult;
                        expenditureEndQ2 = costResult;
                        break;
                    case 3:
                        quantityEndQ3 = quantityResult;
                        expenditureEndQ3 = costResult;
                        break;
                    case 4:
                        quantityEndQ4 = quantityResult;
                        expenditureEndQ4 = costResult;
                        break;
                }
                 
                // Both bounds move together, so each window stays exactly three months wide.
                lastFinPeriodDate =  lastFinPeriodDate.AddMonths(3);
                nextFinPeriodDate =  nextFinPeriodDate.AddMonths(3);

                // Every quarter, planned or actual, counts toward the annual figures, but only
                // quarters up to reportQuarter count toward year-to-date. With reportQuarter 2 and
                // quarterly costs of 100, 200, 300 and 400, the annual total is 1000 and
                // year-to-date is 300. These totals use +=, so a second call on the same instance
                // adds to the first call's sums.
                revisedAnnualExpenditure += costResult;
                revisedAnnualAccomplishment += quantityResult;
                if (reportQuarter >= i )
                    yearToDateExpenditure += costResult;
            }

            // The share is a fraction, not a percentage: 300 of 1000 gives 0.3. A zero annual
            // total gives 0 instead of dividing by zero.
            if (revisedAnnualExpenditure == 0)
                percentageYTDOnRevised = 0;
            else 
                percentageYTDOnRevised = yearToDateExpenditure / revisedAnnualExpenditure;

            // The unit rate is annual cost per unit of annual quantity, and 0 when the quantity
            // totals zero.
            if (revisedAnnualAccomplishment == 0)
                revisedStandardedUnitRate = 0;
            else
                revisedStandardedUnitRate = revisedAnnualExpenditure / revisedAnnualAccomplishment;
        }

        /// <summary>
        /// Always uses actual items and CompleteDate, whatever reportQuarter holds. It fills
        /// quantity per quarter and sums quantity and person hours over all four quarters, leaving
        /// costs, year-to-date expenditure and rates untouched. It adds into the same annual
        /// quantity total as the routine-services method.
        /// </summary>
        public void CalculateSimpleAccomplishmentReport()
        {
            var unitOfWork = workActivity.UnitOfWork;

            string filter;
            string actualQuantityField;
            string actualPersonHourField;
            var lastFinPeriodDate = new DateTime(reportYear - 1, 7, 1);
            var nextFinPeriodDate = new DateTime(reportYear - 1, 10, 1);
            for (var i = 1; i <= 4; i++)
            {
                filter = "ActualWorkActivity = ? AND CompleteDate >= ? AND CompleteDate < ?";
                actualQuantityField = string.Format("Sum(ActualQuantity)");
                actualPersonHourField = string.Format("Sum(PersonHour)");

                var queryCriteria = CriteriaOperator.Parse(filter, workActivity, lastFinPeriodDate, nextFinPeriodDate);
                var quantityCriteria = CriteriaOperator.Parse(actualQuantityField);
                var personHourCriteria = CriteriaOperator.Parse(actualPersonHourField);

                // Quantity and person hours use separate Evaluate calls over the same filter; a
                // null result counts as zero.
                var quantity = unitOfWork.Evaluate(typeof(WorkItem), quantityCriteria, queryCriteria);
                var quantityResult = quantity == null ? 0 : Convert.ToDouble(quantity);
                
                var personHour = unitOfWork.Evaluate(typeof(WorkItem), personHourCriteria, queryCriteria);
                var personHourResult = personHour == null ? 0 : Convert.ToDouble(personHour);

                switch (i)
                {
                    case 1:
                        quantityEndQ1 = quantityResult;
                        break;
                    case 2:
                        quantityEndQ2 = quantityResult;
                        break;
                    case 3:
                        quantityEndQ3 = quantityResult;
                        break;
                    case 4:
                        quantityEndQ4 = quantityResult;
                        break;
                }

                lastFinPeriodDate = lastFinPeriodDate.AddMonths(3);
                nextFinPeriodDate = nextFinPeriodDate.AddMonths(3);

                revisedAnnualAccomplishment += quantityResult;
                yearToDatePersonHours += personHourResult;
            }
        }
        #endregion
    }
}

/*
 * Totals routine-services expenditure for one activity group over the four quarters of a financial
 * year. The calculate method loads the group's work activities and builds a
 * WorkActivityReportWrapper for each one that has a general ledger. It runs that wrapper's
 * routine-services calculation and adds the quarterly and year-to-date figures into this object's
 * fields. When constructed with an account dictionary, each activity's cost comes from the rows
 * filed under its general ledger. Otherwise the per-activity wrapper sums costs from stored work
 * items.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using MyData.MyWork.Entity.XPO;
using MyData.Util;
using Cysalix.Data.Database.XPO.Entity;

namespace MyData.MyWork.Entity.ReportWrapper
{
    public class ActivityGroupReportWrapper
    {
        #region "Public Properties"

        private string activityGroupFullName;
        public string ActivityGroupFullName
        {
            get { return activityGroupFullName; }
        }

        private string activityGroupCode;
        public string ActivityGroupCode
        {
            get { return activityGroupCode; }
        }

        private string activityGroupName;
        public string ActivityGroupName
        {
            get { return activityGroupName; }
        }

        private int financialYear;

        /// <summary>
        /// Integration cost rows keyed by general ledger. Only the second constructor sets this;
        /// otherwise it is null.
        /// </summary>
        private Dictionary<string, List<DataRow>> accountDataRowDictionary;

        private bool isIntegrationData;

        #endregion

        #region "Routine Services Cost Report"

        private double expenditureEndQ1;
        private double expenditureEndQ2;
        private double expenditureEndQ3;
        private double expenditureEndQ4;
        private double yearToDateExpenditure;

        public double ExpenditureEndQ1
        {
            get { return expenditureEndQ1; }
        }

        public double ExpenditureEndQ2
        {
            get { return expenditureEndQ2; }
        }

        public double ExpenditureEndQ3
        {
            get { return expenditureEndQ3; }
        }

        public double ExpenditureEndQ4
        {
            get { return expenditureEndQ4; }
        }

        public double YearToDateExpenditure
        {
            get { return yearToDateExpenditure; }
        }

        #endregion

        #region "Constructors"

        /// <summary>
        /// The first three characters become the code, and the rest, trimmed of spaces, dashes,
        /// dots and colons at both ends, becomes the name. For example, "R01 - Drains" gives "R01"
        /// and "Drains". A name of three characters or fewer leaves both code and name null.
        /// </summary>
        public ActivityGroupReportWrapper(string activityGroupFullName, int financialYear)
        {
            this.activityGroupFullName = activityGroupFullName;
            if (activityGroupFullName.Length > 3)
            {
                this.activityGroupCode = activityGroupFullName.Substring(0, 3);
                var tempString = activityGroupFullName.Substring(3);
                this.activityGroupName = tempString.Trim(new char[] { ' ', '-', '.', ':' });
            }
            this.financialYear = financialYear;
        }

        public ActivityGroupReportWrapper(string activityGroupFullName, int financialYear, Dictionary<string, List<DataRow>> accountDataRowDictionary) : this(activityGroupFullName, financialYear)
        {
            this.isIntegrationData = true;
            this.accountDataRowDictionary = accountDataRowDictionary; 
        }

        #endregion

        #region "Calculate Methods"

        public void CacluateDRALADEXRoutineServicesCostReport()
        {
            // Uses a new UnitOfWork on the default data layer, separate from any session the
            // caller holds.
            var unitOfWork = new UnitOfWork();

            string filter = "CostCode = ? AND DataGroup = ?";
            // Selects work activities whose cost code is "Routine Services" and whose data group
            // equals the full group name, not the trimmed name.
            var queryCritiera = CriteriaOperator.Parse(filter, "Routine Services", activityGroupFullName);
            var workActivities = new XPCollection<WorkActivity>(unitOfWork, queryCritiera); 

            foreach (var workActivity in workActivities)
            {
                // Activities without a general ledger are skipped and add nothing to the totals.
                if (workActivity.GeneralLedger != null)
                {
                    WorkActivityReportWrapper wrapper; 
                    // The flag is tested first, so the dictionary is not touched when it is null.
                    if (this.isIntegrationData && accountDataRowDictionary.ContainsKey(workActivity.GeneralLedger))
                    {
                         // Report quarter 12 is above every quarter from 1 to 4. The wrapper
                         // therefore uses actual fields for all quarters and counts all four in
                         // year-to-date.
                         wrapper = new WorkActivityReportWrapper(workActivity, 12, financialYear, accountDataRowDictionary[workActivity.GeneralLedger].ToArray());
                    }
                    else
                    {
                        //apply the fake integration data, accumulate from the details
                        wrapper = new WorkActivityReportWrapper(workActivity, 12, financialYear);
                    }
                   
                    wrapper.CalculateDRALADEXRoutineServiceReport();

                    // Each activity's figures are added onto the current totals, which are never
                    // reset. Calling this method twice doubles them.
                    expenditureEndQ1 = expenditureEndQ1 + wrapper.ExpenditureEndQ1;
                    expenditureEndQ2 = expenditureEndQ2 + wrapper.ExpenditureEndQ2;
                    expenditureEndQ3 = expenditureEndQ3 + wrapper.ExpenditureEndQ3;
                    expenditureEndQ4 = expenditureEndQ4 + wrapper.ExpenditureEndQ4;
                    yearToDateExpenditure = yearToDateExpenditure + wrapper.YearToDateExpenditure; 
                }
            } 
        }

        #endregion
    }
}

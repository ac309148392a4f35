/*
 * Builds one fleet asset's whole-of-life cost figures for a report from a data row. The
 * constructor reads replacement budget, useful life, daily depreciation and escalation cost from
 * the row. The other components come from the replacement budget and a ReportParameters object,
 * which must be assigned through Parameters before those properties are read. Expense and
 * charge-out hour totals are set afterwards and scaled up from the financial year to date to a
 * full year. The annual total then feeds both the lifetime cost and the hourly charge rate.
 */
using MyData.Components.ValuationPeriod;
using MyData.FleetAndPlantManagement.Modules;
using MyData.Util;
using System;
using System.Data;

namespace MyData.FleetAndPlantManagement.Reports
{
    public class FleetWholeOfLifeCostReportItemWrapper
    {
        #region Constants
       
        public static readonly string[] REPORT_COLUMN_LIST = 
        { 
            "annualEscalationCost", 
        };

        #endregion

        #region Attibute

        private readonly FleetAsset _fleetData;
        private readonly double replacementBud;
        private readonly double _ul;
        private readonly double _annualDep;
        private ReportParameters _parameters;
        #endregion

        #region Properties
        public FleetAsset Fleet
        {
            get { return _fleetData; }
        }
        public double UL
        {
            get { return _ul; }
        }
        public double AnnualDep
        {
            get { return _annualDep; }
        }
        public double annualEscalationCost
        {
            get;
            private set;
        }
        public double AnnualReturnOfInvestment
        {
            get
            {
                return replacementBud * _parameters.AnnualInvestmentReturn;
            }
        }
        public double CorporateOverhead
        {
            get
            {
                // The asset carries a share of corporate overhead in proportion to its replacement
                // budget. For example, 20000 out of a 1000000 fleet with 50000 overhead gives
                // 1000. A zero fleet value returns 0 rather than dividing.
                if (_parameters .TotalFleetValue!=0)
                    return replacementBud/_parameters.TotalFleetValue*_parameters.TotalCoporateOverhead;
                else
                    return 0;
            }
        }
        public double AdminOverhead
        {
            get { return GetAdminOverhead(); }
        }
        /// <summary>
        /// Fixed overhead tiers keyed on replacement budget, where each band excludes its lower
        /// bound and includes its upper one. So 2000 gives 60 and 2001 gives 90. Budgets of 50 or
        /// less, including zero, fall through to 0.
        /// </summary>
        private double GetAdminOverhead()
        {
            if (replacementBud > 50 && replacementBud <= 2000)
            {
                return 60;
            }
            else if (replacementBud > 2000 && replacementBud <= 5000)
            {
                return 90;
            }
            else if (replacementBud > 5000 && replacementBud <= 10000)
            {
                return 300;
            }
            else if (replacementBud > 10000 && replacementBud <= 50000)
            {
                return 1000;
            }
            else if (replacementBud > 50000 && replacementBud <= 100000)
            {
                return 1450;
            }
            else if (replacementBud > 100000 && replacementBud <= 300000)
            {
                return 1700;
            }
            else if (replacementBud > 300000)
            {
                return 2000;
            }
            return 0;
        }
        public double DebtRedemption
        {
            get
            {
                // Splits the corporate loan in the same proportion as CorporateOverhead, returning
                // 0 when the fleet value is zero.
                if (_parameters.TotalFleetValue != 0)
                    return replacementBud / _parameters.TotalFleetValue * _parameters.CorporateLoan;
                else
                    return 0;
            }
        }
        public double TotalExpenses { get; set; }
        public double TotalChargeOutHours { get; set; }
        public double AnnualUtilization 
        {
            // Scales year-to-date expenses to 365 days: 1000 after 100 days gives 3650.
            get { return TotalExpenses / GetFinancialYearToDate() * 365; }
        }
        public double AnnualChargeOutHours
        {
            get { return TotalChargeOutHours / GetFinancialYearToDate() * 365; }
        }
        private int GetFinancialYearToDate()
        {
            // Reads the current clock, so the same row yields different annualised figures on
            // different days.
            var startDateTime = DateTime.Now;
            var startFinancialDate = FinancialYearHelper.Instance.GetFinancialYearStartDate(startDateTime);
            var yearToDay = startDateTime - startFinancialDate;
            // Adding 1 counts the start day itself, so the first day of the financial year divides
            // by 1.
            return yearToDay.Days + 1;
        }
        public double WholeOfLifeCostAnnual
        {
            get
            {
                // Adds the annualised expenses alongside depreciation, escalation and the
                // parameter-based shares.
                return (_annualDep + annualEscalationCost + AnnualReturnOfInvestment + DebtRedemption + AnnualUtilization + CorporateOverhead + AdminOverhead);
            }
        }
        public double WholeOfLifeCost
        {
            get
            {
                // A zero useful life yields 0 instead of a zero lifetime cost by multiplication.
                if (_ul != 0)
                {
                    return WholeOfLifeCostAnnual * _ul;
                }
                else
                    return 0;
            }

        }
        public double CalculatedChargeRatePerHour
        {
            get
            {
                // Annual cost per annualised charge-out hour, or 0 when no hours are recorded.
                if (AnnualChargeOutHours != 0)
                {
                    return WholeOfLifeCostAnnual / AnnualChargeOutHours;
                }
                else
                    return 0;
            }
        }
        public ReportParameters Parameters
        {
            set { _parameters = value; }
        }
         #endregion
         
        public FleetWholeOfLifeCostReportItemWrapper(DataRow fleetRow)
        {
            _fleetData = new FleetAsset(fleetRow);
            replacementBud = fleetRow["replacementBud"].ConvertToDouble(0);
            _ul = fleetRow["UL"].ConvertToDouble(0);
            // The row stores a daily figure, so it is multiplied by 365 to annualise it.
            _annualDep = fleetRow["DailyDep"].ConvertToDouble(0)*365;
            annualEscalationCost = fleetRow["annualEscalationCost"].ConvertToDouble(0);
        }

    }
}

/*
 * Fleet-wide figures that each report item divides among assets. AnnualInterestOnLoans is the loan
 * times the rate, so 100000 at 0.05 gives 5000.
 */
namespace MyData.FleetAndPlantManagement.Reports
{
    public class ReportParameters
    {
        public double AnnualInvestmentReturn { set; get; }
        public double TotalCoporateOverhead { set; get; }
        public double CorporateLoan { set; get; }
        public double LoanAnnualInterestRate { set; get; }
        public double TotalFleetValue { set; get; }
        public double AnnualInterestOnLoans
        {
            get
            {
                return CorporateLoan * LoanAnnualInterestRate;
            }
        }
    }
}

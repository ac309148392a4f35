namespace MyData.FleetAndPlantManagement.Reports
{
    /// <summary>
    /// The financial year a yearly report is run for.
    /// </summary>
    public class FinancialYearPresenter
    {
        public FinancialYearPresenter(int financialYear)
        {
            FinancialYear = financialYear;
        }

        public int FinancialYear { get; set; }
    }
}

using System.Data;

namespace MyData.FleetAndPlantManagement.Reports
{
    /// <summary>
    /// A unit's row of the expense and income summary: the whole-of-life figures of the unit
    /// (depreciation, overheads, debt redemption, return on investment) and the expense and
    /// income totals the report's maker sets for the period.
    /// </summary>
    public class FleetExpenseIncomeReportWrapper : FleetWholeOfLifeCostReportItemWrapper
    {
        public FleetExpenseIncomeReportWrapper(DataRow fleetRow) : base(fleetRow)
        {
        }

        public double MeterPerHour { get; set; }
        public double ServiceTotal { get; set; }
        public double MaintenanceTotal { get; set; }
        public double ExpenseTotal { get; set; }
        public double TotalIncome { get; set; }
        public double ChargedHours { get; set; }
        public double CurrentChargeOutRate { get; set; }
        public double OperationResult { get; set; }
        public double CostPerMeterWithoutFuel { get; set; }
        public double CostPerMeterWithFuel { get; set; }
    }
}

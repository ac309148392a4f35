/*
 * Represents one report line that combines a fleet asset with a single expense row. The base
 * FleetAsset constructor reads the fleet columns. The account ID, expense amount and cost
 * description are then read from the expense row by column name into nullable properties.
 */
using System.Data;
using MyData.FleetAndPlantManagement.Modules;
using MyData.Util;

namespace MyData.FleetAndPlantManagement.Reports.FleetActivityBasedCostingReport
{
    public class FleetActivityBasedCostingReportWrapper : FleetAsset
    {
        #region constants
        public const string COLUMN_ACCOUNTID = "accountid";
        public const string COLUMN_EXPENSE = "expense";
        public const string COLUMN_DESCRIPTION = "description";
        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="FleetActivityBasedCostingReportWrapper"/> class.
        /// </summary>
        public FleetActivityBasedCostingReportWrapper(DataRow fleetRow, DataRow expenseRow) : base(fleetRow)
        {
            // The base constructor runs first, so a null fleetRow throws ArgumentException before
            // the expense row is read.
            AccountId = expenseRow[COLUMN_ACCOUNTID].ConvertToInt32();
            Expense = expenseRow[COLUMN_EXPENSE].ConvertToDouble();
            CostDescription = expenseRow[COLUMN_DESCRIPTION].ConvertToString();
        }

        #endregion

        #region Properties
        public int? AccountId { get; set; }
        public double? Expense { get; set; }
        public string CostDescription { get; set; }
        #endregion
    }
}

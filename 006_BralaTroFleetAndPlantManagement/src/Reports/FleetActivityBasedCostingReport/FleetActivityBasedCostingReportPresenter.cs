/*
 * Builds the fleet activity-based costing report by joining fleet rows from the database with
 * expense rows for a financial year from the authority integration. The public GetReportData
 * queries fleet rows that are not marked invisible and fetches the expense table. It then passes
 * both tables to the static overload, which groups expenses by asset ID and emits one wrapper for
 * each matching pair. Fleets with no expense rows are left out of the result.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Text;
using Cysalix.Data.Database;
using Cysalix.Integration.Authority;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.FleetAndPlantManagement.Modules;
using MyData.Util;

namespace MyData.FleetAndPlantManagement.Reports.FleetActivityBasedCostingReport
{
    public class FleetActivityBasedCostingReportPresenter
    {
        private IDatabaseService _databaseService;
        private IAssetCategoryMetadata _metaData;
        private readonly AuthorityIntegrationManager _integrationManager;

        #region Properties

        public IAssetCategoryMetadata MetaData
        {
            get { return _metaData; }
        }

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="FleetActivityBasedCostingReportPresenter"/> class.
        /// </summary>
        public FleetActivityBasedCostingReportPresenter(IDatabaseService databaseService, IAssetCategoryMetadata metaData)
        {
            _databaseService = databaseService;
            _metaData = metaData;
            // The integration manager is obtained once per presenter, using the shared directory
            // path.
            _integrationManager = AuthorityIntegrationManager.GetInstance(MDUtilities.MDPSharedDirPath);
        }

        /// <summary>
        /// Gets the report data.
        /// </summary>
        public List<FleetActivityBasedCostingReportWrapper> GetReportData(FinancialYearPresenter fyp)
        {
            // The common fleet columns come from FleetReportConstants. Rows whose invisible value
            // is anything other than 0 or null are excluded.
            var sql = new StringBuilder("SELECT ");
            sql.Append(string.Format("{0},", FleetReportConstants.STR_FLEET_SELECT_COMMON_FIELDS));
            sql.AppendFormat(@" Fleet.fleetUtilizationType as [FleetUtilizationType]
            From Fleet Where (Fleet.invisible = 0 OR Fleet.invisible is null)");
            var fleetTable = new System.Data.DataTable("FleetActivityBasedCostingReport");
            // Fill runs the query on the open connection. The using blocks dispose the command and
            // the connection once the table is filled.
            using (DbConnection connection = _databaseService.CreateConnection())
            {
                connection.Open();
                using (DbCommand command = connection.CreateCommand())
                {
                    command.CommandText = sql.ToString();
                    var dataAdapter = _databaseService.CreateDataAdapter();
                    dataAdapter.SelectCommand = command;
                    dataAdapter.Fill(fleetTable);
                }
            }
            // Convert.ToInt16 throws if the financial year cannot be held in 16 bits.
            var expenseTable = _integrationManager.RetrieveActivityBasedCostingDataTable(System.Convert.ToInt16(fyp.FinancialYear));
            return GetReportData(fleetTable, expenseTable);
        }

        /// <summary>
        /// One row per fleet row and each of its expense rows.
        /// </summary>
        internal static List<FleetActivityBasedCostingReportWrapper> GetReportData(DataTable fleetTable, DataTable expenseTable)
        {
            // The lookup is keyed by the expense assetid and looked up with the fleet assetID
            // converted to string. Example: a fleet with two expense rows yields two wrappers, and
            // a fleet with none yields nothing.
            var rowLookup = FleetReportHelper.GenerateFleetDataRowLookup(expenseTable, "assetid");
            var resultList = new List<FleetActivityBasedCostingReportWrapper>();

            foreach (DataRow row in fleetTable.Rows)
            {
                var assetID = MDUtilities.ConvertToString(row["assetID"]);

                if (rowLookup.ContainsKey(assetID))
                {
                    foreach (var expenseRow in rowLookup[assetID])
                    {
                        resultList.Add(new FleetActivityBasedCostingReportWrapper(row, expenseRow));
                    }
                }
            }

            return resultList;
        }

    }
}

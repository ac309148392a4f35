using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Cysalix.Data.Database;
using Cysalix.Integration.Authority;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Util;

namespace MyData.FleetAndPlantManagement.Reports
{
    /// <summary>
    /// The rows of the expense and income summary of a posting year: each fleet unit the authority's
    /// plant ledger holds (matched by asset ID), with its service, maintenance and total expense, its
    /// income and its charged hours from AuthorityIntegrationManager, its operating result (income less
    /// expense), and its whole-of-life figures over the saved fleet report parameters. No source in
    /// the tree gives the meter figures or the current charge-out rate: they stay 0.
    /// </summary>
    public class FleetExpensesAndIncomeReportPresenter
    {
        private readonly IDatabaseService _databaseService;
        private readonly IAssetCategoryMetadata _metaData;
        private readonly AuthorityIntegrationManager _integrationManager;

        public FleetExpensesAndIncomeReportPresenter(IDatabaseService databaseService, IAssetCategoryMetadata metaData)
        {
            _databaseService = databaseService;
            _metaData = metaData;
            _integrationManager = AuthorityIntegrationManager.GetInstance(MDUtilities.MDPSharedDirPath);
        }

        public List<FleetExpenseIncomeReportWrapper> GetReportData(FinancialYearPresenter fyp)
        {
            var postingYear = Convert.ToInt16(fyp.FinancialYear);
            var parameters = new ReportParameters();
            FleetReportHelper.LoadParametersValue(parameters);
            return GetReportData(FleetReportHelper.GenerateFleetDataRowLookup(_metaData.DataMetadata, _databaseService).Values,
                _integrationManager.RetrievePlantExpenseAndIncomeReportDataTable(postingYear),
                _integrationManager.RetrievePlantHiredHourReportDataTable(postingYear), parameters);
        }

        internal static List<FleetExpenseIncomeReportWrapper> GetReportData(ICollection<DataRow> fleetRows, DataTable expenseAndIncomeTable,
            DataTable hiredHourTable, ReportParameters parameters)
        {
            parameters.TotalFleetValue = fleetRows.Sum(row => row["replacementBud"].ConvertToDouble(0));
            var ledger = FleetReportHelper.GenerateFleetDataRowLookup(expenseAndIncomeTable, "pla_num");
            var hiredHours = FleetReportHelper.GenerateFleetDataRowLookup(hiredHourTable, "pla_num");
            var resultList = new List<FleetExpenseIncomeReportWrapper>();
            foreach (var row in fleetRows)
            {
                var assetID = MDUtilities.ConvertToString(row["assetID"]);
                if (!ledger.ContainsKey(assetID)) continue;

                var ledgerRow = ledger[assetID][0];
                var item = new FleetExpenseIncomeReportWrapper(row)
                {
                    Parameters = parameters,
                    ServiceTotal = ledgerRow["servicecost"].ConvertToDouble(0),
                    MaintenanceTotal = ledgerRow["maintenancecost"].ConvertToDouble(0),
                    TotalIncome = ledgerRow["totalincome"].ConvertToDouble(0),
                    ChargedHours = hiredHours.ContainsKey(assetID) ? hiredHours[assetID][0]["totalchargedhrs"].ConvertToDouble(0) : 0,
                };
                item.ExpenseTotal = item.ServiceTotal + item.MaintenanceTotal;
                item.OperationResult = item.TotalIncome - item.ExpenseTotal;
                resultList.Add(item);
            }
            return resultList;
        }
    }
}

/*
 * Seeds valuation settings in the connected database during installation. It records the first
 * valuation period's start date and stores a report culture code derived from the chosen financial
 * range option. Each of the two steps first checks information_schema for its table in the current
 * catalog, then inserts or updates through a single reused command. A start date of
 * DateTime.MinValue skips all database work. The outcome is reported only through DomainModel, and
 * the action returns true on success and on failure alike.
 */
using System;
using System.Data.Common;
using System.Data.SqlClient;
using Cysalix.Common.Util;
using Cysalix.Controls.ProgressControl.Multiple;
using Cysalix.Controls.ProgressControl.Multiple.DomainModels;
using Cysalix.Controls.ProgressControl.Multiple.Interfaces;
using log4net;
using MyData.Components.Security;

namespace MyData.Admin.InstallProgress
{
    public class SetValuationSettingsProgressItem : IProgressActionItem
    {
        /// <summary>
        /// Every command is created from this connection, and the method never opens or closes it,
        /// so it must already be open when Action runs.
        /// </summary>
        private readonly DbConnection _dbConnection;
        private readonly DateTime _startDate;
        private AccessControlManager _accessControlManager;
        private readonly FinancialRangeOption _financialRangeOption;
        private static readonly ILog Logger = LogManager.GetLogger(typeof(SetValuationSettingsProgressItem));

        public Func<bool> Action { get; set; }
        public MultipleProgressDomainModel DomainModel { get; set; }

        public SetValuationSettingsProgressItem(DbConnection connection, DateTime startDate, FinancialRangeOption financialRangeOption)
        {
            _dbConnection = connection;
            _startDate = startDate;
            _financialRangeOption = financialRangeOption;
            DomainModel = new MultipleProgressDomainModel(string.Format("Setting valuation period settings..."));
            Action = SetValuationStartDate;
        }

        private bool SetValuationStartDate()
        {
            try
            {
                // MinValue means no date was supplied, so the method returns true before any query
                // and leaves DomainModel's message, status and style unchanged.
                if (_startDate == DateTime.MinValue)
                    return true;

                using (var dbCommandTableExistCheck = _dbConnection.CreateCommand())
                {
                    // CommandTimeout is measured in seconds, so each statement on this command may
                    // run for up to three minutes.
                    dbCommandTableExistCheck.CommandTimeout = 180;
                    dbCommandTableExistCheck.CommandText = String.Format("SELECT count(*) FROM information_schema.tables where TABLE_CATALOG = @catalog AND TABLE_NAME='{0}'", "ValuationPeriods");
                    var catalogParameter = dbCommandTableExistCheck.CreateParameter();
                    catalogParameter.ParameterName = "@catalog";
                    // Filtering on the connection's current database name keeps a same-named table
                    // in another catalog on the server from being counted.
                    catalogParameter.Value = _dbConnection.Database;
                    dbCommandTableExistCheck.Parameters.Add(catalogParameter);
                    int valuationPeriodTableExists = (int)dbCommandTableExistCheck.ExecuteScalar();
                    // The same command object runs the next statements, so clearing here stops the
                    // @catalog parameter from being sent with them.
                    dbCommandTableExistCheck.Parameters.Clear();


                    // This stays 0 when the table is absent, so the insert below runs in that case
                    // as well as when the table exists but is empty.
                    int resultCount = 0;
                    if (valuationPeriodTableExists > 0)
                    {
                        dbCommandTableExistCheck.CommandText = string.Format("SELECT COUNT(*) FROM {0}", "ValuationPeriods");
                        resultCount = (int)dbCommandTableExistCheck.ExecuteScalar();
                    }
                    
                    //Insert Valuation Dates
                    if (resultCount == 0)
                    {
                        // A period row is added only when none exists, so running the installer
                        // again keeps an existing first period; the new row is inserted with
                        // closed set to 0.
                        dbCommandTableExistCheck.CommandText = string.Format("INSERT [{0}] ([startDate], [closed]) VALUES (@startDate, 0)", "ValuationPeriods");

                        var startDateParameter = dbCommandTableExistCheck.CreateParameter();
                        startDateParameter.ParameterName = "@startDate";
                        startDateParameter.Value = _startDate.ToStartofDay();
                        dbCommandTableExistCheck.Parameters.Add(startDateParameter);

                        int rowsAffected = dbCommandTableExistCheck.ExecuteNonQuery();
                        // The log records the SQL text with its parameter name, not the date
                        // value.
                        Logger.InfoFormat("{0} rows affected for insert valuation start date [{1}]", rowsAffected, dbCommandTableExistCheck.CommandText);
                    }
                }

                using (var dbCommandVariableCheck = _dbConnection.CreateCommand())
                {
                    dbCommandVariableCheck.CommandTimeout = 180;
                    dbCommandVariableCheck.CommandText = String.Format("SELECT count(*) FROM information_schema.tables where TABLE_CATALOG = @catalog AND TABLE_NAME='{0}'", "VariableManager");
                    var catalogParameter = dbCommandVariableCheck.CreateParameter();
                    catalogParameter.ParameterName = "@catalog";
                    catalogParameter.Value = _dbConnection.Database;
                    dbCommandVariableCheck.Parameters.Add(catalogParameter);
                    int variableExists = (int)dbCommandVariableCheck.ExecuteScalar();
                    dbCommandVariableCheck.Parameters.Clear();

                    // This works like the check above: 0 means the VariableManager table is
                    // missing or has no Report.Culture key, and in either case an INSERT is
                    // chosen.
                    int resultCountData = 0;
                    if (variableExists > 0)
                    {
                        dbCommandVariableCheck.CommandText = string.Format("SELECT COUNT(*) FROM {0} WHERE [Key] = '{1}'", "VariableManager", "Report.Culture");
                        resultCountData = (int)dbCommandVariableCheck.ExecuteScalar();
                    }


                    // An existing Report.Culture row has its value overwritten, so each run sets
                    // the culture from the current option.
                    if (resultCountData == 0)
                        dbCommandVariableCheck.CommandText = string.Format("INSERT [{0}] ([Key], [Value]) VALUES ('{1}', @reportCulture)",
                            "VariableManager", "Report.Culture");
                    else
                        dbCommandVariableCheck.CommandText = string.Format("UPDATE [{0}] SET [Value] = @reportCulture WHERE [Key] = '{1}'",
                            "VariableManager", "Report.Culture");

                    var reportCulture = dbCommandVariableCheck.CreateParameter();
                    reportCulture.ParameterName = "@reportCulture";
                    // The codes are "au" for Australia, "ca" for either Canada option and "cu" for
                    // Custom.
                    if (_financialRangeOption == FinancialRangeOption.Australia)
                        reportCulture.Value = "au";

                    if (_financialRangeOption == FinancialRangeOption.Canada_Government || _financialRangeOption == FinancialRangeOption.Canada_Corporation)
                        reportCulture.Value = "ca";

                    if (_financialRangeOption == FinancialRangeOption.Custom)
                        reportCulture.Value = "cu";

                    dbCommandVariableCheck.Parameters.Add(reportCulture);

                    int reportCultureRowsAffective = dbCommandVariableCheck.ExecuteNonQuery();
                    Logger.InfoFormat("{0} row(s) affected for insert report culture [{1}]", reportCultureRowsAffective, dbCommandVariableCheck.CommandText);
                }
                // This is reached only when both blocks completed without an exception.
                DomainModel.Message = string.Format("Valuation start date and report culture inserted.");
                DomainModel.Status = ItemStatus.Success;
            }
            catch (Exception e)
            {
                // Any exception from either step ends up here, including a failed cast of a COUNT
                // result; statements that already ran stay applied because the method opens no
                // transaction.
                Logger.Error(e);
                DomainModel.Message = String.Format("Error Occurred: {0}", e.Message);
                DomainModel.Status = ItemStatus.Failed;
            }
            // Style is set to ProgressBar on both the success path and the failure path.
            DomainModel.Style = ProgressStyle.ProgressBar;

            // The result is always true, so a failure shows only as a Failed status in DomainModel
            // and not in the return value.
            return true;
        }
    }
}

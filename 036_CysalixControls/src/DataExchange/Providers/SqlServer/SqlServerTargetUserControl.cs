/*
 * Writes the mapped tables into the named tables of a SQL Server database through an export
 * strategy built from the shared SqlServerInputs. The strategy is cached with the input State it
 * was built from. GetStrategy returns that same object until the server, database, credentials or
 * table text change.
 */
using Cysalix.DataExchange.Core;
using Cysalix.DataExchange.Provider.SqlServer;

namespace Cysalix.Controls.DataExchange.Providers.SqlServer
{
    /// <summary>
    /// Exports the mapped tables into the named tables of a SQL Server database.
    /// </summary>
    public class SqlServerTargetUserControl : TargetUserControlBase
    {
        private readonly ProviderInputPanel inputs = new ProviderInputPanel();
        private readonly SqlServerInputs sqlInputs;
        private ExportToStrategy strategy;
        private string strategyState;

        public SqlServerTargetUserControl()
        {
            sqlInputs = new SqlServerInputs(inputs);
            Controls.Add(inputs);
        }

        protected override bool ValidateInputs()
        {
            return inputs.ValidateInputs();
        }

        public override IDataContainerExchangeStrategy GetStrategy()
        {
            // Rebuilds only when there is no strategy or the inputs moved on; recording the state
            // here is what lets RequireNewStrategy detect the next edit.
            if (RequireNewStrategy())
            {
                strategy = new ExportToStrategy(sqlInputs.ConnectionString, sqlInputs.Tables);
                strategyState = sqlInputs.State;
            }
            return strategy;
        }

        public override bool RequireNewStrategy()
        {
            // Also true before the first GetStrategy call, since strategy is null until then.
            return strategy == null || strategyState != sqlInputs.State;
        }

        public override string GetDescription()
        {
            return "Select the SQL Server database and tables to export to";
        }

        public override string GetSummaryText()
        {
            return "Select SQL Server database";
        }
    }
}

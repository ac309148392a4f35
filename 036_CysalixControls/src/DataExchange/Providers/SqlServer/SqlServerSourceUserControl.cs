/*
 * Reads the named tables of a SQL Server database through an import strategy built from the shared
 * SqlServerInputs. The strategy is cached together with the input State it was built from.
 * Repeated GetStrategy calls therefore return the same object until some input changes.
 */
using Cysalix.DataExchange.Core;
using Cysalix.DataExchange.Provider.SqlServer;

namespace Cysalix.Controls.DataExchange.Providers.SqlServer
{
    /// <summary>
    /// Imports the named tables of a SQL Server database.
    /// </summary>
    public class SqlServerSourceUserControl : SourceUserControlBase
    {
        private readonly ProviderInputPanel inputs = new ProviderInputPanel();
        private readonly SqlServerInputs sqlInputs;
        private ImportFromStrategy strategy;
        private string strategyState;

        public SqlServerSourceUserControl()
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
            // A new strategy is built only when none exists or an input has changed; the state is
            // saved along with it, so the next call can compare.
            if (RequireNewStrategy())
            {
                strategy = new ImportFromStrategy(sqlInputs.ConnectionString, sqlInputs.Tables);
                strategyState = sqlInputs.State;
            }
            return strategy;
        }

        public override bool RequireNewStrategy()
        {
            // E.g. a strategy built for server A is replaced once the server box reads B, because
            // the connection string part of State differs.
            return strategy == null || strategyState != sqlInputs.State;
        }

        public override string GetDescription()
        {
            return "Select the SQL Server database and tables to import from";
        }

        public override string GetSummaryText()
        {
            return "Select SQL Server database";
        }
    }
}

/*
 * Collects an Access file path and a comma-separated list of table names, and turns them into an
 * ImportFromStrategy using an OLE DB connection string. The strategy is cached together with a
 * snapshot of the inputs, and a new one is built only when either field has changed since.
 */
using System.Windows.Forms;
using Cysalix.DataExchange.Core;
using Cysalix.DataExchange.Provider.Access;
using DevExpress.XtraEditors;

namespace Cysalix.Controls.DataExchange.Providers.Access
{
    /// <summary>
    /// Imports the named tables of an Access database file.
    /// </summary>
    public class AccessSourceUserControl : SourceUserControlBase
    {
        private readonly ProviderInputPanel inputs = new ProviderInputPanel();
        private readonly ButtonEdit filepathTB;
        private readonly TextEdit tablesTB;
        private ImportFromStrategy strategy;
        private string strategyInputs;

        public AccessSourceUserControl()
        {
            // The picker opens a file dialog filtered to .mdb and .accdb files.
            filepathTB = inputs.AddPath("Database file:", "filepathTB", current => ProviderInputPanel.PickFile(new OpenFileDialog(), "Access Databases|*.mdb;*.accdb"));
            tablesTB = inputs.AddText("Tables (comma separated):", "tablesTB", true);
            Controls.Add(inputs);
        }

        private string currentInputs
        {
            // Both fields are joined with '|' into one snapshot, for example
            // "C:\data.mdb|Orders,Customers", so that a change in either field is detected.
            get { return filepathTB.Text + "|" + tablesTB.Text; }
        }

        protected override bool ValidateInputs()
        {
            return inputs.ValidateInputs();
        }

        public override IDataContainerExchangeStrategy GetStrategy()
        {
            if (RequireNewStrategy())
            {
                // Table names come from ProviderInputPanel.SplitNames, and the snapshot is stored
                // together with the new strategy.
                strategy = new ImportFromStrategy(OleDbReadHelper.GetConnectionString(filepathTB.Text), ProviderInputPanel.SplitNames(tablesTB.Text));
                strategyInputs = currentInputs;
            }
            return strategy;
        }

        public override bool RequireNewStrategy()
        {
            // Reuses the cached strategy while both fields are unchanged.
            return strategy == null || strategyInputs != currentInputs;
        }

        public override string GetDescription()
        {
            return "Select the Access database and tables to import from";
        }

        public override string GetSummaryText()
        {
            return "Select Access database";
        }
    }
}

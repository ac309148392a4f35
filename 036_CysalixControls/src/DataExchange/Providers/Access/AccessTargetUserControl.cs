/*
 * Takes one target file path and turns it into an ExportToStrategy. The strategy is kept and
 * rebuilt only when the path in the field differs from the FilePath of the kept strategy.
 */
using System.Windows.Forms;
using Cysalix.DataExchange.Core;
using Cysalix.DataExchange.Provider.Access;
using DevExpress.XtraEditors;

namespace Cysalix.Controls.DataExchange.Providers.Access
{
    /// <summary>
    /// Exports the mapped tables into a new Access database file.
    /// </summary>
    public class AccessTargetUserControl : TargetUserControlBase
    {
        private readonly ProviderInputPanel inputs = new ProviderInputPanel();
        private readonly ButtonEdit filepathTB;
        private ExportToStrategy strategy;

        public AccessTargetUserControl()
        {
            // Uses a save dialog, so a file that does not exist yet can be named, filtered to
            // .mdb.
            filepathTB = inputs.AddPath("Database file:", "filepathTB", current => ProviderInputPanel.PickFile(new SaveFileDialog(), "Access Databases|*.mdb"));
            Controls.Add(inputs);
        }

        protected override bool ValidateInputs()
        {
            return inputs.ValidateInputs();
        }

        public override IDataContainerExchangeStrategy GetStrategy()
        {
            if (RequireNewStrategy()) strategy = new ExportToStrategy(filepathTB.Text);
            return strategy;
        }

        public override bool RequireNewStrategy()
        {
            // Compares the kept strategy's own FilePath with the field, so no separate snapshot is
            // needed.
            return strategy == null || strategy.FilePath != filepathTB.Text;
        }

        public override string GetDescription()
        {
            return "Select the Access database to export to";
        }

        public override string GetSummaryText()
        {
            return "Select Access database";
        }
    }
}

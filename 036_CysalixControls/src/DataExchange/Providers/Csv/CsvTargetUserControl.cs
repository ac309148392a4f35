using Cysalix.DataExchange.Core;
using Cysalix.DataExchange.Provider.Csv;
using DevExpress.XtraEditors;

namespace Cysalix.Controls.DataExchange.Providers.Csv
{
    /// <summary>
    /// Exports each mapped table as a CSV file into a folder.
    /// </summary>
    public class CsvTargetUserControl : TargetUserControlBase
    {
        private readonly ProviderInputPanel inputs = new ProviderInputPanel();
        private readonly ButtonEdit filepathTB;
        private ExportToStrategy strategy;

        public CsvTargetUserControl()
        {
            filepathTB = inputs.AddPath("Folder:", "filepathTB", current => ProviderInputPanel.PickFolder());
            Controls.Add(inputs);
        }

        protected override bool ValidateInputs()
        {
            return inputs.ValidateInputs();
        }

        /// <summary>
        /// One strategy is kept and pointed at the folder shown now.
        /// </summary>
        public override IDataContainerExchangeStrategy GetStrategy()
        {
            if (strategy == null) strategy = new ExportToStrategy(filepathTB.Text);
            strategy.FolderPath = filepathTB.Text;
            return strategy;
        }

        public override string GetDescription()
        {
            return "Select the folder to export the CSV files to";
        }

        public override string GetSummaryText()
        {
            return "Select folder";
        }
    }
}

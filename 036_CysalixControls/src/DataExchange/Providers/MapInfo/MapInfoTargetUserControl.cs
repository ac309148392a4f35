using Cysalix.DataExchange.Core;
using Cysalix.DataExchange.Provider.MapInfo;
using DevExpress.XtraEditors;

namespace Cysalix.Controls.DataExchange.Providers.MapInfo
{
    /// <summary>
    /// Exports each mapped table as a MapInfo TAB file into a folder.
    /// </summary>
    public class MapInfoTargetUserControl : TargetUserControlBase
    {
        private readonly ProviderInputPanel inputs = new ProviderInputPanel();
        private readonly ButtonEdit filepathTB;
        private ExportToStrategy strategy;

        public MapInfoTargetUserControl()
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
            return "Select the folder to export the MapInfo TAB files to";
        }

        public override string GetSummaryText()
        {
            return "Select folder";
        }
    }
}

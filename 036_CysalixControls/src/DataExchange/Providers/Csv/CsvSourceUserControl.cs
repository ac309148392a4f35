/*
 * Collects one or more CSV paths as a single ';'-joined text and builds an ImportFromStrategy from
 * them. In that strategy, each path maps to a table named after the file without its extension.
 * The strategy is cached with the text it was built from, and it is rebuilt only when the text
 * changes.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Cysalix.Common.Text;
using Cysalix.DataExchange.Core;
using Cysalix.DataExchange.Provider.Csv;
using DevExpress.XtraEditors;

namespace Cysalix.Controls.DataExchange.Providers.Csv
{
    /// <summary>
    /// Imports one or more CSV files, each as a table named after its file.
    /// </summary>
    public class CsvSourceUserControl : SourceUserControlBase
    {
        private readonly ProviderInputPanel inputs = new ProviderInputPanel();
        private readonly ButtonEdit filepathTB;
        private ImportFromStrategy strategy;
        private string strategyPaths;

        public CsvSourceUserControl()
        {
            filepathTB = inputs.AddPath("CSV files:", "filepathTB", current => pickFiles());
            Controls.Add(inputs);
        }

        private static string pickFiles()
        {
            // Several files may be picked, and "All Files" allows other extensions.
            using (var dialog = new OpenFileDialog { Multiselect = true, Filter = "CSV Files|*.csv|All Files|*.*" })
            {
                // Joins the picked paths with ';', the same separator GetStrategy splits on. A
                // cancelled dialog returns null.
                return dialog.ShowDialog() == DialogResult.OK ? string.Join(";", dialog.FileNames) : null;
            }
        }

        protected override bool ValidateInputs()
        {
            return inputs.ValidateInputs();
        }

        public override IDataContainerExchangeStrategy GetStrategy()
        {
            if (RequireNewStrategy())
            {
                var files = new Dictionary<string, string>();
                // For example, "C:\in\orders.csv;C:\in\items.csv" gives the tables orders and
                // items. A path listed twice ends up as a single entry.
                foreach (var path in filepathTB.Text.Split(';'))
                {
                    files[path] = Path.GetFileNameWithoutExtension(path);
                }
                strategy = new ImportFromStrategy(files);
                // Stores the exact text the strategy was built from, for RequireNewStrategy to
                // compare.
                strategyPaths = filepathTB.Text;
            }
            return strategy;
        }

        public override bool RequireNewStrategy()
        {
            // StringHelper.IsEqual compares the stored text with the current field, so any edit to
            // the path list forces a new strategy.
            return strategy == null || !StringHelper.IsEqual(strategyPaths, filepathTB.Text);
        }

        public override string GetDescription()
        {
            return "Select the CSV files to import from";
        }

        public override string GetSummaryText()
        {
            return "Select CSV files";
        }
    }
}

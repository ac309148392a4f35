/*
 * Builds a read-only text report from a profile's load results and shows it in a dialog with a
 * single Close button. The report begins with a header naming the profile, then lists missing
 * source tables and missing target tables. It ends with the missing columns of each source or
 * target table. Sections with nothing to list are left out.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Cysalix.DataExchange.Core;
using DevExpress.XtraEditors;

namespace Cysalix.Controls.DataExchange.Profile.LoadResults
{
    /// <summary>
    /// Tells what a loaded profile named that the current data lacks: the missing tables of the
    /// source and of the target, and the missing columns of each table; their mappings were not
    /// loaded.
    /// </summary>
    public class LoadResultsForm : XtraForm
    {
        private readonly MemoEdit resultsMemo;

        public LoadResultsForm(MappingDetails.LoadResults loadResults)
        {
            resultsMemo = new MemoEdit { Dock = DockStyle.Fill, Name = "resultsMemo" };
            resultsMemo.Properties.ReadOnly = true;
            resultsMemo.Text = describe(loadResults);
            // The button both carries an OK result and closes the form, and AcceptButton lets
            // Enter do the same.
            var closeButton = new SimpleButton { Text = "Close", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            closeButton.Click += delegate { Close(); };
            Controls.Add(resultsMemo);
            Controls.Add(closeButton);
            AcceptButton = closeButton;
            ClientSize = new Size(420, 300);
            Text = "Profile loaded with missing items";
        }

        private static string describe(MappingDetails.LoadResults loadResults)
        {
            var text = new StringBuilder();
            // The header is followed by an empty line before the first section.
            text.AppendFormat("The profile '{0}' refers to items that do not exist; their mappings were not loaded.", loadResults.Profile.Description).AppendLine().AppendLine();
            appendTables(text, "Source", loadResults, loadResults.MappingDetails.Source);
            appendTables(text, "Target", loadResults, loadResults.MappingDetails.Target);
            // Source tables are checked before target tables, each once, in container order.
            foreach (var table in loadResults.MappingDetails.Source.Tables.Concat(loadResults.MappingDetails.Target.Tables))
            {
                var columns = loadResults.GetMissingColumns(table);
                // Null or empty lists are skipped, so only tables with missing columns appear. For
                // example, an Orders table missing two columns adds "Missing columns of Orders:"
                // followed by the two names, each on its own tab-indented line.
                if (columns == null || !columns.Any()) continue;
                text.AppendFormat("Missing columns of {0}:", table.TableName).AppendLine();
                foreach (var column in columns) text.Append('\t').AppendLine(column);
            }
            return text.ToString();
        }

        private static void appendTables(StringBuilder text, string side, MappingDetails.LoadResults loadResults, IDataContainer container)
        {
            var tables = loadResults.GetMissingTables(container);
            if (tables == null || !tables.Any()) return;
            // The side is lower-cased, so the heading reads, for example, "Missing source tables:"
            // followed by one tab-indented line per table.
            text.AppendFormat("Missing {0} tables:", side.ToLower()).AppendLine();
            foreach (var table in tables) text.Append('\t').AppendLine(table);
        }
    }
}

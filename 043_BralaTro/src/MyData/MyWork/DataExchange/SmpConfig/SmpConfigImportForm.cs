/*
 * Reads a chosen XML file through SmpConfigImportHelper.Import and reports, for each section, how
 * many items were imported and which were ignored. The counts come from two places.
 * helper.DataStore holds everything read from the file, and the result's IgnoredData holds what
 * was not imported, so Line works out the imported count as the difference between them. When
 * nothing could be read, only the error message is shown.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MyData.MyWork.Controls;

namespace MyData.MyWork.DataExchange.SmpConfig
{
    /// <summary>
    /// Imports the work-management configurations of an XML file written by the export through
    /// SmpConfigImportHelper, and shows for each section what was imported and what was ignored.
    /// </summary>
    public class SmpConfigImportForm : XtraForm
    {
        private readonly TextEdit fileTextEdit = new TextEdit { Name = "fileTextEdit", Dock = DockStyle.Top };
        private readonly MemoEdit resultMemoEdit = new MemoEdit { Name = "resultMemoEdit", Dock = DockStyle.Fill };

        public SmpConfigImportForm()
        {
            Text = "Import SMP Configurations";
            Size = new System.Drawing.Size(520, 440);
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(resultMemoEdit);
            Controls.Add(fileTextEdit);
            ListGridHelper.AddButtons(this, ListGridHelper.Button("Close", delegate { Close(); }),
                ListGridHelper.Button("Import", delegate { Import(); }), ListGridHelper.Button("Browse...", delegate { Browse(); }));
            resultMemoEdit.Properties.ReadOnly = true;
        }

        private void Browse()
        {
            using (var dialog = new OpenFileDialog { Filter = "XML files (*.xml)|*.xml", FileName = fileTextEdit.Text })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK) fileTextEdit.Text = dialog.FileName;
            }
        }

        private void Import()
        {
            // Without a file name nothing is imported and no helper is created.
            if (string.IsNullOrEmpty(fileTextEdit.Text))
            {
                resultMemoEdit.Text = "Choose the file to import.";
                return;
            }
            var helper = new SmpConfigImportHelper();
            var result = helper.Import(fileTextEdit.Text);
            // DataStore is read only after Import has run. When it is null, the section lines are
            // skipped and only the error message, if any, is shown.
            var read = helper.DataStore;
            var ignored = result.IgnoredData;
            var lines = new List<string>();
            if (read != null)
            {
                // Each section name passed here must match the key used in
                // result.IsSuccessfulResult, which Line looks up.
                lines.Add(Line(result, "Work Activity", read.WorkActivities.Count, ignored.WorkActivities.Select(a => a.WorkActivityName)));
                lines.Add(Line(result, "Checklist", read.Checklists.Count, ignored.Checklists.Select(c => c.Name)));
                lines.Add(Line(result, "Work Ticket Template", read.WorkTicketTemplates.Count, ignored.WorkTicketTemplates.Select(t => t.TemplateName)));
                lines.Add(Line(result, "PM Scheduler", read.PmPrograms.Count, ignored.PmPrograms.Select(p => p.Name)));
                // Ignored response times have no single name, so each one is shown by its defect
                // name (or '(any defect)' when it has none), its hierarchy and its local priority
                // factor, joined with ' / '.
                lines.Add(Line(result, "Response Time", read.ServiceLevelResponseTimes.Count, ignored.ServiceLevelResponseTimes.Select(r =>
                    string.Join(" / ", r.DefectItem == null ? "(any defect)" : r.DefectItem.Name, r.Hierarchy, r.LocalPriorityFactor))));
                lines.Add(Line(result, "BOQ", read.BoqFinancialItems.Count, ignored.BoqFinancialItems.Select(b => b.Code)));
            }
            if (!string.IsNullOrEmpty(result.ErrorMessage)) lines.Add(result.ErrorMessage);
            resultMemoEdit.Text = string.Join(System.Environment.NewLine, lines);
        }

        /// <summary>
        /// A section's outcome: how many of the file's items were imported, and those ignored.
        /// </summary>
        private static string Line(DataStore.V1.SmpConfigDataExchangeResult result, string section, int count, IEnumerable<string> ignoredNames)
        {
            // A failed section reports no counts.
            if (!result.IsSuccessfulResult[section]) return section + ": failed";
            // The names are gathered into a list once, because they are both counted and joined.
            var names = ignoredNames.ToList();
            // For example, 10 items read with 3 ignored gives 'Checklist: 7 imported, 3 ignored
            // (A, B, C)'. With none ignored, the bracketed list is left off.
            return string.Format("{0}: {1} imported, {2} ignored", section, count - names.Count, names.Count)
                + (names.Count > 0 ? " (" + string.Join(", ", names) + ")" : "");
        }
    }
}

/*
 * Lets the user pick an asset category, tick the sections to export (all are ticked at the start)
 * and choose a target file. It then drives SmpConfigExportHelper in a fixed order:
 * GenerateDataStore first, then one Transform call for each chosen section, then OnComplete, which
 * writes the file and returns the outcome of each section. The names in Sections are both the list
 * shown and the exact strings tested in Export, so a name changed in one place must change in the
 * other. The outcomes and any error message go to the read-only memo.
 */
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Services;
using MyData.MyWork.Controls;

namespace MyData.MyWork.DataExchange.SmpConfig
{
    /// <summary>
    /// Exports the work-management configuration of an asset category (the chosen sections) to an
    /// XML file through SmpConfigExportHelper, and shows the outcome of each section.
    /// </summary>
    public class SmpConfigExportForm : XtraForm
    {
        /// <summary>
        /// Shown in this order and matched by exact string in Export. 'Checklist' and 'Defect Type
        /// - Work Activity' share one helper call.
        /// </summary>
        private static readonly string[] Sections =
            { "Work Activity", "Checklist", "Defect Type - Work Activity", "PM Scheduler", "Work Ticket Template", "Response Time", "BOQ" };

        private readonly ComboBoxEdit assetCategoryComboBoxEdit = new ComboBoxEdit { Name = "assetCategoryComboBoxEdit", Dock = DockStyle.Top };
        private readonly CheckedListBoxControl sectionsCheckedListBoxControl = new CheckedListBoxControl { Name = "sectionsCheckedListBoxControl", Dock = DockStyle.Top, Height = 120 };
        private readonly TextEdit fileTextEdit = new TextEdit { Name = "fileTextEdit", Dock = DockStyle.Top };
        private readonly MemoEdit resultMemoEdit = new MemoEdit { Name = "resultMemoEdit", Dock = DockStyle.Fill };

        public SmpConfigExportForm(IAssetRegisterService assetRegisterService)
        {
            Text = "Export SMP Configurations";
            Size = new System.Drawing.Size(520, 440);
            StartPosition = FormStartPosition.CenterParent;
            // Docked controls are laid out from the last added to the first. So the category box
            // ends up on top, followed by the sections and the file box, and the memo, added
            // first, fills only the space left over.
            Controls.Add(resultMemoEdit);
            Controls.Add(fileTextEdit);
            Controls.Add(sectionsCheckedListBoxControl);
            Controls.Add(assetCategoryComboBoxEdit);
            ListGridHelper.AddButtons(this, ListGridHelper.Button("Close", delegate { Close(); }),
                ListGridHelper.Button("Export", delegate { Export(); }), ListGridHelper.Button("Browse...", delegate { Browse(); }));
            assetCategoryComboBoxEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            // The items are the category objects themselves, so Export can cast SelectedItem back
            // to IAssetCategoryMetadata. The text editor is disabled, so no free text can become
            // the selection.
            assetCategoryComboBoxEdit.Properties.Items.AddRange(assetRegisterService.GetAllAssetCategories().Cast<object>().ToArray());
            sectionsCheckedListBoxControl.Items.AddRange(Sections.Select(section => new CheckedListBoxItem(section, true)).ToArray());
            resultMemoEdit.Properties.ReadOnly = true;
        }

        private void Browse()
        {
            // Starts from the current path so that an earlier choice can be changed. If the dialog
            // is cancelled, the box keeps its text.
            using (var dialog = new SaveFileDialog { Filter = "XML files (*.xml)|*.xml", FileName = fileTextEdit.Text })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK) fileTextEdit.Text = dialog.FileName;
            }
        }

        private void Export()
        {
            var category = assetCategoryComboBoxEdit.SelectedItem as IAssetCategoryMetadata;
            var sections = sectionsCheckedListBoxControl.CheckedItems.Select(item => (string)item.Value).ToArray();
            // Nothing is exported unless a category, at least one section and a file name are all
            // given. In that case no helper is created.
            if (category == null || sections.Length == 0 || string.IsNullOrEmpty(fileTextEdit.Text))
            {
                resultMemoEdit.Text = "Choose an asset category, the sections to export and the file.";
                return;
            }
            // Order matters: the data store is set up with the file and the sections before any
            // Transform runs, and OnComplete comes last.
            var helper = new SmpConfigExportHelper();
            helper.GenerateDataStore(fileTextEdit.Text, sections);
            if (sections.Contains("Work Activity")) helper.TransformWorkActivity(category.Identifier);
            // One call covers both sections. With only 'Defect Type - Work Activity' ticked,
            // TransformChecklist still runs, with the flag true; with only 'Checklist' ticked, the
            // flag is false.
            if (sections.Contains("Checklist") || sections.Contains("Defect Type - Work Activity"))
                helper.TransformChecklist(category.Identifier, sections.Contains("Defect Type - Work Activity"));
            if (sections.Contains("PM Scheduler")) helper.TransformPmScheduler(category.Identifier);
            if (sections.Contains("Work Ticket Template")) helper.TransformWorkTicketTemplate(category.Identifier);
            if (sections.Contains("Response Time")) helper.TransformResponseTime(category.Identifier);
            // Unlike the other sections, BOQ is exported without the category identifier.
            if (sections.Contains("BOQ")) helper.TransformBOQ();
            var result = helper.OnComplete(fileTextEdit.Text);
            // One line per section, in the order the helper reports them (for example 'Checklist:
            // exported'), followed by the error message when there is one.
            resultMemoEdit.Text = string.Join(System.Environment.NewLine,
                result.IsSuccessfulResult.Select(section => section.Key + ": " + (section.Value ? "exported" : "failed"))
                    .Concat(string.IsNullOrEmpty(result.ErrorMessage) ? new string[0] : new[] { result.ErrorMessage }));
        }
    }
}

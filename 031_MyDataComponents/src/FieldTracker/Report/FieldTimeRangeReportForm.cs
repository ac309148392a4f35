/*
 * Keeps the categories in the same order as the category combo, so that a combo index is an array
 * index. Picking a category asks ReportHelper for its tracked fields and refills the field combo
 * in the same order as _trackedFields. Generate takes the two selections, the time-of-day part of
 * the two time editors and both dates, and hands them to ReportHelper.GetFieldValueTimeRange. It
 * then shows the result in a modal TimelineReport, which is disposed once it closes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Cysalix.Data.Database;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Metadata;

namespace MyData.Components.FieldTracker.Report
{
    /// <summary>
    /// The Field Time Range report's choices: a category, one of its tracked fields, the dates and
    /// the daily working hours; Generate shows, in the timeline report, how long each asset held
    /// each value of the field within the range (the end date not included).
    /// </summary>
    public class FieldTimeRangeReportForm : XtraForm
    {
        private readonly IAssetCategoryMetadata[] _assetCategories;
        private readonly IDatabaseService _databaseService;
        /// <summary>
        /// Kept parallel to the field combo's items. It is empty until a category is picked.
        /// </summary>
        private IFieldItem[] _trackedFields = new IFieldItem[0];

        private readonly ComboBoxEdit categoryComboBoxEdit = new ComboBoxEdit { Name = "categoryComboBoxEdit" };
        private readonly ComboBoxEdit fieldComboBoxEdit = new ComboBoxEdit { Name = "fieldComboBoxEdit" };
        private readonly DateEdit startDateEdit = new DateEdit { Name = "startDateEdit" };
        private readonly DateEdit endDateEdit = new DateEdit { Name = "endDateEdit" };
        private readonly TimeEdit workingHrStartTimeEdit = new TimeEdit { Name = "workingHrStartTimeEdit" };
        private readonly TimeEdit workingHrEndTimeEdit = new TimeEdit { Name = "workingHrEndTimeEdit" };
        private readonly SimpleButton generateButton = new SimpleButton { Name = "generateButton", Text = "Generate" };
        private readonly SimpleButton closeButton = new SimpleButton { Name = "closeButton", Text = "Close", DialogResult = DialogResult.Cancel };

        public FieldTimeRangeReportForm(IEnumerable<IAssetCategoryMetadata> assetCategories, IDatabaseService databaseService)
        {
            // Copied once so the indexes stay stable and the sequence is enumerated only once.
            _assetCategories = assetCategories.ToArray();
            _databaseService = databaseService;

            Text = "Field Time Range Report";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new System.Drawing.Size(360, 230);

            // With the text editor disabled, only listed items can be chosen. SelectedIndex is
            // therefore either -1 or a valid index into the arrays.
            categoryComboBoxEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            categoryComboBoxEdit.Properties.Items.AddRange(_assetCategories.Select(category => category.UIMetadata.DisplayName).ToArray());
            categoryComboBoxEdit.SelectedIndexChanged += categoryComboBoxEdit_SelectedIndexChanged;
            fieldComboBoxEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            // The default range is the past month up to today. For example, a today of 15 March
            // gives 15 February to 15 March.
            endDateEdit.DateTime = DateTime.Today;
            startDateEdit.DateTime = DateTime.Today.AddMonths(-1);
            // Only TimeOfDay is read from these editors later, so their date part does not matter.
            // The defaults are 09:00 to 17:00.
            workingHrStartTimeEdit.Time = DateTime.Today.AddHours(9);
            workingHrEndTimeEdit.Time = DateTime.Today.AddHours(17);
            generateButton.Click += generateButton_Click;

            // No row count is set, so the panel grows row by row. Each addRow adds a caption and
            // then its editor, which fills the two columns of one row, and the call order sets the
            // row order.
            var layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, Padding = new Padding(8) };
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 130));
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            addRow(layout, "Asset Category:", categoryComboBoxEdit);
            addRow(layout, "Tracked Field:", fieldComboBoxEdit);
            addRow(layout, "Start Date:", startDateEdit);
            addRow(layout, "End Date:", endDateEdit);
            addRow(layout, "Working Hours Start:", workingHrStartTimeEdit);
            addRow(layout, "Working Hours End:", workingHrEndTimeEdit);
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            buttons.Controls.AddRange(new System.Windows.Forms.Control[] { closeButton, generateButton });
            Controls.Add(layout);
            Controls.Add(buttons);
            CancelButton = closeButton;
        }

        private static void addRow(TableLayoutPanel layout, string caption, System.Windows.Forms.Control editor)
        {
            // Anchoring to both sides stretches each editor across the second column.
            editor.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            layout.Controls.Add(new LabelControl { Text = caption, AutoSize = true, Anchor = AnchorStyles.Left });
            layout.Controls.Add(editor);
        }

        /// <summary>
        /// Only the fields of the category with logged changes can be reported.
        /// </summary>
        private void categoryComboBoxEdit_SelectedIndexChanged(object sender, EventArgs e)
        {
            var category = _assetCategories[categoryComboBoxEdit.SelectedIndex];
            _trackedFields = ReportHelper.GetTrackedFields(category.DataMetadata, _databaseService);
            fieldComboBoxEdit.Properties.Items.Clear();
            fieldComboBoxEdit.Properties.Items.AddRange(_trackedFields.Select(field => field.Description).ToArray());
            // The first field is picked automatically. A category with no tracked fields leaves
            // the index at -1, which Generate then rejects.
            fieldComboBoxEdit.SelectedIndex = _trackedFields.Length > 0 ? 0 : -1;
        }

        private void generateButton_Click(object sender, EventArgs e)
        {
            // This guard is what keeps -1 from being used as an index into _assetCategories or
            // _trackedFields.
            if (categoryComboBoxEdit.SelectedIndex < 0 || fieldComboBoxEdit.SelectedIndex < 0)
            {
                MessageBox.Show(this, "Choose an asset category and one of its tracked fields.", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Only the time of day of the working-hour editors is passed. The dates are passed
            // whole, and their order is not checked here.
            var timeRanges = ReportHelper.GetFieldValueTimeRange(_assetCategories[categoryComboBoxEdit.SelectedIndex], _trackedFields[fieldComboBoxEdit.SelectedIndex],
                workingHrStartTimeEdit.Time.TimeOfDay, workingHrEndTimeEdit.Time.TimeOfDay, startDateEdit.DateTime, endDateEdit.DateTime, _databaseService);
            // A form shown with ShowDialog is not disposed when it closes, so the using statement
            // disposes it afterwards.
            using (var report = new TimelineReport(timeRanges))
            {
                report.ShowDialog(this);
            }
        }
    }
}

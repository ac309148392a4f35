/*
 * Copies the name and description into the report only on OK; the period is never written to the
 * report but is read back by the caller through From and To after the dialog closes. Without
 * withPeriod the date rows are never added, and From and To return editors the user never saw.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MyData.SustainabilityModule.Entity.XPO;

namespace MyData.SustainabilityModule.Controls
{
    /// <summary>
    /// The name and description of an NGER energy usage report and, for a new one, the period
    /// whose raw records it takes in (by activity date, both days included). OK writes them to the
    /// report and closes only when the report is valid; the caller commits.
    /// </summary>
    internal class EnergyUsageReportForm : XtraForm
    {
        private readonly EnergyUsageReportXPO report;
        /// <summary>
        /// No AutoScroll; two or four rows fit the fixed form size.
        /// </summary>
        private readonly TableLayoutPanel panel = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2 };
        private readonly TextEdit reportNameTextEdit = new TextEdit { Name = "reportNameTextEdit" };
        private readonly MemoEdit descriptionMemoEdit = new MemoEdit { Name = "descriptionMemoEdit", Height = 60 };
        private readonly DateEdit fromDateEdit = new DateEdit { Name = "fromDateEdit" };
        private readonly DateEdit toDateEdit = new DateEdit { Name = "toDateEdit" };
        private readonly SimpleButton okButton = new SimpleButton { Name = "okButton", Text = "OK" };
        private readonly SimpleButton cancelButton = new SimpleButton { Name = "cancelButton", Text = "Cancel", DialogResult = DialogResult.Cancel };

        /// <summary>
        /// A new report (withPeriod) offers the last NGER reporting year, 1 July to 30 June.
        /// </summary>
        public EnergyUsageReportForm(EnergyUsageReportXPO report, bool withPeriod)
        {
            this.report = report;
            Text = "NGER Report";
            StartPosition = FormStartPosition.CenterParent;
            Size = new System.Drawing.Size(400, 240);
            CancelButton = cancelButton;

            AddRow("Report Name", reportNameTextEdit);
            AddRow("Description", descriptionMemoEdit);
            if (withPeriod)
            {
                AddRow("From", fromDateEdit);
                AddRow("To", toDateEdit);
                var today = DateTime.Today;
                // The reporting year ends on 30 June. From July onward that is 30 June of the
                // current year, otherwise 30 June of the year before. For example, in March of
                // year Y it is 30 June of Y-1, and the start is 1 July of Y-2.
                var yearEnd = new DateTime(today.Month >= 7 ? today.Year : today.Year - 1, 6, 30);
                fromDateEdit.DateTime = yearEnd.AddYears(-1).AddDays(1);
                toDateEdit.DateTime = yearEnd;
            }
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 34 };
            buttons.Controls.Add(cancelButton);
            buttons.Controls.Add(okButton);
            Controls.Add(panel);
            Controls.Add(buttons);

            reportNameTextEdit.EditValue = report.ReportName;
            descriptionMemoEdit.EditValue = report.Description;
            okButton.Click += okButton_Click;
        }

        /// <summary>
        /// Read after ShowDialog; it only means something when the form was built with withPeriod.
        /// </summary>
        public DateTime From
        {
            get { return fromDateEdit.DateTime; }
        }

        public DateTime To
        {
            get { return toDateEdit.DateTime; }
        }

        private void AddRow(string caption, Control editor)
        {
            editor.Dock = DockStyle.Fill;
            panel.Controls.Add(new LabelControl { Text = caption, Anchor = AnchorStyles.Left }, 0, panel.RowCount);
            panel.Controls.Add(editor, 1, panel.RowCount);
            panel.RowCount++;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            report.ReportName = reportNameTextEdit.EditValue as string;
            report.Description = descriptionMemoEdit.EditValue as string;
            // Only the report's own validity is checked; the From and To dates are not compared
            // here.
            if (!report.IsValid)
            {
                XtraMessageBox.Show(this, string.Join(Environment.NewLine, report.ErrorMessages.ToArray()), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            DialogResult = DialogResult.OK;
            Close();
        }
    }
}

/*
 * Asks for a description and then either saves or discards the report through the presenter. The
 * text box is bound to the presenter's model, so the model's IsValid check sees the typed text
 * when Save is clicked. The dialog result tells the caller which choice was made.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace MyData.Core.CoreReporting.SSAS_implementation.SSASSaveReport
{
    /// <summary>
    /// The save-report question: the report's description, Save (OK, once the description is
    /// given) or Discard (Cancel).
    /// </summary>
    public class SaveSSASReportView : XtraForm
    {
        private readonly ISaveSSASReportPresenter _presenter;
        private readonly TextEdit descriptionEdit = new TextEdit { Name = "descriptionEdit", Dock = DockStyle.Top };

        public SaveSSASReportView(ISaveSSASReportPresenter presenter)
        {
            _presenter = presenter;
            Text = "Save Report";
            Width = 420;
            Height = 160;
            StartPosition = FormStartPosition.CenterParent;

            // OnPropertyChanged writes every keystroke into ReportDescription, so validation never
            // sees stale text.
            descriptionEdit.DataBindings.Add(new Binding("EditValue", presenter.Model, "ReportDescription", true, DataSourceUpdateMode.OnPropertyChanged));
            var save = new SimpleButton { Text = "Save", Name = "saveButton" };
            save.Click += OnSave;
            var discard = new SimpleButton { Text = "Discard", Name = "discardButton" };
            discard.Click += (sender, e) =>
            {
                // The presenter discards the report before the dialog closes with Cancel.
                _presenter.DiscardReport();
                DialogResult = DialogResult.Cancel;
            };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            buttons.Controls.AddRange(new Control[] { discard, save });

            Controls.Add(descriptionEdit);
            Controls.Add(new Label { Text = "Keep this report for later use under the description:", Dock = DockStyle.Top, AutoSize = true });
            Controls.Add(buttons);
            // Enter goes through OnSave, so an empty description is refused there too.
            AcceptButton = save;
        }

        private void OnSave(object sender, EventArgs e)
        {
            // An invalid model gets a warning and the dialog stays open, with nothing saved.
            if (!_presenter.Model.IsValid)
            {
                XtraMessageBox.Show(this, "Enter a description for the report.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            _presenter.SaveReport();
            // OK is set only after SaveReport has returned.
            DialogResult = DialogResult.OK;
        }
    }
}

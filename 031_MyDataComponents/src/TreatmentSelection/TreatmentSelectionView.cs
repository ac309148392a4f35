/*
 * A modal picker. The grid shows the presenter's model, and a label above it shows the date and
 * cost the user entered. OK or a double-click stores the current row as the presenter's selected
 * treatment and closes with OK. Cancel or Escape closes with Cancel and leaves the selection
 * untouched.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MyData.Components.TreatmentList;

namespace MyData.Components.TreatmentSelection
{
    /// <summary>
    /// Picks the planned treatment a capital work carries out (treatments of the asset in the
    /// current financial year not yet done), showing the date and cost the user entered for it.
    /// </summary>
    public class TreatmentSelectionView : XtraForm
    {
        private readonly ITreatmentSelectionPresenter _presenter;
        private readonly DataGridView treatmentsGrid;

        public TreatmentSelectionView(ITreatmentSelectionPresenter presenter)
        {
            _presenter = presenter;
            treatmentsGrid = TreatmentGrid.Create("treatmentsGrid");
            treatmentsGrid.DataSource = presenter.Model;
            treatmentsGrid.DoubleClick += delegate { select(); };
            var userLabel = new LabelControl
            {
                Dock = DockStyle.Top,
                Text = string.Format("Treatment date: {0}   Cost: {1:N2}",
                                     presenter.UserTreatmentDate.HasValue ? presenter.UserTreatmentDate.Value.ToShortDateString() : string.Empty, presenter.UserTreatmentCost)
            };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.RightToLeft };
            var cancelButton = new SimpleButton { Text = "Cancel", Name = "cancelButton", DialogResult = DialogResult.Cancel };
            var okButton = new SimpleButton { Text = "OK", Name = "okButton" };
            okButton.Click += delegate { select(); };
            buttons.Controls.Add(cancelButton);
            buttons.Controls.Add(okButton);
            Controls.Add(treatmentsGrid);
            // The grid is added first, so it is docked last and fills whatever the top label and
            // bottom buttons leave.
            Controls.Add(userLabel);
            Controls.Add(buttons);
            CancelButton = cancelButton;
            ClientSize = new Size(720, 320);
            Text = "Select Treatment";
        }

        private void select()
        {
            // Without a current treatment row nothing happens, and the dialog stays open.
            var treatment = treatmentsGrid.CurrentRow == null ? null : treatmentsGrid.CurrentRow.DataBoundItem as ITreatmentSelectionRecord;
            if (treatment == null) return;
            _presenter.SelectedTreatment = treatment;
            // Setting DialogResult closes the modal dialog.
            DialogResult = DialogResult.OK;
        }
    }
}

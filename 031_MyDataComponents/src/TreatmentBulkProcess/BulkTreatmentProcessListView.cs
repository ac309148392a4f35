/*
 * A dialog whose grid is bound to the presenter's model, where the user ticks rows in a Select
 * column and presses Process. The presenter carries out the ticked treatments and collects error
 * messages. The view then shows those messages, asks the presenter to rebuild its model, and
 * rebinds the grid to it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MyData.Components.TreatmentList;

namespace MyData.Components.TreatmentBulkProcess
{
    /// <summary>
    /// The category's treatments of the current financial year not yet carried out: Process turns
    /// the ticked ones into capital works on their assets and reports those that failed.
    /// </summary>
    public class BulkTreatmentProcessListView : XtraForm
    {
        private readonly IBulkTreatmentProcessListPresenter _presenter;
        private readonly DataGridView treatmentsGrid;

        public BulkTreatmentProcessListView(IBulkTreatmentProcessListPresenter presenter)
        {
            _presenter = presenter;
            treatmentsGrid = TreatmentGrid.Create("treatmentsGrid");
            // The shared grid starts read-only. Turning that off here and locking every column but
            // Select leaves only the tick box editable.
            treatmentsGrid.ReadOnly = false;
            treatmentsGrid.DataSource = presenter.Model;
            // Runs after every binding, including the rebinding in process, so newly generated
            // columns are locked again.
            treatmentsGrid.DataBindingComplete += delegate
            {
                foreach (DataGridViewColumn column in treatmentsGrid.Columns)
                    column.ReadOnly = column.DataPropertyName != "Select";
            };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.RightToLeft };
            var closeButton = new SimpleButton { Text = "Close", Name = "closeButton", DialogResult = DialogResult.Cancel };
            var processButton = new SimpleButton { Text = "Process", Name = "processButton" };
            processButton.Click += delegate { process(); };
            buttons.Controls.Add(closeButton);
            buttons.Controls.Add(processButton);
            Controls.Add(treatmentsGrid);
            Controls.Add(buttons);
            CancelButton = closeButton;
            ClientSize = new Size(820, 360);
            Text = "Bulk Treatment Process";
        }

        private void process()
        {
            // Commits a pending tick so the presenter sees it.
            treatmentsGrid.EndEdit();
            _presenter.BulkProcessTreatments();
            // Errors is read after processing and shown together, one per line. The model is
            // rebuilt whether or not anything failed.
            if (_presenter.Errors.Count > 0)
                _presenter.MessageService.ShowMessage("Bulk treatment process", string.Join(Environment.NewLine, _presenter.Errors),
                                                      MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            _presenter.CreateTreatmentSelectionRecord();
            // Rebinding picks up the model the presenter just rebuilt.
            treatmentsGrid.DataSource = _presenter.Model;
        }
    }
}

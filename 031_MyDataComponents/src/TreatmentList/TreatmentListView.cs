/*
 * Holds two pieces: a dialog listing an asset's treatments with a Revert button, and
 * TreatmentGrid, which builds the read-only, single-row grid the treatment dialogs share. Revert
 * hands the current row to the presenter and asks it to revert. It then has the presenter rebuild
 * its model and rebinds the grid. Any exception along the way is shown as a warning instead of
 * escaping the click.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MyData.Components.TreatmentSelection;

namespace MyData.Components.TreatmentList
{
    /// <summary>
    /// The treatments of an asset (in-year capital works): Revert undoes the selected one, which
    /// must be the last one of the current financial year, restoring the asset as it was before.
    /// </summary>
    public class TreatmentListView : XtraForm
    {
        private readonly ITreatmentListViewPresenter _presenter;
        private readonly DataGridView treatmentsGrid;

        public TreatmentListView(ITreatmentListViewPresenter presenter)
        {
            _presenter = presenter;
            treatmentsGrid = TreatmentGrid.Create("treatmentsGrid");
            treatmentsGrid.DataSource = presenter.Model;
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.RightToLeft };
            var closeButton = new SimpleButton { Text = "Close", Name = "closeButton", DialogResult = DialogResult.Cancel };
            var revertButton = new SimpleButton { Text = "Revert", Name = "revertButton" };
            revertButton.Click += delegate { revert(); };
            buttons.Controls.Add(closeButton);
            buttons.Controls.Add(revertButton);
            Controls.Add(treatmentsGrid);
            Controls.Add(buttons);
            CancelButton = closeButton;
            ClientSize = new Size(720, 320);
            Text = "In-Year Treatments";
        }

        private void revert()
        {
            // With no row, or a row not bound to a treatment record, Revert does nothing.
            var treatment = treatmentsGrid.CurrentRow == null ? null : treatmentsGrid.CurrentRow.DataBoundItem as ITreatmentSelectionRecord;
            if (treatment == null) return;
            try
            {
                _presenter.SelectedTreatment = treatment;
                // The selection is set before the revert is asked for. If reverting throws, the
                // model is not rebuilt and the grid keeps its rows.
                _presenter.RevertTreatment();
                _presenter.CreateTreatmentSelectionRecord();
                // Rebinding picks up the model the presenter just rebuilt.
                treatmentsGrid.DataSource = _presenter.Model;
            }
            catch (Exception ex)
            {
                _presenter.MessageService.ShowMessage("Revert treatment", ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
        }
    }

    /// <summary>
    /// A read-only grid of treatment records, a row a treatment.
    /// </summary>
    internal static class TreatmentGrid
    {
        public static DataGridView Create(string name)
        {
            // MultiSelect off keeps a single current row, the one the dialogs act on.
            return new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false, ReadOnly = true,
                                      RowHeadersVisible = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false, Name = name };
        }
    }
}

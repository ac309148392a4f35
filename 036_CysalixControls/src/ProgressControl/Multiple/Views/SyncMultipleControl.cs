/*
 * Binds a grid to the presenter model's Items and drives one progress bar from the model's flags
 * and positions. Setting Presenter unhooks the old model's PropertyChanged, rebinds the grid,
 * hooks the new model and syncs the bar at once. A model change raised on any thread is marshalled
 * to the UI thread before the bar is touched. Dispose sets Presenter to null, so the model holds
 * no handler into a disposed control.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Cysalix.Controls.ProgressControl.Multiple.Models;
using DevExpress.XtraEditors;

namespace Cysalix.Controls.ProgressControl.Multiple.Views
{
    /// <summary>
    /// Shows the items of a <see cref="MultipleProgressBarPresenter"/>: one row per item with its
    /// status icon, name and message, and one bar for the running item (a moving bar for
    /// Marquee, the item's position for ProgressBar, none for None). The rows and the bar follow
    /// the presenter's model as the items report.
    /// </summary>
    public class SyncMultipleControl : XtraUserControl
    {
        private readonly DataGridView itemsGrid;
        private readonly DataGridViewTextBoxColumn nameColumn;
        private readonly ProgressBar progressBar;
        private MultipleProgressBarPresenter presenter;

        public SyncMultipleControl()
        {
            // AutoGenerateColumns is off, so only the three columns declared below show, each
            // bound by its DataPropertyName.
            itemsGrid = new DataGridView
            {
                Dock = DockStyle.Fill,
                AutoGenerateColumns = false,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                ReadOnly = true,
                RowHeadersVisible = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                Name = "itemsGrid"
            };
            itemsGrid.Columns.Add(new DataGridViewImageColumn { DataPropertyName = "IconBitmap", HeaderText = string.Empty, Width = 24, Name = "Icon" });
            nameColumn = new DataGridViewTextBoxColumn { DataPropertyName = "Name", HeaderText = "Item", Width = 150, Name = "Name" };
            itemsGrid.Columns.Add(nameColumn);
            itemsGrid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "Message", HeaderText = "Message", AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill, Name = "Message" });

            progressBar = new ProgressBar { Dock = DockStyle.Bottom, Height = 18, Visible = false, Name = "progressBar" };

            Controls.Add(itemsGrid);
            Controls.Add(progressBar);
        }

        [DefaultValue(null)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public MultipleProgressBarPresenter Presenter
        {
            get { return presenter; }
            set
            {
                // Unhooking before replacing stops the old model from calling this control after
                // it has moved on.
                if (presenter != null && presenter.Model != null)
                    presenter.Model.PropertyChanged -= model_PropertyChanged;

                presenter = value;
                // The grid is cleared when either the presenter or its model is missing.
                itemsGrid.DataSource = presenter == null || presenter.Model == null ? null : presenter.Model.Items;
                if (presenter != null && presenter.Model != null)
                {
                    presenter.Model.PropertyChanged += model_PropertyChanged;
                    // The bar is synced right away, because no event may come until the model next
                    // changes.
                    updateBar(presenter.Model);
                }
            }
        }

        public string ItemColumnCaption
        {
            get { return nameColumn.HeaderText; }
            set { nameColumn.HeaderText = value; }
        }

        public bool IsMarqueeBar
        {
            // Both flags are read back from the bar's visibility and style, not stored, so they
            // always match what is on screen.
            get { return progressBar.Visible && progressBar.Style == ProgressBarStyle.Marquee; }
            // Setting false hides the bar even when it is a continuous one; setting true shows the
            // marquee style.
            set { setBar(value, false); }
        }

        public bool IsProgressBar
        {
            get { return progressBar.Visible && progressBar.Style != ProgressBarStyle.Marquee; }
            // True shows a continuous bar; false hides the bar, whatever its style.
            set { setBar(false, value); }
        }

        public int ProgressBarMaximum
        {
            get { return progressBar.Maximum; }
            // Negative maxima are clamped to 0.
            set { progressBar.Maximum = Math.Max(0, value); }
        }

        private void setBar(bool marquee, bool progress)
        {
            // If both flags are true the marquee style wins, and the bar is visible when either
            // flag is set.
            progressBar.Style = marquee ? ProgressBarStyle.Marquee : ProgressBarStyle.Continuous;
            progressBar.Visible = marquee || progress;
        }

        private void model_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (InvokeRequired)
            {
                // BeginInvoke queues the call without waiting, so the reporting thread is not
                // blocked; the queued call comes back here on the UI thread, where InvokeRequired
                // is false.
                BeginInvoke(new PropertyChangedEventHandler(model_PropertyChanged), sender, e);
                return;
            }
            updateBar((MultipleProgressModel)sender);
        }

        private void updateBar(MultipleProgressModel model)
        {
            setBar(model.IsMarqueeBar, model.IsProgressBar);
            // The maximum is set first, so the clamp below uses the new one. E.g. with
            // TotalPositions 10, a CurrentPosition of 12 shows as 10 and -1 shows as the minimum.
            ProgressBarMaximum = model.TotalPositions;
            progressBar.Value = Math.Max(progressBar.Minimum, Math.Min(model.CurrentPosition, progressBar.Maximum));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Goes through the setter so the model's handler is removed.
                Presenter = null;
            }
            base.Dispose(disposing);
        }
    }
}

/*
 * A passive WinForms view driven by EditPatternPresenter, which is created with the control and
 * started from OnLoad; the presenter hands the pattern in through SetDataObject. The code and
 * description boxes write straight into that pattern on every change. The grid shows wrappers of
 * the pattern's states, which refreshStates rebuilds in ascending condition score after each load
 * or state button. Every rebuild and every committed cell edit raises GraphDataChanged, and
 * listeners read the curve points back through GraphDataPoints. Save and Cancel go to the
 * presenter, and SaveClicked or CancelClicked is raised afterwards in every case.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Cysalix.Controls.Toolkit;
using DevExpress.XtraEditors;
using MyData.Components.ValuationPatterns.Data.Interfaces;
using MyData.Components.ValuationPatterns.Views.DataWrapper;
using MyData.Components.ValuationPatterns.Views.DegradationCurveViewer;

namespace MyData.Components.ValuationPatterns.Views.EditPattern
{
    /// <summary>
    /// Edits a valuation pattern (matrix): its code, description and states, one row a condition
    /// score with its condition and the remaining useful life and written down value (in percent)
    /// it gives. States are added, deleted, and made more or less severe; Save stores the pattern
    /// when it is valid, Cancel reloads what was stored. Each change of the states is reported
    /// (GraphDataChanged) so the degradation curves follow them.
    /// </summary>
    public class EditPatternUserControl : XtraUserControl, IEditPatternView
    {
        private readonly EditPatternPresenter presenter;
        private readonly TextEdit patternCodeTB;
        private readonly TextEdit descriptionTB;
        private readonly DataGridView statesGrid;
        private readonly BindingList<PatternStateWrapper> states = new BindingList<PatternStateWrapper>();
        /// <summary>
        /// Null until SetDataObject runs; the text handlers, GraphDataPoints, save and cancel test
        /// it before use.
        /// </summary>
        private IValuationPattern pattern;

        public event EventHandler CancelClicked;
        public event EventHandler<SaveEventArgs> SaveClicked;
        public event EventHandler GraphDataChanged;

        public EditPatternUserControl()
        {
            presenter = new EditPatternPresenter(this);
            patternCodeTB = new TextEdit { Dock = DockStyle.Top, Name = "patternCodeTB" };
            // Setting the boxes in SetDataObject fires these handlers too, which writes the
            // pattern's own values back into it.
            patternCodeTB.EditValueChanged += delegate { if (pattern != null) pattern.PatternCode = patternCodeTB.Text; };
            descriptionTB = new TextEdit { Dock = DockStyle.Top, Name = "descriptionTB" };
            descriptionTB.EditValueChanged += delegate { if (pattern != null) pattern.Description = descriptionTB.Text; };

            // Rows cannot be added in the grid itself, so new states come only from the Add state
            // button; AutoGenerateColumns is off, so only the four columns below appear.
            statesGrid = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, RowHeadersVisible = false, AutoGenerateColumns = false, Name = "statesGrid" };
            statesGrid.Columns.Add(column("ConditionScore", "SPI"));
            statesGrid.Columns.Add(column("Condition", "Condition"));
            statesGrid.Columns.Add(column("RULResult", "RUL %"));
            statesGrid.Columns.Add(column("WDVResult", "WDV %"));
            statesGrid.DataSource = states;
            // A cell edit only raises GraphDataChanged and does not rebuild the list, so a row
            // whose score changed stays where it was until the next refresh.
            statesGrid.CellValueChanged += delegate { onGraphDataChanged(); };

            var stateButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true };
            stateButtons.Controls.Add(button("Add state", "addStateButton", delegate { presenter.AddState(); refreshStates(); }));
            // selectedState is null when the grid has no current row and is passed on unchanged.
            stateButtons.Controls.Add(button("Delete state", "deleteStateButton", delegate { presenter.DeleteState(selectedState); refreshStates(); }));
            stateButtons.Controls.Add(button("More severe", "increaseButton", delegate { presenter.IncreaseSeverity(selectedState); refreshStates(); }));
            stateButtons.Controls.Add(button("Less severe", "decreaseButton", delegate { presenter.DecreaseSeverity(selectedState); refreshStates(); }));
            // With RightToLeft, Cancel, which is added first, sits at the right edge and Save sits
            // to its left.
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.Add(button("Cancel", "cancelButton", delegate { cancel(); }));
            buttons.Controls.Add(button("Save", "saveButton", delegate { save(); }));

            // Docking runs from the last added control back. The Save/Cancel row takes the bottom
            // and the state buttons sit above it. The code label and box, then the description
            // label and box, stack from the top. The grid was added first, so it fills the space
            // left.
            Controls.Add(statesGrid);
            Controls.Add(descriptionTB);
            Controls.Add(new LabelControl { Text = "Description", Dock = DockStyle.Top });
            Controls.Add(patternCodeTB);
            Controls.Add(new LabelControl { Text = "Matrix code", Dock = DockStyle.Top });
            Controls.Add(stateButtons);
            Controls.Add(buttons);
        }

        private static DataGridViewColumn column(string property, string header)
        {
            return new DataGridViewTextBoxColumn { DataPropertyName = property, HeaderText = header, Name = property };
        }

        private static SimpleButton button(string text, string name, EventHandler click)
        {
            var result = new SimpleButton { Text = text, Name = name, AutoSize = true };
            result.Click += click;
            return result;
        }

        [Browsable(false)]
        public object DataObjectID
        {
            // The id goes straight to the presenter; Browsable(false) hides it from the designer's
            // property grid.
            get { return presenter.ValuationPatternID; }
            set { presenter.ValuationPatternID = value; }
        }

        /// <summary>
        /// The points of the degradation curves for the states as they are now, or null while the
        /// pattern is not valid.
        /// </summary>
        [Browsable(false)]
        public IList<DegradationPoint> GraphDataPoints
        {
            // Returns null only while no pattern has been set; otherwise the presenter builds the
            // points.
            get { return pattern == null ? null : presenter.GraphDataPoints(); }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The presenter is not started inside the designer, so no data is loaded at design
            // time.
            if (DesignMode) return;
            presenter.OnViewReady();
        }

        public void SetDataObject(IValuationPattern combination)
        {
            pattern = combination;
            // The pattern must not be null, because it is read at once.
            patternCodeTB.Text = pattern.PatternCode;
            descriptionTB.Text = pattern.Description;
            refreshStates();
        }

        public void ShowDegradationGraph(IEnumerable<DegradationPoint> points)
        {
            // The points are not used here; raising GraphDataChanged makes listeners read
            // GraphDataPoints again.
            onGraphDataChanged();
        }

        private IValuationPatternState selectedState
        {
            get
            {
                var row = statesGrid.CurrentRow;
                // DataBoundItem is the wrapper bound to the current row, and it is unwrapped to
                // its state.
                return row == null ? null : ((PatternStateWrapper)row.DataBoundItem).PatternState;
            }
        }

        private void refreshStates()
        {
            states.Clear();
            // Scores 3, 1, 2 are listed as 1, 2, 3. The grid follows the BindingList as it is
            // cleared and refilled, and GraphDataChanged is raised once at the end.
            foreach (var state in pattern.States.OrderBy(s => s.ConditionScore))
                states.Add(new PatternStateWrapper(state));
            onGraphDataChanged();
        }

        private void onGraphDataChanged()
        {
            if (GraphDataChanged != null)
                GraphDataChanged(this, EventArgs.Empty);
        }

        private void save()
        {
            // EndEdit commits a cell still being edited, so its value reaches the state before
            // Save runs.
            statesGrid.EndEdit();
            // With no pattern, saved is false and no message is shown; a failed Save lists the
            // pattern's error messages one per line.
            var saved = pattern != null && presenter.Save();
            if (!saved && pattern != null)
                XtraMessageBox.Show(this, string.Join(Environment.NewLine, ((Cysalix.Data.Entity.Validation.ISupportValidation)pattern).ErrorMessages),
                                    "The matrix is not valid", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            // SaveClicked is raised whether or not the save succeeded, and it carries the result.
            if (SaveClicked != null)
                SaveClicked(this, new SaveEventArgs(saved));
        }

        private void cancel()
        {
            // CancelClicked is raised even when no pattern is loaded.
            if (pattern != null)
                presenter.Cancel();
            if (CancelClicked != null)
                CancelClicked(this, EventArgs.Empty);
        }
    }
}

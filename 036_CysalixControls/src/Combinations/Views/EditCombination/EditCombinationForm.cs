/*
 * Edits one combination through its own persistence manager: setting DataObjectID opens a fresh
 * manager, loads the combination by ID or creates a new one, and SetDataObject fills the
 * description box, parameter list and states grid. Every edit is written straight into the
 * combination; adding or removing a parameter rebuilds the list and the whole grid, while adding
 * or removing a state touches one row. Save commits the manager's changes only when validation
 * passes, and the manager lives until it is replaced or the form is disposed.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Cysalix.Controls.Combinations.Interfaces;
using Cysalix.Data.Entity.Validation;
using DevExpress.XtraEditors;

namespace Cysalix.Controls.Combinations.Views.EditCombination
{
    /// <summary>
    /// Edits a combination: its description, its parameters (added by name, removed by
    /// selection) and its states, one row a state with a value for each parameter and the
    /// result. OK saves the combination when it is valid and otherwise lists what is wrong;
    /// Cancel drops the changes.
    /// </summary>
    public class EditCombinationForm : XtraForm, IEditCombinationView
    {
        private readonly TextEdit descriptionTB;
        private readonly TextEdit parameterNameTB;
        private readonly ListBox parametersList;
        private readonly DataGridView statesGrid;
        /// <summary>
        /// Owned by the form: disposed when DataObjectID replaces it or when the form is disposed.
        /// </summary>
        private IDisposable persistenceManager;
        private ICombination combination;
        /// <summary>
        /// The ID last asked for, reported by DataObjectID only while no combination is loaded.
        /// </summary>
        private object dataObjectID;

        public EditCombinationForm()
        {
            descriptionTB = new TextEdit { Dock = DockStyle.Top, Name = "descriptionTB" };
            // Also fires when SetDataObject sets the text, writing the same description back;
            // before any combination is loaded it does nothing.
            descriptionTB.EditValueChanged += delegate { if (combination != null) combination.Description = descriptionTB.Text; };

            var parametersPanel = new PanelControl { Dock = DockStyle.Left, Width = 170 };
            parametersList = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false, DisplayMember = "Name", Name = "parametersList" };
            parameterNameTB = new TextEdit { Dock = DockStyle.Top, Name = "parameterNameTB" };
            var parameterButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true };
            parameterButtons.Controls.Add(button("Add parameter", "addParameterButton", delegate { addParameter(); }));
            parameterButtons.Controls.Add(button("Remove parameter", "removeParameterButton", delegate { removeParameter(); }));
            parametersPanel.Controls.Add(parametersList);
            parametersPanel.Controls.Add(parameterNameTB);
            parametersPanel.Controls.Add(parameterButtons);

            statesGrid = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, RowHeadersVisible = false, Name = "statesGrid" };
            statesGrid.CellValueChanged += statesGrid_CellValueChanged;

            // Right-to-left flow puts the first added button, Cancel, at the right edge, then OK,
            // Remove state and Add state to its left.
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.RightToLeft };
            var cancelButton = new SimpleButton { Text = "Cancel", DialogResult = DialogResult.Cancel, Name = "cancelButton" };
            buttons.Controls.Add(cancelButton);
            buttons.Controls.Add(button("OK", "okButton", delegate { save(); }));
            buttons.Controls.Add(button("Remove state", "removeStateButton", delegate { removeState(); }));
            buttons.Controls.Add(button("Add state", "addStateButton", delegate { addState(); }));

            // The Fill grid is added first so it takes the space the docked description box,
            // parameter panel and buttons leave.
            Controls.Add(statesGrid);
            Controls.Add(parametersPanel);
            Controls.Add(descriptionTB);
            Controls.Add(buttons);
            CancelButton = cancelButton;
            ClientSize = new Size(640, 400);
            StartPosition = FormStartPosition.CenterParent;
            Text = "Edit combination";
        }

        private static SimpleButton button(string text, string name, EventHandler click)
        {
            var result = new SimpleButton { Text = text, Name = name, AutoSize = true };
            result.Click += click;
            return result;
        }

        /// <summary>
        /// The ID of the combination to edit; null makes a new one.
        /// </summary>
        public object DataObjectID
        {
            // Once a combination is loaded, its own UniqueId is reported, not the value passed in.
            get { return combination == null ? dataObjectID : combination.UniqueId; }
            set
            {
                dataObjectID = value;
                var manager = CombinationManager.CombinationEntityManager;
                // The previous manager is disposed before a new one is made, so one form never
                // holds two.
                closePersistenceManager();
                persistenceManager = manager.EntityFactory.CreatePersistenceManager();
                // Null asks the factory for a new combination described as New combination.
                SetDataObject(value == null
                    ? manager.EntityFactory.CreateCombination(persistenceManager, "New combination")
                    : manager.GetObjectByID<ICombination>(persistenceManager, value));
            }
        }

        public void SetDataObject(ICombination combination)
        {
            this.combination = combination;
            descriptionTB.Text = combination.Description;
            refreshParameters();
        }

        /// <summary>
        /// The states table: a column a parameter, then the result; the row's tag is its state.
        /// </summary>
        private void refreshParameters()
        {
            parametersList.DataSource = null;
            // The list is reset to null first so the new list of parameters is bound afresh.
            parametersList.DataSource = combination.Parameters.ToList();
            // Clearing the columns also removes every row, which is why each state is added again
            // below.
            statesGrid.Columns.Clear();
            // Each parameter column keeps its parameter in Tag; the Result column has none, and
            // that null tag is how the other methods tell it apart.
            foreach (var parameter in combination.Parameters)
                statesGrid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = parameter.Name, Tag = parameter });
            statesGrid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Result", Name = "Result" });
            foreach (var state in combination.CombinationStates) addRow(state);
        }

        private void addRow(ICombinationState state)
        {
            // Example: parameters Width and Length give columns Width, Length, Result, and a state
            // with Wide, Short and result High fills the row in that order.
            var row = statesGrid.Rows[statesGrid.Rows.Add()];
            // The tag is set before the cells, so the CellValueChanged events these assignments
            // raise find the state and write the same values back.
            row.Tag = state;
            foreach (DataGridViewColumn column in statesGrid.Columns)
            {
                var parameter = column.Tag as IParameter;
                row.Cells[column.Index].Value = parameter == null ? state.Result : state[parameter].Value;
            }
        }

        private void statesGrid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Header cells have a negative row index.
            if (e.RowIndex < 0) return;
            var state = statesGrid.Rows[e.RowIndex].Tag as ICombinationState;
            if (state == null) return;
            // Convert.ToString turns a cleared cell into an empty string, so the state gets empty
            // text, not null.
            var value = Convert.ToString(statesGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
            var parameter = statesGrid.Columns[e.ColumnIndex].Tag as IParameter;
            if (parameter == null) state.Result = value;
            else state[parameter].Value = value;
        }

        private void addParameter()
        {
            var name = parameterNameTB.Text.Trim();
            // Names are trimmed, and a blank name adds nothing.
            if (name.Length == 0) return;
            combination.AddParameter().Name = name;
            parameterNameTB.Text = string.Empty;
            // The rebuild adds the new parameter's column to the grid.
            refreshParameters();
        }

        private void removeParameter()
        {
            var parameter = parametersList.SelectedItem as IParameter;
            if (parameter == null) return;
            combination.RemoveParameter(parameter);
            refreshParameters();
        }

        private void addState()
        {
            // Appends one row without rebuilding the grid.
            addRow(combination.AddCombinationState());
        }

        private void removeState()
        {
            if (statesGrid.CurrentRow == null) return;
            // Every row carries its state in Tag, set by addRow.
            var state = (ICombinationState)statesGrid.CurrentRow.Tag;
            combination.RemoveCombinationState(state);
            // The state is removed from the combination before its row leaves the grid.
            statesGrid.Rows.Remove(statesGrid.CurrentRow);
        }

        private void save()
        {
            // Commits a cell still being edited so its value reaches the state before validation.
            statesGrid.EndEdit();
            var validation = combination as ISupportValidation;
            // A combination that doesn't implement ISupportValidation is committed without a
            // check.
            if (validation != null && !validation.IsValid)
            {
                // The form stays open, listing one error per line, and nothing is committed.
                XtraMessageBox.Show(this, string.Join(Environment.NewLine, validation.ErrorMessages), "Please fix the errors", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Commits through the manager that loaded or created this combination; setting
            // DialogResult then closes the dialog.
            CombinationManager.CombinationEntityManager.EntityFactory.CommitChanges(persistenceManager);
            DialogResult = DialogResult.OK;
        }

        private void closePersistenceManager()
        {
            if (persistenceManager == null) return;
            persistenceManager.Dispose();
            persistenceManager = null;
        }

        protected override void Dispose(bool disposing)
        {
            // The manager is disposed only on explicit disposal, not from a finalizer.
            if (disposing) closePersistenceManager();
            base.Dispose(disposing);
        }
    }
}

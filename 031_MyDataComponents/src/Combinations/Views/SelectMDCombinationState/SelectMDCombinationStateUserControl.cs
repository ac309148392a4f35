/*
 * Shows the states of one combination in a read-only grid, with a column per parameter plus
 * Result, and keeps each row's state in its Tag. Add, Edit and Delete all change the combination
 * through the mapper, save it, and then rebuild the grid from the combination's states; the grid
 * itself is never edited in place. Every state added, edited or deleted is collected for the host
 * in ChangedCombinationStates. Setting CombinationMapper is what first fills the grid, and every
 * button needs it to be set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Cysalix.Controls.Combinations.Interfaces;
using Cysalix.Controls.Combinations.Views.SelectCombinationState;
using Cysalix.Data.Entity;
using DevExpress.XtraEditors;
using MyData.Components.Combinations.Data;
using MyData.Components.Combinations.Views.EditMDCombinationState;

namespace MyData.Components.Combinations.Views.SelectMDCombinationState
{
    /// <summary>
    /// The states of a form's combination: a row a state with the value of each parameter (a
    /// column a field of the form) and the result. Add makes a state and Edit changes the selected
    /// one in the state editor, Delete removes it; the states changed are kept.
    /// </summary>
    public class SelectMDCombinationStateUserControl : XtraUserControl, ISelectCombinationStateView
    {
        private readonly DataGridView statesGrid;
        /// <summary>
        /// States are kept in the order they were first changed; changed() skips states already
        /// listed.
        /// </summary>
        private readonly List<ICombinationState> changedCombinationStates = new List<ICombinationState>();
        private ICombinationMapper combinationMapper;

        public SelectMDCombinationStateUserControl()
        {
            statesGrid = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, ReadOnly = true, RowHeadersVisible = false,
                                            SelectionMode = DataGridViewSelectionMode.FullRowSelect, Name = "statesGrid" };
            statesGrid.DoubleClick += delegate { editSelected(); };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Right, AutoSize = true, FlowDirection = FlowDirection.TopDown };
            buttons.Controls.Add(button("Add", "addButton", delegate { add(); }));
            buttons.Controls.Add(button("Edit", "editButton", delegate { editSelected(); }));
            buttons.Controls.Add(button("Delete", "deleteButton", delegate { deleteSelected(); }));
            Controls.Add(statesGrid);
            Controls.Add(buttons);
        }

        private static SimpleButton button(string text, string name, EventHandler click)
        {
            var result = new SimpleButton { Text = text, Name = name };
            result.Click += click;
            return result;
        }

        [Bindable(false)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ICombinationMapper CombinationMapper
        {
            get { return combinationMapper; }
            set
            {
                // The field is set before SetData runs, because SetData reads the columns from it.
                combinationMapper = value;
                if (value != null) SetData(value.CombinationObject.CombinationStates);
            }
        }

        /// <summary>
        /// The states added, edited or deleted here.
        /// </summary>
        public IEnumerable<ICombinationState> ChangedCombinationStates
        {
            get { return changedCombinationStates; }
        }

        object ISelectCombinationStateView.CombinationID
        {
            get { return combinationMapper == null ? null : combinationMapper.CombinationObject.UniqueId; }
            // The combination always comes from the mapper, so it cannot be set by ID.
            set { throw new NotSupportedException(); }
        }

        public void SetData(IEnumerable<ICombinationState> combinationStates)
        {
            // Columns and rows are rebuilt from scratch on every call, so parameters added or
            // removed since the last call appear correctly.
            statesGrid.Columns.Clear();
            statesGrid.Rows.Clear();
            var parameters = combinationMapper.ParameterMappers.ToList();
            foreach (var parameter in parameters)
                statesGrid.Columns.Add(parameter.ParameterObject.Name, parameter.ParameterFieldItem.Description);
            // The result column needs an MDCombination for its header text.
            statesGrid.Columns.Add("Result", ((MDCombination)combinationMapper).ResultFieldItem.Description);
            foreach (var state in combinationStates)
            {
                var row = statesGrid.Rows[statesGrid.Rows.Add()];
                row.Tag = state;
                for (int i = 0; i < parameters.Count; i++)
                    row.Cells[i].Value = state[parameters[i].ParameterObject].Value;
                row.Cells[parameters.Count].Value = state.Result;
            }
        }

        public DialogResult ShowEditCombinationStateForm(object combinationStateID)
        {
            // The state editor gets the same mapper instance, so its Save and Reload act on the
            // combination shown here.
            using (var form = new EditMDCombinationStateForm())
            {
                form.CombinationMapper = combinationMapper;
                form.DataObjectID = combinationStateID;
                return form.ShowDialog(this);
            }
        }

        private ICombinationState selected
        {
            // CurrentRow is null on an empty grid, so callers get null rather than an exception.
            get { return statesGrid.CurrentRow == null ? null : (ICombinationState)statesGrid.CurrentRow.Tag; }
        }

        private void add()
        {
            // The new state is saved before the editor opens, because the editor finds the state
            // by its ID within the combination.
            var state = combinationMapper.CombinationObject.AddCombinationState();
            ((IPersistenceObject)combinationMapper).Save();
            // If the editor closes with OK, the state is recorded as changed. Any other result
            // removes the new state again and saves that removal.
            if (ShowEditCombinationStateForm(state.UniqueId) == DialogResult.OK)
                changed(state);
            else
                remove(state);
        }

        private void editSelected()
        {
            var state = selected;
            // Only an OK close records the state as changed.
            if (state != null && ShowEditCombinationStateForm(state.UniqueId) == DialogResult.OK)
                changed(state);
        }

        private void deleteSelected()
        {
            var state = selected;
            if (state == null) return;
            // Nothing is deleted unless the user answers Yes.
            if (XtraMessageBox.Show(this, "Delete the selected state?", "Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            remove(state);
            // A deleted state is still reported as changed, even though it is no longer in the
            // combination.
            changedCombinationStates.Add(state);
        }

        private void remove(ICombinationState state)
        {
            // The removal is saved at once and the grid is rebuilt.
            combinationMapper.CombinationObject.RemoveCombinationState(state);
            ((IPersistenceObject)combinationMapper).Save();
            SetData(combinationMapper.CombinationObject.CombinationStates);
        }

        private void changed(ICombinationState state)
        {
            // The grid is refreshed even when the state was already listed.
            if (!changedCombinationStates.Contains(state)) changedCombinationStates.Add(state);
            SetData(combinationMapper.CombinationObject.CombinationStates);
        }
    }
}

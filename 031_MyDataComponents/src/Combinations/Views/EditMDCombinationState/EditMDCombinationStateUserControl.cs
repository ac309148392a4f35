/*
 * Builds, on load, one labelled text box for each parameter of the chosen combination state plus
 * one for its result, and on Save writes the boxes back into the state. CombinationMapper and
 * CombinationStateID must be set before the control loads, because OnLoad finds the state by ID
 * and builds the editors only once. Save validates through the mapper when the mapper supports
 * validation, then stores the whole combination. Cancel reloads the mapper, dropping edits held in
 * memory. Both raise an event so the host can react.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Cysalix.Controls.Combinations.Interfaces;
using Cysalix.Controls.Toolkit;
using Cysalix.Data.Entity;
using DevExpress.XtraEditors;
using MyData.Components.Combinations.Data;

namespace MyData.Components.Combinations.Views.EditMDCombinationState
{
    /// <summary>
    /// Edits one state of a form's combination: the value of each parameter (by the field it
    /// stands for) and the result the state gives. Save stores the combination, Cancel reloads it.
    /// </summary>
    public class EditMDCombinationStateUserControl : XtraUserControl
    {
        private readonly TableLayoutPanel valuesPanel;
        /// <summary>
        /// Maps each parameter to its editor, so save can write every value back to the same
        /// parameter.
        /// </summary>
        private readonly Dictionary<IParameter, TextEdit> parameterEdits = new Dictionary<IParameter, TextEdit>();
        private readonly TextEdit resultTB = new TextEdit { Name = "resultTB", Dock = DockStyle.Fill };
        private ICombinationState state;

        public event EventHandler CancelClicked;
        public event EventHandler<SaveEventArgs> SaveClicked;

        public EditMDCombinationStateUserControl()
        {
            valuesPanel = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true, Name = "valuesPanel" };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.RightToLeft };
            var cancelButton = new SimpleButton { Text = "Cancel", Name = "cancelButton" };
            cancelButton.Click += delegate { cancel(); };
            var saveButton = new SimpleButton { Text = "Save", Name = "saveButton" };
            saveButton.Click += delegate { save(); };
            buttons.Controls.Add(cancelButton);
            buttons.Controls.Add(saveButton);
            Controls.Add(valuesPanel);
            Controls.Add(buttons);
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ICombinationMapper CombinationMapper { get; set; }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object CombinationStateID { get; set; }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // If there is no mapper, or no state has the given ID, the panel stays empty and state
            // stays null.
            if (CombinationMapper == null) return;
            state = CombinationMapper.CombinationObject.CombinationStates.FirstOrDefault(s => Equals(s.UniqueId, CombinationStateID));
            if (state == null) return;
            foreach (var mapper in CombinationMapper.ParameterMappers)
            {
                // Each editor starts with the state's current value for its parameter.
                var edit = new TextEdit { Dock = DockStyle.Fill, Text = state[mapper.ParameterObject].Value, Name = mapper.ParameterObject.Name };
                parameterEdits.Add(mapper.ParameterObject, edit);
                valuesPanel.Controls.Add(new LabelControl { Text = mapper.ParameterFieldItem.Description, AutoSize = true });
                valuesPanel.Controls.Add(edit);
            }
            resultTB.Text = state.Result;
            // The mapper must be an MDCombination here, because the result's label comes from its
            // ResultFieldItem.
            valuesPanel.Controls.Add(new LabelControl { Text = ((MDCombination)CombinationMapper).ResultFieldItem.Description, AutoSize = true });
            valuesPanel.Controls.Add(resultTB);
        }

        private void save()
        {
            bool saved = false;
            if (state != null)
            {
                // Values are written into the state before validation runs, so a failed validation
                // still leaves the edits in the in-memory state.
                foreach (var pair in parameterEdits)
                    state[pair.Key].Value = pair.Value.Text;
                state.Result = resultTB.Text;
                var validation = CombinationMapper as Cysalix.Data.Entity.Validation.ISupportValidation;
                if (validation == null || validation.IsValid)
                {
                    ((IPersistenceObject)CombinationMapper).Save();
                    saved = true;
                }
                else
                {
                    XtraMessageBox.Show(this, string.Join(Environment.NewLine, validation.ErrorMessages), "Please fix the errors", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            // This is raised on every Save click. saved is false when the state was missing or
            // validation failed, so the host can tell a stored state from one that was not.
            if (SaveClicked != null)
                SaveClicked(this, new SaveEventArgs(saved));
        }

        private void cancel()
        {
            if (CombinationMapper != null)
                ((IPersistenceObject)CombinationMapper).Reload();
            if (CancelClicked != null)
                CancelClicked(this, EventArgs.Empty);
        }
    }
}

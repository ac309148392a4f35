/*
 * Shows the variable manager's entries in a grid whose only editable column is Value, and writes
 * edits back on Save. A snapshot of the values as loaded, keyed by Key, is taken in the
 * constructor. Save compares each row with that snapshot to find changed rows, pushes them through
 * UpdatePlugin and puts refused ones back to their snapshot value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using MyData.Components.Services;

namespace MyData.VariableManager
{
    /// <summary>
    /// The system variables: every key the parts registered with the variable manager (but the
    /// internal ones) with its value, description and part; Save writes the changed values of the
    /// keys that are not protected.
    /// </summary>
    internal class VariableManagerView : MyData.Components.Control.MyDataBaseForm
    {
        private readonly IVariableManagerService _variableManagerService;
        /// <summary>
        /// Snapshot of each key's value, updated only for values that were saved; it is Save's
        /// reference for "changed" and for rolling back.
        /// </summary>
        private readonly Dictionary<string, string> _loadedValues;
        /// <summary>
        /// Wraps the same VariableEntity objects the snapshot was built from, so an edit in the
        /// grid changes the entity itself and not the snapshot.
        /// </summary>
        private readonly BindingList<VariableEntity> _variables;
        private readonly GridControl gridControlVariables = new GridControl();
        private readonly GridView gridView1 = new GridView();

        public VariableManagerView(IVariableManagerService variableManagerService)
        {
            _variableManagerService = variableManagerService;
            var variables = variableManagerService.GetAllValues().Where(variable => !variable.IsInternal).OrderBy(variable => variable.Key).ToList();
            // ToDictionary throws on a repeated key, so the service must return each non-internal
            // key only once.
            _loadedValues = variables.ToDictionary(variable => variable.Key, variable => variable.Value);
            _variables = new BindingList<VariableEntity>(variables);
            Text = "System Variables";
            ClientSize = new System.Drawing.Size(760, 520);

            gridControlVariables.Dock = DockStyle.Fill;
            gridControlVariables.MainView = gridView1;
            gridControlVariables.ViewCollection.Add(gridView1);
            gridView1.GridControl = gridControlVariables;
            gridView1.Columns.AddRange(new[]
            {
                Column("Key", "Key", false), Column("Value", "Value", true), Column("Description", "Description", false), Column("PluginName", "Part", false)
            });
            gridControlVariables.DataSource = _variables;

            // With RightToLeft flow, Close is added first and ends up at the right edge, with Save
            // to its left.
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 34 };
            var close = new SimpleButton { Text = "Close", Width = 90 };
            close.Click += (sender, e) => Close();
            var save = new SimpleButton { Text = "Save", Width = 90 };
            save.Click += (sender, e) => Save();
            buttons.Controls.Add(close);
            buttons.Controls.Add(save);

            Controls.Add(gridControlVariables);
            Controls.Add(buttons);
        }

        private static GridColumn Column(string fieldName, string caption, bool editable)
        {
            var column = new GridColumn { FieldName = fieldName, Caption = caption, Visible = true };
            column.OptionsColumn.AllowEdit = editable;
            return column;
        }

        /// <summary>
        /// Writes the values changed since the view opened; a protected key keeps its value.
        /// </summary>
        private void Save()
        {
            var refused = new List<string>();
            // Plain string comparison: a value edited and then typed back to its old text counts
            // as unchanged and is not sent.
            foreach (var variable in _variables.Where(variable => variable.Value != _loadedValues[variable.Key]))
            {
                // Protected keys can still be edited in the grid; because of the short-circuit
                // they never reach UpdatePlugin and are reported as refused.
                if (variable.IsProtected || !_variableManagerService.UpdatePlugin(variable.Key, variable.Value))
                {
                    refused.Add(variable.Key);
                    // The grid value is set back to the snapshot, so the screen shows what is
                    // actually stored.
                    variable.Value = _loadedValues[variable.Key];
                    continue;
                }
                // The snapshot moves on, so a later Save does not send this value again.
                _loadedValues[variable.Key] = variable.Value;
            }
            _variableManagerService.RefreshCache();
            // Needed so that values put back above show in the grid.
            gridControlVariables.RefreshDataSource();
            if (refused.Count > 0)
            {
                MessageBox.Show(this, "These values were not changed: " + string.Join(", ", refused), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}

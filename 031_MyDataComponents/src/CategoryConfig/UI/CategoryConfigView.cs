/*
 * Builds a grid of category configuration models taken from the presenter. It has a read-only name
 * column, one check box column per permission flag, a plug-in combo and a web service mode combo.
 * The flags and mode are bound to the model. The plug-in column is unbound: it is filled with
 * plug-in display names after each data binding, and the cell change handler turns its edits back
 * into plug-in objects on the model.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MyData.Components.Control;
using MyData.Components.Services;
using MyData.SupportedPlugin.CreateNew;

namespace MyData.Components.CategoryConfig.UI
{
    /// <summary>
    /// The category configuration grid: per asset category, what users may do (create, update,
    /// delete or dispose, exchange data), the plug-in that adds its records and what the web
    /// service offers of it. OK keeps the changes, which the presenter then saves.
    /// </summary>
    public class CategoryConfigView : MyDataBaseForm
    {
        private readonly ICategoryConfigPresenter presenter;
        private readonly ISupportsCreateNew[] plugins;
        private readonly DataGridView grid = new DataGridView
        {
            Name = "gridCategories", Dock = DockStyle.Fill, AutoGenerateColumns = false, AllowUserToAddRows = false,
            AllowUserToDeleteRows = false, RowHeadersVisible = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect
        };
        private readonly SimpleButton buttonOK = new SimpleButton { Name = "buttonOK", Text = "OK", DialogResult = DialogResult.OK };
        private readonly SimpleButton buttonCancel = new SimpleButton { Name = "buttonCancel", Text = "Cancel", DialogResult = DialogResult.Cancel };

        public CategoryConfigView(ICategoryConfigPresenter presenter, ISupportsCreateNew[] plugins)
        {
            this.presenter = presenter;
            // A null plug-in array is treated as empty, which leaves the combo with no choices and
            // every lookup without a match.
            this.plugins = plugins ?? new ISupportsCreateNew[0];
            Text = "Category Configuration";
            ClientSize = new Size(820, 420);

            grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "CategoryDisplayName", DataPropertyName = "CategoryDisplayName", HeaderText = "Asset Category", ReadOnly = true, Width = 180 });
            foreach (var flag in new[] { "AllowCreate", "AllowUpdate", "AllowDeleteOrDispose", "AllowDataExchange" })
            {
                // The header drops the "Allow" prefix: AllowDeleteOrDispose becomes "Delete /
                // Dispose", AllowDataExchange becomes "Data Exchange" and AllowCreate becomes
                // "Create".
                grid.Columns.Add(new DataGridViewCheckBoxColumn { Name = flag, DataPropertyName = flag, HeaderText = flag.Substring(5).Replace("OrDispose", " / Dispose").Replace("DataExchange", "Data Exchange"), Width = 90 });
            }
            // This column has no DataPropertyName, because the cell holds a display name rather
            // than the plug-in itself; showPlugins sets it and grid_CellValueChanged reads it
            // back.
            var pluginColumn = new DataGridViewComboBoxColumn { Name = "MasterPlugin", HeaderText = "Add New Plug-in", Width = 180 };
            pluginColumn.Items.AddRange(this.plugins.Select(plugin => (object)plugin.DisplayName).ToArray());
            grid.Columns.Add(pluginColumn);
            var modeColumn = new DataGridViewComboBoxColumn { Name = "WebserviceCategoryMode", DataPropertyName = "WebserviceCategoryMode", HeaderText = "Web Service", ValueType = typeof(WebserviceCategoryMode), Width = 120 };
            modeColumn.Items.AddRange(presenter.WebserviceCategoryModeOptions.Cast<object>().ToArray());
            grid.Columns.Add(modeColumn);

            grid.DataSource = presenter.CategoryConfigModels;
            grid.DataBindingComplete += (s, e) => showPlugins();
            grid.CellValueChanged += grid_CellValueChanged;
            // Committing a dirty cell at once raises CellValueChanged as soon as a box is ticked
            // or a combo item is picked, not only when the user leaves the cell.
            grid.CurrentCellDirtyStateChanged += (s, e) => { if (grid.IsCurrentCellDirty) grid.CommitEdit(DataGridViewDataErrorContexts.Commit); };
            // A cell value the grid cannot show or convert, such as a mode missing from the
            // options list, is ignored rather than raising an exception.
            grid.DataError += (s, e) => { e.ThrowException = false; };

            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            // Right-to-left flow puts the first button, Cancel, at the far right.
            buttons.Controls.AddRange(new System.Windows.Forms.Control[] { buttonCancel, buttonOK });
            Controls.Add(grid);
            Controls.Add(buttons);
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
        }

        /// <summary>
        /// A category's plug-in shows by its name; a missing one by the presenter's note, which
        /// the list does not hold.
        /// </summary>
        private void showPlugins()
        {
            foreach (DataGridViewRow row in grid.Rows)
            {
                var model = (CategoryConfigModel)row.DataBoundItem;
                var cell = (DataGridViewComboBoxCell)row.Cells["MasterPlugin"];
                // A combo cell shows only values that are in its items, so a missing plug-in's
                // note is first added to this row's own items; a null name is added as an empty
                // string.
                if (model.MasterPlugin == null && !cell.Items.Contains(model.PluginDisplayName))
                {
                    cell.Items.Add(model.PluginDisplayName ?? string.Empty);
                }
                // Setting the value raises CellValueChanged. A known name is mapped back to the
                // first plug-in with that name, while a note or an empty string matches none and
                // leaves the model's plug-in null.
                cell.Value = model.PluginDisplayName ?? string.Empty;
            }
        }

        private void grid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || grid.Columns[e.ColumnIndex].Name != "MasterPlugin")
            {
                return;
            }
            var model = (CategoryConfigModel)grid.Rows[e.RowIndex].DataBoundItem;
            var name = grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value as string;
            // When display names repeat, the first plug-in wins; a name with no matching plug-in
            // leaves the model unchanged.
            var plugin = plugins.FirstOrDefault(p => p.DisplayName == name);
            if (plugin != null)
            {
                model.MasterPlugin = plugin;
            }
        }
    }
}

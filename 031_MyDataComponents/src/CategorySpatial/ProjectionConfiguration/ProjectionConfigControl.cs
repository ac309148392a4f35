/*
 * Shows one grid row per asset category with a projection picker for each geometry, and writes
 * each pick straight into the presenter's view models. The grid is filled from
 * presenter.ViewModel, and each row keeps its model in Tag, so a cell edit finds the model to
 * update without a lookup. A pick reaches its model as soon as it is made, but nothing is stored
 * until Save passes the view models to the presenter. Apply to All and Reset work through the
 * presenter and then refill the grid, because the rows only show the models as they were when last
 * filled.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace MyData.Components.CategorySpatial.ProjectionConfiguration
{
    /// <summary>
    /// The spatial projection of each asset category's point, line and polygon GIS views (and the
    /// SMP views' points): chosen per cell or applied to all, saved or reset through the
    /// presenter.
    /// </summary>
    public class ProjectionConfigControl : XtraUserControl
    {
        /// <summary>
        /// These are the names of the picker columns. fill and the cell handler look up cells and
        /// columns by these same strings, so renaming one breaks both.
        /// </summary>
        private static readonly string[] geometries = { "Point", "Line", "Polygon" };
        private readonly ProjectionConfigPresenter presenter;
        private readonly DataGridView grid = new DataGridView
        {
            Name = "gridProjections", Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false
        };
        private readonly ComboBoxEdit comboAllProjections = new ComboBoxEdit { Name = "comboAllProjections", Width = 300 };
        private readonly SimpleButton buttonApplyToAll = new SimpleButton { Name = "buttonApplyToAll", Text = "Apply to All" };
        private readonly SimpleButton buttonSave = new SimpleButton { Name = "buttonSave", Text = "Save" };
        private readonly SimpleButton buttonReset = new SimpleButton { Name = "buttonReset", Text = "Reset" };

        public ProjectionConfigControl(ProjectionConfigPresenter presenter)
        {
            this.presenter = presenter;
            // Display names link the pickers to the projections: cells and the combo hold names,
            // and projection() maps a name back to its object.
            string[] names = presenter.AllProjections.Select(projection => projection.DisplayName).ToArray();

            grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "Category", HeaderText = "Asset Category", ReadOnly = true, Width = 200 });
            foreach (string geometry in geometries)
            {
                var column = new DataGridViewComboBoxColumn { Name = geometry, HeaderText = geometry + " Projection", Width = 220 };
                // A blank first entry lets a cell show a category with no projection. name() turns
                // a null projection into this same blank, so the cell's value is always one of the
                // column's items.
                column.Items.Add(string.Empty);
                column.Items.AddRange(names.Cast<object>().ToArray());
                grid.Columns.Add(column);
            }
            comboAllProjections.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboAllProjections.Properties.Items.AddRange(names);

            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34 };
            buttons.Controls.AddRange(new System.Windows.Forms.Control[] { comboAllProjections, buttonApplyToAll, buttonSave, buttonReset });
            Controls.Add(grid);
            Controls.Add(buttons);

            grid.CellValueChanged += grid_CellValueChanged;
            // A combo cell's value is otherwise committed only when the cell loses focus.
            // Committing on each dirty change makes CellValueChanged fire, and the model update,
            // as soon as a pick is made.
            grid.CurrentCellDirtyStateChanged += (s, e) => { if (grid.IsCurrentCellDirty) grid.CommitEdit(DataGridViewDataErrorContexts.Commit); };
            buttonApplyToAll.Click += (s, e) => applyToAll();
            buttonSave.Click += (s, e) => presenter.SaveChanges(presenter.ViewModel);
            // Reset changes the view models in the presenter, so the grid is refilled to show
            // them.
            buttonReset.Click += (s, e) => { presenter.Reset(); fill(); };
            fill();
        }

        private void fill()
        {
            // Clearing first lets fill be called again after Reset and Apply to All without
            // duplicating rows.
            grid.Rows.Clear();
            foreach (ProjectionConfigModel model in presenter.ViewModel)
            {
                // Values go in column order: category, then Point, Line and Polygon.
                int index = grid.Rows.Add(model.AssetCategory.DisplayName, name(model.PointProjection), name(model.LineProjection), name(model.PolygonProjection));
                grid.Rows[index].Tag = model;
                // The SMP views are points only.
                grid.Rows[index].Cells["Line"].ReadOnly = grid.Rows[index].Cells["Polygon"].ReadOnly = model.AssetCategory.IsSMP;
            }
        }

        private static string name(SpatialProjection projection)
        {
            return projection == null ? string.Empty : projection.DisplayName;
        }

        private SpatialProjection projection(string displayName)
        {
            return presenter.AllProjections.FirstOrDefault(p => p.DisplayName == displayName);
        }

        private void grid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // A negative row index is the header row, and column 0 is the read-only category, so
            // neither maps to a projection.
            if (e.RowIndex < 0 || e.ColumnIndex == 0)
            {
                return;
            }
            var model = (ProjectionConfigModel)grid.Rows[e.RowIndex].Tag;
            // A value that is not a string, or a name that matches no projection, gives null. The
            // model's projection for that geometry is then set to null.
            SpatialProjection chosen = projection(grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value as string);
            if (chosen != null)
            {
                // The chosen projection object itself is flagged as modified, not the row's model.
                chosen.IsModified = true;
            }
            switch (grid.Columns[e.ColumnIndex].Name)
            {
                case "Point":
                    model.PointProjection = chosen;
                    break;
                case "Line":
                    model.LineProjection = chosen;
                    break;
                // Every column other than Point and Line lands here, which, with the columns built
                // in the constructor, means Polygon.
                default:
                    model.PolygonProjection = chosen;
                    break;
            }
        }

        private void applyToAll()
        {
            SpatialProjection chosen = projection(comboAllProjections.Text);
            // Text that matches no projection, such as an empty combo, leaves every model as it
            // was.
            if (chosen == null)
            {
                return;
            }
            chosen.IsModified = true;
            presenter.ApplyProjectionToAll(chosen);
            fill();
        }
    }
}

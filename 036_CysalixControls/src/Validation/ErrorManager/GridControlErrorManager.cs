/*
 * Watches DevExpress GridControls and keeps at most one FocusableControlDescriptor per grid in the
 * list shared with ErrorManager, present while the grid's main ColumnView reports an error. Each
 * added grid is hooked to cell edits, data controller list changes and refreshes, data source
 * changes and column moves. Each of these ends in validate or in the faster single-cell check,
 * which add or remove the grid's descriptor. numVisibleColumns caches visible column counts per
 * view so that only column moves that change visibility trigger a recheck. ManagerAllGridControls
 * needs ParentContainer set before it runs.
 */
namespace Cysalix.Controls.Validation.ErrorManager
{
    using System;
    using System.Linq;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Collections.Generic;
    using System.ComponentModel.Design;
    using System.Windows.Forms.Design;

    using DevExpress.Data;
    using DevExpress.Data.Filtering;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraGrid.Views.Base;

    using Utilities;
    using Toolkit;
    using Common.Util;

    internal class GridControlErrorManager : Component
    {
        private readonly IList<GridControl> innerList;
        private readonly FocusableControlDescriptorList focusableControlDescriptorList;

        /// <summary>
        /// Visible column count per hooked view as of the last check; entries are added on hook and
        /// removed on unhook.
        /// </summary>
        private readonly Dictionary<ColumnView, int> numVisibleColumns = new Dictionary<ColumnView, int>();

        private ContainerControl parentContainer; // Don't call this directly.

        internal GridControlErrorManager(FocusableControlDescriptorList focusableControlDescriptorList)
        {
            this.innerList = new List<GridControl>();
            this.focusableControlDescriptorList = focusableControlDescriptorList;
        }

        #region Properties

        /// <summary>
        /// Gets whether or not there are validation errors.
        /// </summary>
        [Browsable(false)]
        public bool HasErrors 
            => this.focusableControlDescriptorList.Count != 0;

        /// <summary>
        /// Gets or sets the top level container responsible for containing this
        /// validation provider.
        /// </summary>
        [DefaultValue(null)]
        [Description("The top level container responsible for containing this validation provider.")]
        [Category("Property")]
        public ContainerControl ParentContainer
        {
            get { return this.parentContainer; }
            set
            {
                if (this.parentContainer == value || value == null)
                    return;

                this.parentContainer = value;
                this.OnParentContainerChanged();
            }
        }

        #endregion

        #region Events

        protected void OnParentContainerChanged()
        {
            this.ParentContainerChanged?.Invoke(this, new EventArgs());
        }

        public event EventHandler ParentContainerChanged;

        #endregion

        #region IComponent Members

        public override ISite Site
        {
            set
            {
                base.Site = value;
                if (value != null)
                {
                    var host = value.GetService(typeof(IDesignerHost)) as IDesignerHost;

                    if (host != null)
                    {
                        var rootComponent = host.RootComponent;
                        if (rootComponent is ContainerControl)
                            this.ParentContainer = (ContainerControl)rootComponent;
                    }
                }
            }
        }

        #endregion

        #region Methods

        public void ManagerAllGridControls()
        {
            // Adds every GridControl that UIHelper.GetControls returns for the parent container's
            // controls; grids already managed are skipped.
            var gridControls = UIHelper.GetControls<GridControl>(this.ParentContainer.Controls);
            foreach (var gridControl in gridControls)
                this.AddGridControl(gridControl);
        }

        public void UnManagerAllGridControls()
        {
            // A snapshot is needed because RemoveGridControl removes from innerList while it is
            // being walked.
            var gridControls = this.innerList.ToList();
            foreach (var gridControl in gridControls)
                this.RemoveGridControl(gridControl);
        }

        public void AddGridControl(GridControl gridControl)
        {
            if (this.innerList.Contains(gridControl))
                return;

            // Forces the grid to finish initializing so its MainView and visible columns are in
            // place before they are hooked and counted.
            gridControl.ForceInitialize();

            this.innerList.Add(gridControl);
            this.hookGridControl(gridControl);
        }

        public void RemoveGridControl(GridControl gridControl)
        {
            if (!this.innerList.Contains(gridControl))
                return;

            this.innerList.Remove(gridControl);
            this.unhookGridControl(gridControl);
        }

        public void UpdateErrors()
        {
            foreach (var gridControl in this.innerList)
                this.validate(gridControl);
        }

        private void hookGridControl(GridControl gridControl)
        {
            // Only ColumnView main views are hooked; a grid with another kind of view stays in
            // innerList but raises nothing here.
            if (!(gridControl.MainView is ColumnView))
                return;

            var columnView = gridControl.MainView as ColumnView;

            columnView.CellValueChanged += this.columnView_CellValueChanged;

            columnView.DataController.ListChanged += this.columnViewDataController_ListChanged;
            columnView.DataController.Refreshed += this.dataController_Refreshed;

            // Records the current visible column count, giving later ColumnPositionChanged events
            // a baseline to compare against.
            this.hookVisibleColumnChanged(columnView);

            gridControl.DataSourceChanged += this.gridControl_DataSourceChanged;

            // Checked once at hook time, so errors already in the data appear without waiting for
            // an event.
            if (!isValid(gridControl))
                this.addToErrorList(gridControl);
        }

        private void unhookGridControl(GridControl gridControl)
        {
            if (!(gridControl.MainView is ColumnView))
                return;

            var columnView = gridControl.MainView as ColumnView;

            columnView.CellValueChanged -= this.columnView_CellValueChanged;

            columnView.DataController.ListChanged -= this.columnViewDataController_ListChanged;
            columnView.DataController.Refreshed -= this.dataController_Refreshed;

            this.unhookVisibleColumnChanged(columnView);

            gridControl.DataSourceChanged -= this.gridControl_DataSourceChanged;

            // Drops the grid's descriptor so an unmanaged grid no longer counts toward HasErrors.
            this.removeFromErrorList(gridControl);
        }

        private void hookVisibleColumnChanged(ColumnView columnView)
        {
            columnView.ColumnPositionChanged += this.columnView_ColumnPositionChanged;
            // Overwrites rather than adds when the view is already known, since Dictionary.Add
            // throws on a duplicate key.
            if (!this.numVisibleColumns.ContainsKey(columnView))
                this.numVisibleColumns.Add(columnView, columnView.VisibleColumns.Count);
            else
                this.numVisibleColumns[columnView] = columnView.VisibleColumns.Count;
        }

        private void unhookVisibleColumnChanged(ColumnView columnView)
        {
            columnView.ColumnPositionChanged -= this.columnView_ColumnPositionChanged;
            if (this.numVisibleColumns.ContainsKey(columnView))
                this.numVisibleColumns.Remove(columnView);
        }

        private bool visibleColumnsChanged(ColumnView columnView)
        {
            // Requires the view to be cached, which hookVisibleColumnChanged ensures. Example: 5
            // cached, the user hides one, count 4: the cache becomes 4 and true is returned; a
            // reorder that keeps 5 visible returns false.
            var cachedNumVisibleColumns = this.numVisibleColumns[columnView];
            this.numVisibleColumns[columnView] = columnView.VisibleColumns.Count;
            return cachedNumVisibleColumns != columnView.VisibleColumns.Count;
        }

        private void validate(GridControl gridControl)
        {
            // Full re-evaluation that adds the descriptor when any error is found and removes it
            // otherwise; both calls do nothing if the list already agrees.
            if (!isValid(gridControl))
                this.addToErrorList(gridControl);
            else this.removeFromErrorList(gridControl);
        }

        #endregion

        #region Event Handlers

        private void columnView_ColumnPositionChanged(object sender, EventArgs e)
        {
            // The sender is the moved column; its View gives both the cache key and the grid.
            var column = (GridColumn)sender;
            var columnView = column.View;

            // Only react to position changed events caused by a visible column change.
            if (!this.visibleColumnsChanged(columnView))
                return;

            this.validate(column.View.GridControl);
        }

        // Called when the datasource of the gridControl changes or gets assigned.
        private void gridControl_DataSourceChanged(object sender, EventArgs e)
        {
            var gridControl = (GridControl)sender;
            this.validate(gridControl);
        }

        private void dataController_Refreshed(object sender, EventArgs e)
        {
            // The sender is the view's grid controller; its current client is cast back to the
            // view to reach the owning grid.
            var baseView = (BaseView)((BaseGridController)sender).CurrentClient;
            this.validate(baseView.GridControl);
        }

        // Called from relational primary datasource (DataSet), when adding new row.
        private void columnViewDataController_ListChanged(object sender, ListChangedEventArgs e)
        {
            // Here the controller's validation client is the bound GridControl itself.
            var gridControl = (GridControl)((BaseGridController)sender).ValidationClient.BoundControl;
            this.validate(gridControl);
        }

        // Called from non relational unbound datasource (BindingSource).
        // Datacontentchange will also work for relational unbound datasource.
        private void columnView_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            var columnView = (ColumnView)sender;
            var gridControl = columnView.GridControl;

            // Checks just the edited cell first, and an invalid cell adds the grid without a full
            // scan. A valid cell still needs the whole grid scanned before removal, because other
            // cells may hold errors.
            if (GridControlHelper.HasError(columnView, e.RowHandle, e.Column.ColumnHandle))
            {
                this.addToErrorList(gridControl);
                return;
            }

            if (isValid(gridControl))
                this.removeFromErrorList(gridControl);
        }

        #endregion

        #region Utilities

        private void addToErrorList(GridControl gridControl)
        {
            // Keeps one descriptor per grid, so repeated failed checks add no duplicates.
            if (this.focusableControlDescriptorList.Contains(gridControl))
                return;

            var focusableControlDescriptor
                = new FocusableControlDescriptor(gridControl, getDescription(gridControl, gridControl.Parent));
            this.focusableControlDescriptorList.Add(focusableControlDescriptor);
        }

        private void removeFromErrorList(GridControl gridControl)
        {
            if (!this.focusableControlDescriptorList.Contains((Control)gridControl))
                return;

            this.focusableControlDescriptorList.Remove(this.focusableControlDescriptorList[gridControl]);
        }

        private static bool isValid(GridControl gridControl)
        {
            // Shows the wait cursor during the full scan and then restores whichever cursor was
            // current before.
            var currentCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            bool isValid = !GridControlHelper.HasErrors(gridControl.MainView as ColumnView, GridControlHelper.ColumnSelection.All);
            Cursor.Current = currentCursor;

            return isValid;
        }

        private static string getDescription(Control control, Control container)
        {
            // Walks up the Parent chain until a container implementing IDataControlContainer
            // supplies the label, falling back to the control's Name at the top. Example: a grid
            // in a Panel on a form implementing IDataControlContainer gets the form's
            // GetControlLabel(grid).
            if (container == null)
                return control.Name;

            if (container is IDataControlContainer)
                return (container as IDataControlContainer).GetControlLabel(control);

            return getDescription(control, container.Parent);
        }

        #endregion
    }
}

/*
 * Shows the work activity actions of one asset category in a multi-select grid bound to an XPO
 * collection. SelectAsset must be called before the buttons do anything: it sets the category,
 * opens a new UnitOfWork and binds the grid. Adds, deletions and grid edits stay in that unit of
 * work until Save commits them. Select saves, raises ActionItemsSelected with the chosen actions
 * and closes a modal parent with OK.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using MyData.MyWork.Entity.XPO;

namespace MyData.MyWork.Controls
{
    /// <summary>
    /// The work activity actions of one asset category: added, edited and deleted in the list and
    /// saved; Select reports the selected ones.
    /// </summary>
    public class WorkActivityActionListViewUserControl : XtraUserControl
    {
        /// <summary>
        /// Subscribers get the chosen actions as an array, which holds just the focused action when
        /// no rows are selected and can be empty.
        /// </summary>
        internal delegate void ActionItemsSelectedHandler(WorkActivityAction[] actions);

        internal event ActionItemsSelectedHandler ActionItemsSelected;

        private readonly GridView actionGridView;
        private UnitOfWork _unitOfWork;
        private XPCollection<WorkActivityAction> _actions;
        private string _assetCategory;

        public WorkActivityActionListViewUserControl()
        {
            actionGridView = ListGridHelper.AddGrid(this, "action", true, 0, "Type", "Code", "Name", "Description");
            actionGridView.OptionsSelection.MultiSelect = true;
            ListGridHelper.AddButtons(this,
                ListGridHelper.Button("Select", (sender, e) => SelectActions()),
                ListGridHelper.Button("Save", (sender, e) => Save()),
                ListGridHelper.Button("Delete", (sender, e) => DeleteFocused()),
                ListGridHelper.Button("Add", (sender, e) => Add()));
        }

        /// <summary>
        /// Lists the actions of the asset category (none for an empty identifier).
        /// </summary>
        internal void SelectAsset(string assetCategory)
        {
            _assetCategory = assetCategory;
            // A fresh unit of work per call, so changes left unsaved for the previous category are
            // never committed with the new one.
            _unitOfWork = new UnitOfWork();
            _actions = new XPCollection<WorkActivityAction>(_unitOfWork, CriteriaOperator.Parse("AssetCategory = ?", assetCategory ?? string.Empty));
            actionGridView.GridControl.DataSource = _actions;
        }

        private void Add()
        {
            if (string.IsNullOrEmpty(_assetCategory)) return;
            // New actions get the current category so they match the collection's filter and
            // appear again when that category is reloaded.
            var action = new WorkActivityAction(_unitOfWork) { AssetCategory = _assetCategory };
            _actions.Add(action);
        }

        private void DeleteFocused()
        {
            var action = actionGridView.GetFocusedRow() as WorkActivityAction;
            // In a unit of work the deletion is held until Save commits it.
            if (action != null) action.Delete();
        }

        private void Save()
        {
            if (_unitOfWork == null) return;
            // PostEditor writes a value still open in a grid cell into its object before the
            // commit.
            actionGridView.PostEditor();
            _unitOfWork.CommitChanges();
        }

        private void SelectActions()
        {
            // Saving first means the reported actions, including newly added ones, are committed
            // before the caller uses them.
            Save();
            var selected = actionGridView.GetSelectedRows().Select(handle => actionGridView.GetRow(handle)).OfType<WorkActivityAction>().ToArray();
            // With no rows selected the focused row is used; if there is none either, the event
            // receives an empty array.
            if (selected.Length == 0 && actionGridView.GetFocusedRow() is WorkActivityAction)
            {
                selected = new[] { (WorkActivityAction)actionGridView.GetFocusedRow() };
            }
            if (ActionItemsSelected != null) ActionItemsSelected(selected);
            // Only a modal parent is closed this way; otherwise the control stays as it is.
            if (ParentForm != null && ParentForm.Modal) ParentForm.DialogResult = DialogResult.OK;
        }
    }
}

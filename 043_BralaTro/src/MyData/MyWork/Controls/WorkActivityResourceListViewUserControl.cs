/*
 * Lists the resource items of one asset category in a grid bound to an XPO collection inside its
 * own UnitOfWork. SelectAsset must run first to set the category, the unit of work and the
 * collection; until then Add and Save return early. Additions, deletions and edits are committed
 * only by Save. Select saves, raises ResourceItemSelected with the focused resource and closes a
 * modal parent with OK.
 */
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using MyData.MyWork.Entity.XPO;

namespace MyData.MyWork.Controls
{
    /// <summary>
    /// The resources (labour, plant, material) of one asset category with their unit rates: added,
    /// edited and deleted in the list and saved; Select reports the focused one.
    /// </summary>
    public class WorkActivityResourceListViewUserControl : XtraUserControl
    {
        /// <summary>
        /// Raised with exactly one resource, never null.
        /// </summary>
        internal delegate void ResourceItemSelectedHandler(WorkActivityResourceItem resourceItem);

        internal event ResourceItemSelectedHandler ResourceItemSelected;

        private readonly GridView resourceGridView;
        private UnitOfWork _unitOfWork;
        private XPCollection<WorkActivityResourceItem> _resources;
        private string _assetCategory;

        public WorkActivityResourceListViewUserControl()
        {
            resourceGridView = ListGridHelper.AddGrid(this, "resource", true, 0, "Type", "Code", "Name", "UnitRate", "MeasurementUnit", "Quantity", "Invisible");
            ListGridHelper.AddButtons(this,
                ListGridHelper.Button("Select", (sender, e) => SelectResource()),
                ListGridHelper.Button("Save", (sender, e) => Save()),
                ListGridHelper.Button("Delete", (sender, e) => DeleteFocused()),
                ListGridHelper.Button("Add", (sender, e) => Add()));
        }

        /// <summary>
        /// Lists the resources of the asset category (none for an empty identifier).
        /// </summary>
        internal void SelectAsset(string assetCategory)
        {
            _assetCategory = assetCategory;
            // Each call starts a new unit of work, and changes not committed for the previous
            // category are left behind with the old one.
            _unitOfWork = new UnitOfWork();
            _resources = new XPCollection<WorkActivityResourceItem>(_unitOfWork, CriteriaOperator.Parse("AssetCategory = ?", assetCategory ?? string.Empty));
            resourceGridView.GridControl.DataSource = _resources;
        }

        private void Add()
        {
            if (string.IsNullOrEmpty(_assetCategory)) return;
            // Tagged with the current category so it passes the collection's filter.
            _resources.Add(new WorkActivityResourceItem(_unitOfWork) { AssetCategory = _assetCategory });
        }

        private void DeleteFocused()
        {
            var resource = resourceGridView.GetFocusedRow() as WorkActivityResourceItem;
            // The removal reaches the database only when Save commits the unit of work.
            if (resource != null) resource.Delete();
        }

        private void Save()
        {
            if (_unitOfWork == null) return;
            // A value still open in a grid cell is written to its object before the commit.
            resourceGridView.PostEditor();
            _unitOfWork.CommitChanges();
        }

        private void SelectResource()
        {
            // Saving first means a newly added resource is committed before listeners use it.
            Save();
            var resource = resourceGridView.GetFocusedRow() as WorkActivityResourceItem;
            // Unlike the action list, with no focused row nothing is reported and the parent stays
            // open.
            if (resource == null) return;
            if (ResourceItemSelected != null) ResourceItemSelected(resource);
            if (ParentForm != null && ParentForm.Modal) ParentForm.DialogResult = DialogResult.OK;
        }
    }
}

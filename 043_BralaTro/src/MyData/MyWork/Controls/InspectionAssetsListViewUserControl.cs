using System;
using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using MyData.MyWork.Entity.XPO;

namespace MyData.MyWork.Controls
{
    internal partial class InspectionAssetsListViewUserControl : WorkManagementListViewBaseUserControl
    {
        /// <summary>
        /// Holds whichever collection the last load call produced; the grid is bound to it
        /// directly.
        /// </summary>
        private XPCollection<InspectionsAssets> _xpCollection;
        private Inspection _currentInspection;

        // note : assets store used to track what has been loaded
        private string _assetCategory;
        private int _assetUniqueId;

        public InspectionAssetsListViewUserControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A null inspection binds an empty-criteria collection in a new unit of work; otherwise
        /// the grid shows that inspection's own Assets collection.
        /// </summary>
        internal void LoadInspectionsAssets(Inspection inspection)
        {
            if (inspection == null)
            {
                var session = new UnitOfWork();
                _xpCollection = new XPCollection<InspectionsAssets>(session);
            }
            else
            {
                _currentInspection = inspection;
                _xpCollection = _currentInspection.Assets;
            }

            gridControl.DataSource = _xpCollection;
        }

        /// <summary>
        /// The category and id are remembered only when the category is non-empty, so a later
        /// refresh repeats the last filtered load.
        /// </summary>
        internal void LoadInspectionsAssets(string assetCategory, int assetInternalID)
        {
            var session = new UnitOfWork();
            if (string.IsNullOrEmpty(assetCategory))
            {
                _xpCollection = new XPCollection<InspectionsAssets>(session);
            }
            else
            {
                // Matches rows whose asset has both the given category and unique id.
                var filter = CriteriaOperator.Parse("Assets.AssetCategory = ? AND Assets.UniqueID = ?", assetCategory, assetInternalID);
                // save last assets store info (for refreshing the collection)
                _assetCategory = assetCategory;
                _assetUniqueId = assetInternalID;
                _xpCollection = new XPCollection<InspectionsAssets>(session, filter);
            }

            gridControl.DataSource = _xpCollection;
        }

        /// <summary>
        /// The collection built here from the given criteria is bound to the grid directly.
        /// </summary>
        internal void LoadInspectionsAssets(CriteriaOperator co)
        {
            var session = new UnitOfWork();
            _xpCollection = new XPCollection<InspectionsAssets>(session, co);
            gridControl.DataSource = _xpCollection;
        }

        /// <summary>
        /// fullRefresh is ignored; a grid showing an inspection's assets is rebound to them,
        /// otherwise the refresh rebuilds the collection in a new unit of work.
        /// </summary>
        internal override void RefreshDataSource(bool fullRefresh = false)
        {
            if (_currentInspection != null && _xpCollection == _currentInspection.Assets)
            {
                LoadInspectionsAssets(_currentInspection);
                return;
            }
            LoadInspectionsAssets(_assetCategory, _assetUniqueId);
        }

        /// <summary>
        /// With multi-select on, every selected row goes to the editor, not just the clicked one;
        /// rows that are not InspectionsAssets are dropped.
        /// </summary>
        private void gridView_DoubleClick(object sender, EventArgs e)
        {
            var selectedRows = gridView.GetSelectedRows();
            var selectedItems = selectedRows.Select(index => gridView.GetRow(index));
            var castSelectedItems = selectedItems.OfType<InspectionsAssets>();
            var convertedSelectedItems = castSelectedItems.ToList();
            var form = new UpdateInspectionAssetsForm(convertedSelectedItems);
            form.ShowDialog(this);

            // Redraws the grid after the modal editor closes so its edits show.
            gridView.RefreshData();
        }
    }
}

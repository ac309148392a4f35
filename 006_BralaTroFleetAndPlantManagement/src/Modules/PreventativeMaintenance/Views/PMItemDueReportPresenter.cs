using Cysalix.Data.Database;
using MyData.Components.AssetDisposal;
using MyData.MyWork.Modules.PreventativeMaintenance;
using MyData.MyWork.Modules.PreventativeMaintenance.Interface;
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Data.Filtering;
using MyData.FleetAndPlantManagement.PreventativeMaintenance;

namespace MyData.FleetAndPlantManagement.Modules.PreventativeMaintenance.Views
{
    /// <summary>
    /// Presenter to support the funcitonality seen in the 'PMItemDueReportView' view.
    /// </summary>
    public class PMItemDueReportPresenter
    {
        #region Fields
        private readonly IPreventativeMaintenanceDueReportView _view;
        private readonly IDatabaseService _databaseService;
        /// <summary>
        /// The persistence unit is created once per presenter and shared by every query, so all
        /// loaded items come from the same unit.
        /// </summary>
        private readonly IDisposable _unit = PreventativeMaintenanceMainPresenter.PreventativeMaintenanceEntityManager.EntityFactory.CreatePersistenceManager();
        #endregion

        #region Constructors
        /// <summary>
        /// Instantiates a new <see cref="PMItemDueReportPresenter"/>
        /// </summary>
        /// <param name="view"><see cref="IPreventativeMaintenanceDueReportView"/></param>
        /// <param name="databaseService"><see cref="IDatabaseService"/></param>
        public PMItemDueReportPresenter(IPreventativeMaintenanceDueReportView view, IDatabaseService databaseService)
        {
            _view = view;
            _databaseService = databaseService;
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Gets <see cref="IPreventativeMaintenanceItem"/> objects and passes them to the view together with the given date.
        /// </summary>
        /// <param name="date">The date passed to the view with the <see cref="IPreventativeMaintenanceItem"/> objects.</param>
        public void Refresh(DateTime date)
        {
            // With no category set, every item is loaded; an InternalID of -1 means the whole
            // category, and any other value narrows the query to that one asset.
            if (string.IsNullOrEmpty(_view.AssetCategory))
                _view.SetData(GetPMItems(), date);
            else
                _view.SetData(_view.InternalID == -1 ? GetPMItems(_view.AssetCategory) : GetPMItems(_view.AssetCategory, _view.InternalID), date);
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Gets all <see cref="IPreventativeMaintenanceItem"/> objects whose assets have not been disposed.
        /// </summary>
        /// <returns>A collection of <see cref="IPreventativeMaintenanceItem"/> objects.</returns>
        private IEnumerable<IPreventativeMaintenanceItem> GetPMItems()
        {
            var list = PreventativeMaintenanceMainPresenter.PreventativeMaintenanceEntityManager.GetObjects<IPreventativeMaintenanceItem>(_unit);
            return GetValidPMItems(list);
        }

        /// <summary>
        /// Gets <see cref="IPreventativeMaintenanceItem"/> objects of the given asset category whose assets have not been disposed.
        /// </summary>
        /// <param name="assetCategory">Filters by <see cref="IPreventativeMaintenance"/>.AssetCategory</param>
        /// <returns>A collection of <see cref="IPreventativeMaintenanceItem"/> objects.</returns>
        private IEnumerable<IPreventativeMaintenanceItem> GetPMItems(string assetCategory)
        {
            // The category is passed as a parameter value rather than joined into the criteria
            // text, so its content cannot change the expression.
            var criteria = CriteriaOperator.Parse("AssetCategory = ?", assetCategory);

            var list = PreventativeMaintenanceMainPresenter.PreventativeMaintenanceEntityManager.GetObjects<IPreventativeMaintenanceItem>(_unit, criteria);

            return GetValidPMItems(list);
        }

        private IEnumerable<IPreventativeMaintenanceItem> GetPMItems(string assetCategory, int internalID)
        {
            // UniqueID is matched against the view's InternalID; the category is still matched
            // too, so an ID only counts within that category.
            var criteria = CriteriaOperator.Parse("AssetCategory = ? AND UniqueID = ?", assetCategory, internalID);

            var list = PreventativeMaintenanceMainPresenter.PreventativeMaintenanceEntityManager.GetObjects<IPreventativeMaintenanceItem>(_unit, criteria);

            return GetValidPMItems(list);
        }

        /// <summary>
        /// Passes a single wrapped item to the view to redraw, without reloading any data.
        /// </summary>
        internal void Refresh(PMItemSplitViewFleetWrapper pmItem)
        {
            _view.Refresh(pmItem);
        }
        #endregion

        #region Private Methods

        private IEnumerable<IPreventativeMaintenanceItem> GetValidPMItems(IEnumerable<IPreventativeMaintenanceItem> list)
        {
            // A new disposal manager is built and loaded on every call, so each refresh sees the
            // current disposal records.
            var assetDisposalManager = new AssetDisposalManager(_databaseService);
            // Only disposal records loaded here are checked, so an asset disposed under a category
            // other than "Fleet" is not filtered out.
            assetDisposalManager.LoadData(new[] { "Fleet" }, null);
            // ToList runs the filter at once, so the view gets a fixed list that does not query
            // the disposal records again when enumerated.
            return list.Where(preventativeMaintenanceItem => assetDisposalManager.GetDisposedAssetRecord(preventativeMaintenanceItem.AssetCategory, preventativeMaintenanceItem.UniqueID) == null).ToList();
        }

        #endregion
    }
}

/*
 * Gathers PM items for each chosen asset category and drops any whose asset has a disposal record.
 * It then passes the list to the view's SetData. A single-row refresh goes straight to the view.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Cysalix.Data.Database;
using Cysalix.Data.Entity;
using MyData.Components.AssetDisposal;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.MyWork.Modules.PreventativeMaintenance.Interface;

namespace MyData.MyWork.Modules.PreventativeMaintenance.Views.SelectPMItemDuePrediction
{
    /// <summary>
    /// Find PM items which are going to be due in the future by using Prediction tool
    /// </summary>
    public class SelectPMDuePredictionReportPresenter
    {
        private readonly IPMDuePredictionReportView _view;
        private readonly IDatabaseService _databaseService;

        /// <summary>
        /// Created once in the constructor and used by every GetPmItems call.
        /// </summary>
        public PMProgramMananger PmProgramManager { get; private set; }

        public SelectPMDuePredictionReportPresenter(IPMDuePredictionReportView view, IDatabaseService databaseService)
        {
            _view = view;
            _databaseService = databaseService;
            PmProgramManager = new PMProgramMananger();
        }


        /// <summary>
        /// Runs one query per category and joins the results. An empty category list sends an empty
        /// list, which clears the grid.
        /// </summary>
        public void Refresh(List<IAssetCategoryMetadata> assetCategories)
        {
            var pmItems = new List<IPreventativeMaintenanceItem>();

            foreach (var assetCategoryMetadata in assetCategories)
            {
                pmItems.AddRange(GetPmItems(assetCategoryMetadata.Identifier, _view.InternalID));
            }
            _view.SetData(pmItems);
        }

        internal void Refresh(PMItemDuePredictionWrapper pmItem)
        {
            _view.Refresh(pmItem);
        }

        private IEnumerable<IPreventativeMaintenanceItem> GetPmItems(string assetCategory, int internalId)
        {
            var pmItems = new List<IPreventativeMaintenanceItem>();

            // Picks the query from the category and the id. Empty and -1 returns all items. Both
            // set filters by both. A category with -1 filters by category only. An empty category
            // with any other id matches no branch and stays empty.
            if (string.IsNullOrEmpty(assetCategory) && internalId == -1)
            {
                pmItems = PmProgramManager.GetPreventativeMaintenanceProgramItems().ToList();
            }
            else if (!string.IsNullOrEmpty(assetCategory) && internalId != -1)
            {
                pmItems = PmProgramManager.GetPreventativeMaintenanceProgramItems(assetCategory, internalId).ToList();
            }
            else if (internalId == -1)
            {
                pmItems = PmProgramManager.GetPreventativeMaintenanceProgramItems(assetCategory).ToList();
            }

            // A new disposal manager is loaded for just this category on every call.
            AssetDisposalManager assetDisposalManager = new AssetDisposalManager(_databaseService);
            assetDisposalManager.LoadData(new[] {assetCategory});

            // Keeps an item only when no disposal record exists for its category and UniqueID.
            return
                pmItems.Where(
                    preventativeMaintenanceItem =>
                        assetDisposalManager.GetDisposedAssetRecord(preventativeMaintenanceItem.AssetCategory,
                            preventativeMaintenanceItem.UniqueID) == null).ToList();
        }
    }
}

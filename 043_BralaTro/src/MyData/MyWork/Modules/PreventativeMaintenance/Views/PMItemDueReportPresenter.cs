/*
 * Builds the list of preventative maintenance items for a due report and hands it to a view.
 * Refresh gathers items for each requested asset category, scoped by the view's InternalID.
 * GetPmItems picks a manager query from which filters are set. It then drops items whose asset has
 * a disposal record.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cysalix.Data.Database;
using MyData.Components.AssetDisposal;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.MyWork.Modules.PreventativeMaintenance.Interface;

namespace MyData.MyWork.Modules.PreventativeMaintenance.Views
{
    public class PMItemDueReportPresenter
    {
        public PMProgramMananger PmProgramManager { get; private set; }
        private readonly IPreventativeMaintenanceDueReportView _view;
        private readonly IDatabaseService _databaseService;

        public PMItemDueReportPresenter(IPreventativeMaintenanceDueReportView view, IDatabaseService databaseService)
        {
            PmProgramManager = new PMProgramMananger();
            _view = view;
            _databaseService = databaseService;
        }

        /// <summary>
        /// Items are appended per category in list order, so a category listed twice contributes
        /// its items twice; an empty list sends an empty collection to the view.
        /// </summary>
        public void Refresh(DateTime date, List<IAssetCategoryMetadata> assetCategories)
        {
            var pmItems = new List<IPreventativeMaintenanceItem>();
            foreach (var assetCategory in assetCategories)
            {
                pmItems.AddRange(GetPmItems(assetCategory.Identifier, _view.InternalID));
            }
            _view.SetData(pmItems, date);
        }

        #region Functions

        private IEnumerable<IPreventativeMaintenanceItem> GetPmItems(string assetCategory, int internalId)
        {
            var items = new List<IPreventativeMaintenanceItem>();
            // -1 means no InternalID filter. An empty category with a real InternalID matches no
            // branch, so items stays empty.
            if (string.IsNullOrEmpty(assetCategory) && internalId == -1)
            {
                items = PmProgramManager.GetPreventativeMaintenanceProgramItems().ToList();
            }
            else if (!string.IsNullOrEmpty(assetCategory) && internalId != -1)
            {
                items = PmProgramManager.GetPreventativeMaintenanceProgramItems(assetCategory, internalId).ToList();
            }
            else if (internalId == -1)
            {
                items = PmProgramManager.GetPreventativeMaintenanceProgramItems(assetCategory).ToList();
            }

            // A fresh disposal manager is built on each call and loaded for this one category
            // only, so each item is checked against that category's disposal records.
            var assetDisposalManager = new AssetDisposalManager(_databaseService);
            assetDisposalManager.LoadData(new[] { assetCategory }, null);
            return
                items.Where(
                    preventativeMaintenanceItem =>
                        assetDisposalManager.GetDisposedAssetRecord(preventativeMaintenanceItem.AssetCategory,
                            preventativeMaintenanceItem.UniqueID) == null).ToList();
        }

        #endregion


    }
}

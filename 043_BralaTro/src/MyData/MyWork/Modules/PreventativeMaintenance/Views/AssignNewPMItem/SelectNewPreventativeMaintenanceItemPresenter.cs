/*
 * Presenter for the new item view. After construction, OnViewReady loads the program by its id. It
 * then wraps each entry of the view's PMItemList with its asset and latest meter reading and hands
 * the wrappers to the view. SavePmItems asks the manager to save, and that manager instance is
 * shared with the code that created the presenter.
 */
using System.Collections.Generic;
using Cysalix.Data.Database;
using MyData.Metadata;
using MyData.MyWork.Modules.PreventativeMaintenance.Interface;

namespace MyData.MyWork.Modules.PreventativeMaintenance.Views.AssignNewPMItem
{
    public class SelectNewPreventativeMaintenanceItemPresenter
    {
        private readonly INewPreventativeMaintenanceItemView _view;
        private readonly PMProgramMananger _pmProgramMananger;
        /// <summary>
        /// Set only in OnViewReady and stays null when no program id was given.
        /// </summary>
        private IPreventativeMaintenanceProgram _pmProgram;
        private readonly object _pmProgramId;
        private readonly IDatabaseService _databaseService;

        public SelectNewPreventativeMaintenanceItemPresenter(INewPreventativeMaintenanceItemView view, IDatabaseService databaseService, PMProgramMananger pmProgramMananger, object pmProgramId)
        {
            _view = view;
            _databaseService = databaseService;
            _pmProgramMananger = pmProgramMananger;
            _pmProgramId = pmProgramId;
        }

        public void OnViewReady()
        {
            // Without an id nothing is loaded and the view receives no data.
            if (_pmProgramId == null) return;

            _pmProgram = _pmProgramMananger.LoadPreventativeMaintenanceProgram(_pmProgramId);

            if (_view.PMItemList == null) return;

            _view.SetData(GetPmItemWrappers());
        }

        private IEnumerable<PreventativeMaintenanceItemWrapper> GetPmItemWrappers()
        {
            IList<PreventativeMaintenanceItemWrapper> itemWrappers = new List<PreventativeMaintenanceItemWrapper>();
            
            foreach (var pmItem in _view.PMItemList)
            {
                // The item is fetched again from the manager by program, category and the entry's
                // UniqueID. The dictionary key, the asset, goes to the wrapper.
                var item = _pmProgramMananger.GetPMItem(_pmProgram, _pmProgram.AssetCategory, pmItem.Value.UniqueID);

                // One database read per entry.
                var maxMeter = StatusHelper.GetMaxMeterByID(_databaseService, item.UniqueID, item.AssetCategory);

                var wrapper = new PreventativeMaintenanceItemWrapper(item, pmItem.Key, _databaseService, maxMeter);

                itemWrappers.Add(wrapper);
            }

            return itemWrappers;
        }

        public void SavePmItems()
        {
            // Persists whatever the shared manager currently holds, including changes made
            // elsewhere through the same instance.
            _pmProgramMananger.Save();    
        }
    }
}

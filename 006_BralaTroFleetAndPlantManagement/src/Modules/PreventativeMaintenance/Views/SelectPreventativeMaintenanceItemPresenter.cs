/*
 * Loads a preventative maintenance program for the view's program ID, passes its items to the
 * view, and sends item adds, lookups and deletes to the program or its manager. OnViewReady must
 * run first with an ID, since it sets the manager and program fields that every other method uses.
 */
using System.Collections.Generic;
using Cysalix.Data.Entity;
using MyData.MyWork.Modules.PreventativeMaintenance;
using MyData.MyWork.Modules.PreventativeMaintenance.Interface;

namespace MyData.FleetAndPlantManagement.Modules.PreventativeMaintenance.Views
{
    public class SelectPreventativeMaintenanceItemPresenter
    {
        private readonly IPreventativeMaintenanceItemView _view;
        private PMProgramMananger _pmProgramMananger;
        private IPreventativeMaintenanceProgram _pmProgram;

        public SelectPreventativeMaintenanceItemPresenter(IPreventativeMaintenanceItemView view)
        {
            _view = view;
        }

        public void OnViewReady(PMProgramMananger pmProgramMananger)
        {
            // Without a program ID nothing is loaded or shown, and the manager and program fields
            // stay unset.
            if (_view.PmProgramID == null)
            {
                return;
            }

            _pmProgramMananger = pmProgramMananger;
            _pmProgram = _pmProgramMananger.LoadPreventativeMaintenanceProgram(_view.PmProgramID);
            // The loaded program is given the Fleet asset category before its items are shown.
            _pmProgram.AssetCategory = "Fleet";
            Refresh();
        }

        public void Refresh()
        {
            ((IPersistenceObject)_pmProgram).Reload();
            _view.SetData(GetPMItems());
        }

        public void Delete(IPreventativeMaintenanceItem item)
        {
            // Goes through the manager and takes the whole item, whatever its measure.
            _pmProgramMananger.DeletePmItem(_pmProgram, item);
        }

        /// <summary>
        /// An item can hold a last-done date, a last-done meter reading, or both. Deleting one
        /// measure only clears that value while the other is still set, and removes the whole item
        /// once the other is unset. For example, a Day delete on an item with MeterLastDone 5000
        /// keeps the item and sets DateLastDone to null.
        /// </summary>
        public void Delete(IPreventativeMaintenanceItem item, PMItemSplitViewFleetWrapper.MeasureType measureType)
        {
            PMItemSplitViewFleetWrapper.MeasureType x = measureType;
            
            switch (x)
            {
                case PMItemSplitViewFleetWrapper.MeasureType.Day:
                    if (!item.MeterLastDone.HasValue)
                    {
                        _pmProgram.RemovePMItem(item);
                    }
                    else
                    {
                        item.DateLastDone = null;
                    }

                    break;
                case PMItemSplitViewFleetWrapper.MeasureType.Meter:
                    if (!item.DateLastDone.HasValue)
                    {
                        _pmProgram.RemovePMItem(item);
                    }
                    else
                    {
                        item.MeterLastDone = null;
                    }

                    break;
            }
        }

        private IEnumerable<IPreventativeMaintenanceItem> GetPMItems()
        {
            return _pmProgram.PMItems;
        }

        public IPreventativeMaintenanceItem GetPMItem(string assetCategory, int uniqueId)
        {
            return _pmProgram.GetPMItem(assetCategory, uniqueId);
        }

        internal IPreventativeMaintenanceItem AddNewPMItem(string assetCategory, int uniqueId)
        {
            return _pmProgramMananger.AddNewPmItem(_pmProgram, assetCategory, uniqueId);
        }
    }
}

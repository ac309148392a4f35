/*
 * Presenter for a view that lists the items of one preventative-maintenance program. OnViewReady
 * loads the program the view has selected through the manager, sets its asset category and pushes
 * its items to the view, and Refresh reloads it and sends the items again. The delete, get and add
 * methods pass the current program to the manager, so they depend on OnViewReady having run with a
 * selected program.
 */
using System.Collections.Generic;
using System.Collections;
using MyData.MyWork.Modules.PreventativeMaintenance.Interface;
using Cysalix.Common.Util;
using Cysalix.Data.Database;
using Cysalix.Data.Entity;

namespace MyData.MyWork.Modules.PreventativeMaintenance.Views.SelectPMItem
{
    public class SelectPreventativeMaintenanceItemPresenter
    {
        #region private members
        private readonly IPreventativeMaintenanceItemView _view;

        private IPreventativeMaintenanceProgram _pmProgram = null;

        private PMProgramMananger _pmProgramMananger;
        #endregion

        #region constructor

        public SelectPreventativeMaintenanceItemPresenter(IPreventativeMaintenanceItemView view)
        {
            _view = view;
        }
        #endregion

        #region public methods
        public void OnViewReady(PMProgramMananger pmProgramMananger, string AssetCategory)
        {
            // With no program selected, neither the manager nor the program is stored.
            if (_view.PmProgramID == null)
                return; //need to select a pm first.

            _pmProgramMananger = pmProgramMananger;

            _pmProgram = _pmProgramMananger.LoadPreventativeMaintenanceProgram(_view.PmProgramID);
            _pmProgram.AssetCategory = AssetCategory;
            Refresh();
        }

        public void Refresh()
        {
            ((IPersistenceObject)_pmProgram).Reload();//refresh in case we are being edited.
            _view.SetData(GetPmItems());
        }

        public void Delete(IPreventativeMaintenanceItem item)
        {
            _pmProgramMananger.DeletePmItem(_pmProgram,item);
        }

        /// <summary>
        /// Clears only one measure's last-done value while the other remains set, and deletes the
        /// whole item once the other is already empty. For example, deleting the Meter side of an
        /// item that has a DateLastDone clears MeterLastDone and keeps the item. Measure types
        /// other than Meter and Day change nothing.
        /// </summary>
        public void Delete(IPreventativeMaintenanceItem item, PMItemSplitViewWrapper.MeasureType measureType)
        {
            if (measureType == PMItemSplitViewWrapper.MeasureType.Meter)
            {
                if (!item.DateLastDone.HasValue)
                {
                    _pmProgramMananger.DeletePmItem(_pmProgram, item);
                }
                else
                    item.MeterLastDone = null;
            }
            else if (measureType == PMItemSplitViewWrapper.MeasureType.Day)
            {
                if (!item.MeterLastDone.HasValue)
                {
                    _pmProgramMananger.DeletePmItem(_pmProgram, item);
                }
                else
                    item.DateLastDone = null;
            }
        }

        #endregion

        #region private methods
        private IEnumerable<IPreventativeMaintenanceItem> GetPmItems()
        {
            return _pmProgram.PMItems;
        }

        public IPreventativeMaintenanceItem GetPmItem(string assetCategory, int uniqueId)
        {
            return _pmProgramMananger.GetPMItem(_pmProgram, assetCategory, uniqueId);
        }

        internal IPreventativeMaintenanceItem AddNewPmItem(string assetCategory, int uniqueId)
        {
            return _pmProgramMananger.AddNewPmItem(_pmProgram,assetCategory, uniqueId);
        }

        /// <summary>
        /// Returns true when the program has a meter interval or a day interval, and false when no
        /// program has been loaded.
        /// </summary>
        public bool HasTypeInterval()
        {
            if (_pmProgram == null)
                return false;
            if (_pmProgram.MeterInterval == null)
                return _pmProgram.DaysInterval != null;
            else
                return true;
        }
        #endregion
    }
}

/*
 * Declares a due report view that takes items with an update date and is bound to an asset by
 * category alone or by category and internal ID.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MyData.FleetAndPlantManagement.Modules.PreventativeMaintenance;
using MyData.MyWork.Modules.PreventativeMaintenance.Interface;

namespace MyData.FleetAndPlantManagement.PreventativeMaintenance
{
    public interface IPreventativeMaintenanceDueReportView
    {
        void SetData(IEnumerable<IPreventativeMaintenanceItem> pmItems, DateTime updateDate);

        string AssetCategory { get; }
        int InternalID { get; }

        void AssignAsset(string assetCategory, int internalID);

        void Refresh(PMItemSplitViewFleetWrapper pmItem);

        /// <summary>
        /// Overload that takes only the category, so no internal ID is passed.
        /// </summary>
        void AssignAsset(string assetCategory);
    }
}

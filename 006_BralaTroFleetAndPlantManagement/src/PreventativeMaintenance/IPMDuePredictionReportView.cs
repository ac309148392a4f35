/*
 * Declares a due-prediction report view that takes items, holds one asset's category and internal
 * ID, and refreshes a single prediction row.
 */
using System.Collections.Generic;
using MyData.FleetAndPlantManagement.Modules.PreventativeMaintenance;
using MyData.MyWork.Modules.PreventativeMaintenance.Interface;

namespace MyData.FleetAndPlantManagement.PreventativeMaintenance
{
    public interface IPMDuePredictionReportView
    {
        void SetData(IEnumerable<IPreventativeMaintenanceItem> pmItems);

        string AssetCategory { get; }
        int InternalID { get; }

        void AssignAsset(string assetCategory, int internalId);

        void Refresh(PMItemDuePredictionFleetWrapper pmItem);
    }
}

using System;
using MyData.Data;
using MyData.MyWork.Modules.PreventativeMaintenance;
using MyData.MyWork.Modules.PreventativeMaintenance.Views;

namespace MyData.FleetAndPlantManagement.Modules.PreventativeMaintenance
{
    /// <summary>
    /// The meter side or the day side of a fleet unit's PM item, as one row of the fleet PM screens
    /// (PMItemSplitViewWrapper over a PreventativeMaintenanceFleetItemWrapper).
    /// </summary>
    public class PMItemSplitViewFleetWrapper : PMItemSplitViewWrapper
    {
        public PMItemSplitViewFleetWrapper(PreventativeMaintenanceFleetItemWrapper pmItemWrapper, MeasureType type, DateTime updateDate,
            string categoryDisplayName, Status status = null)
            : base(pmItemWrapper, type, updateDate, categoryDisplayName, status)
        {
        }

        public IFleetAsset FleetAsset
        {
            get { return ((PreventativeMaintenanceFleetItemWrapper)PmItemWrapper).FleetAsset; }
        }
    }
}

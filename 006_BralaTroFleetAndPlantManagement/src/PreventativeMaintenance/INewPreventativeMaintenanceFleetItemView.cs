using System.Collections.Generic;
using BralaTro.FleetAndPlantManagement.Modules;
using BralaTro.FleetAndPlantManagement.Modules.PreventativeMaintenance;
using MyData.MyWork.Modules.PreventativeMaintenance.Interface;

namespace BralaTro.FleetAndPlantManagement.PreventativeMaintenance
{
    /// <summary>
    /// View for creating PM items across fleet assets.
    /// </summary>
    public interface INewPreventativeMaintenanceFleetItemView
    {
        /// <summary>
        /// Holds one PM item for each fleet asset.
        /// </summary>
        IDictionary<FleetAsset, IPreventativeMaintenanceItem> FleetPMItemList { get; }

        void SetData(IEnumerable<PreventativeMaintenanceFleetItemWrapper> pmItems);
    }
}

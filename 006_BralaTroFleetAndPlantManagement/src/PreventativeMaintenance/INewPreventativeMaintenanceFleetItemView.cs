/*
 * Declares a view that lists maintenance items built for fleet assets, taking wrapped items in and
 * exposing a dictionary from asset to item.
 */
using System.Collections.Generic;
using MyData.FleetAndPlantManagement.Modules;
using MyData.FleetAndPlantManagement.Modules.PreventativeMaintenance;
using MyData.MyWork.Modules.PreventativeMaintenance.Interface;

namespace MyData.FleetAndPlantManagement.PreventativeMaintenance
{
    public interface INewPreventativeMaintenanceFleetItemView
    {
        /// <summary>
        /// Getter only, so callers read or change the entries but cannot replace the dictionary
        /// itself.
        /// </summary>
        IDictionary<FleetAsset, IPreventativeMaintenanceItem> FleetPMItemList { get; }

        void SetData(IEnumerable<PreventativeMaintenanceFleetItemWrapper> pmItems);
    }
}

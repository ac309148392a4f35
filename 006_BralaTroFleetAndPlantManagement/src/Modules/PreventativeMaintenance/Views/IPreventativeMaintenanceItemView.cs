/*
 * Declares what a view needs to show maintenance items for one program: a program ID it carries
 * and a SetData method that receives the items.
 */
using System.Collections.Generic;
using MyData.FleetAndPlantManagement.Modules.PreventativeMaintenance;
using MyData.MyWork.Modules.PreventativeMaintenance;
using MyData.MyWork.Modules.PreventativeMaintenance.Interface;

namespace MyData.FleetAndPlantManagement.Modules.PreventativeMaintenance.Views
{
    public interface IPreventativeMaintenanceItemView
    {
        object PmProgramID { get; set; }

        void SetData(IEnumerable<IPreventativeMaintenanceItem> pmItems);
    }
}

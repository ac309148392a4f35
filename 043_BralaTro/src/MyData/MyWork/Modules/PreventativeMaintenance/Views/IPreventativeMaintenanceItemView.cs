/*
 * View contract that holds a program ID and receives that program's PM items to list.
 */
using System.Collections.Generic;
using MyData.MyWork.Modules.PreventativeMaintenance.Interface;

namespace MyData.MyWork.Modules.PreventativeMaintenance.Views
{
    public interface IPreventativeMaintenanceItemView
    {
        object PmProgramID { get; set; }

        void SetData(IEnumerable<IPreventativeMaintenanceItem> pmItems);
    }
}

/*
 * Declares a view that lists maintenance programs and opens an edit form for one of them,
 * returning the form's dialog result.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using MyData.MyWork.Modules.PreventativeMaintenance.Interface;

namespace MyData.FleetAndPlantManagement.PreventativeMaintenance
{
    public interface ISelectPreventativeMaintenanceProgramView
    {
        void SetData(IEnumerable<IPreventativeMaintenanceProgram> pmProgramses);

        DialogResult ShowEditPreventativeMaintenanceProgramForm(object combinationId);
    }
}

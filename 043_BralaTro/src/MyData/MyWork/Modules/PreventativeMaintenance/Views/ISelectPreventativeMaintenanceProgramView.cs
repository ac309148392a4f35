/*
 * View contract for choosing a PM program: it receives the programs and shows the edit form for an
 * ID, returning the dialog result.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MyData.MyWork.Modules.PreventativeMaintenance.Interface;

namespace MyData.MyWork.Modules.PreventativeMaintenance.Views
{
    public interface ISelectPreventativeMaintenanceProgramView
    {
        void SetData(IEnumerable<IPreventativeMaintenanceProgram> pmProgramses);
        DialogResult ShowEditPreventativeMaintenanceProgramForm(Object combinationId);
    }
}

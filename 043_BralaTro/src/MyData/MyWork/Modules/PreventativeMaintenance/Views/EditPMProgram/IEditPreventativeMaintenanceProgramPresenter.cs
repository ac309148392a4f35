/*
 * Contract for the presenter of the PM program edit view. It holds the program, starts from
 * OnViewReady with a PMProgramMananger, and saves or cancels. It returns the work activities and
 * templates of an asset category, and the programs of a group type that can be depended on.
 */
using System.Collections.Generic;
using MyData.Components.Contact.XPO;

namespace MyData.MyWork.Modules.PreventativeMaintenance.Views.EditPMProgram
{
    using DevExpress.Xpo;
    using MyData.MyWork.Entity.XPO;
    using MyData.MyWork.Modules.PreventativeMaintenance.Interface;
    using Interfaces;
    
    
    public interface IEditPreventativeMaintenanceProgramPresenter
    {
        IPreventativeMaintenanceProgram PMProgram { get; }

        void OnViewReady(PMProgramMananger pmProgramMananger);

        bool Save();

        void Cancel();

        XPCollection<WorkActivity> GetWorkActivities(string assetCategory);

        IEnumerable<WorkTicketTemplate> GetWorkTicketTemplates(string assetCategory);

        IEnumerable<IPreventativeMaintenanceProgram> GetAvailableDependedPmProgram(string groupType);

    }
}

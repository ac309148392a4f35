/*
 * Static entry point for the module. It hands out the XPO-backed entity manager that helper
 * queries use and opens the program selection dialog modally with a fresh program manager.
 */
#region Usings

using Cysalix.Data.Database.Interface;
using MyData.Components.GIS;
using MyData.Components.Search;
using MyData.Components.Services;
using MyData.MyWork.Modules.PreventativeMaintenance.Entity;
using MyData.MyWork.Modules.PreventativeMaintenance.Interface;
using MyData.MyWork.Modules.PreventativeMaintenance.Views.SelectPMProgram;

#endregion

namespace MyData.MyWork.Modules.PreventativeMaintenance
{
    public static class PreventativeMaintenanceMainPresenter
    {

        /// <summary>
        /// Each read returns whatever PreventativeMaintenanceManagerXpo holds at that moment, so
        /// callers always go through the same source.
        /// </summary>
        public static IEntityManager<IPreventativeMaintenanceProgramEntityFactory> PreventativeMaintenanceEntityManager
        {
            get { return PreventativeMaintenanceManagerXpo.PreventativeMaintenanceManager; }
        }

        public static void ShowPreventativeMaintenanceProgram(IAssetRegisterService assetRegisterService,
            IAssetSearchService assetSearchService,
            IGisProductLocator gisProductLocator,
            Cysalix.Data.Database.IDatabaseService databaseService)
        {
            // A new manager per dialog, so every time the dialog opens it starts with its own
            // manager.
            var pmProgramMananger = new PMProgramMananger();
            // The form is disposed once ShowDialog returns. Its dialog result is not read.
            using (
                var selectPreventativeMaintenanceProgramForm =
                    new SelectPreventativeMaintenanceProgramForm(assetRegisterService, assetSearchService, gisProductLocator, databaseService, pmProgramMananger))
            {
                selectPreventativeMaintenanceProgramForm.ShowDialog();
            }
        }
    }
}

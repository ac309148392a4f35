/*
 * Reloads the variable manager as a progress item. Running Action refreshes the service's cache
 * from the connection and then updates one named plugin, reporting in-progress, success or failure
 * on the model.
 */
using System;
using System.Data.Common;
using Cysalix.Controls.ProgressControl.Multiple;
using Cysalix.Controls.ProgressControl.Multiple.DomainModels;
using Cysalix.Controls.ProgressControl.Multiple.Interfaces;
using MyData.Components.Services;

namespace MyData.Admin.InstallProgress
{
    public class RefreshVariableManagerProgressItem : IProgressActionItem
    {
        private readonly DbConnection _dbConnection;
        private readonly IVariableManagerService _variableManagerService;
        private string _controlDescription;

        public RefreshVariableManagerProgressItem(DbConnection connection,IVariableManagerService variableManagerService, string controlDescription)
        {
            _dbConnection = connection;
            _variableManagerService = variableManagerService;
            _controlDescription = controlDescription;
            DomainModel = new MultipleProgressDomainModel(_controlDescription);
            Action = RefreshVariableManager;
        }

        /// <summary>
        /// Refesh Variable Manager.
        /// </summary>
        /// <returns></returns>
        private bool RefreshVariableManager()
        {
            try
            {
                DomainModel.Status = ItemStatus.InProgress;
                DomainModel.Style = ProgressStyle.Marquee;
                DomainModel.Message = string.Format("Loading Variable Manager.");
                // The cache is refreshed first and the plugin is updated second. An exception in
                // the refresh skips the plugin update.
                _variableManagerService.RefreshCache(_dbConnection);
                // The plugin is named by a fixed literal, and both further arguments are null.
                _variableManagerService.UpdatePlugin("Core.Schema", null, null);
                DomainModel.Message = string.Format("Variable Manager Loaded.");
                DomainModel.Status = ItemStatus.Success;
            }
            catch (Exception ex)
            {
                // Exceptions from either call end here.
                DomainModel.Message = string.Format("Error occurred while loading variable manager: {0}", ex.Message);
                DomainModel.Status = ItemStatus.Failed;
            }
            DomainModel.Style = ProgressStyle.ProgressBar;
            // The method returns true on every path, and the outcome is in DomainModel.Status.
            return true;
        }

        public Func<bool> Action { get; set; }

        public MultipleProgressDomainModel DomainModel { get; set; }
    }
}

/*
 * Contract for the database installer workflow: it opens a connection, loads preferences from a
 * config path, checks configurations and the shared directory, and installs the asset register and
 * report databases. Most steps receive a list of progress action items and a script services
 * object. Asset register installation also takes the admin password, valuation start date and
 * financial range option.
 */
using System;
using System.Collections.Generic;
using Cysalix.Controls.ProgressControl.Multiple.Interfaces;
using MyData.Components.Services.ScriptServices;

namespace MyData.Admin.Services
{
    public interface IDatabaseInstallationService
    {
        void InitConnection();
        void TestConfigurations(List<IProgressActionItem> actionItems);        
        void TestAndCreateSharedDirectory(List<IProgressActionItem> actionItems);
        bool IsBlankMyDataDatabase();
        void LoadPreference(string configPath);
        bool IsValidToTestConnection();
        void InstallAssetRegister(IDBScriptServices dbScriptServices, Components.Services.IVariableManagerService variableManagerService, List<IProgressActionItem> actionItems, string adminPassword, DateTime valuationStartDate, FinancialRangeOption selectedFinancialRangeOption);
        void InstallReportDatabase(IDBScriptServices dbScriptServices, List<IProgressActionItem> actionItems);
    }
}

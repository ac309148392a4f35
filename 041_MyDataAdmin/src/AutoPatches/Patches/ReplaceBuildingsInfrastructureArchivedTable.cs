/*
 * Replaces the BuildingsInfrastructure_archived table by queuing the one command that PatchHelper
 * builds to drop the old archive table and create the new one.
 */
using System;
using Cysalix.Data.Database;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.Patches
{
    class ReplaceBuildingsInfrastructureArchivedTable : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid("9ab28e2c-50af-4adc-852b-0eba7123af74"); }
        }

        public override string Description
        {
            get { return "Replace old Buildings Infrastructure Archived table with new table"; }
        }

        public ReplaceBuildingsInfrastructureArchivedTable()
        {
            IgnoreError = false;
            // If building that command throws, the exception is logged and the constructor
            // finishes normally, so this constructor adds no command.
            try
            {
                // Drop the Archived table
                this.SqlQueryCommand.Add(PatchHelper.DropOldArchiveTableAndCreateNewArchiveTable("BuildingsInfrastructure_archived"));
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }
    }
}

/*
 * Defines a patch for the GPT category that queues column updates between catchmentNumber and
 * catchment for GPT and GPT_archived. After those, it calls the helper that adds the missing
 * catchmentMDCB combo items.
 */
using System;
using MyData.Admin.Helpers;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.Patches.AlignCatchment
{
    class MigrateGPTcatchmentNumber : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid("3E7EE50D-47CB-4CB7-8C85-C4894DF39E88"); }
        }

        public override string Description
        {
            get { return @"Align catchment in GPT category"; }
        }

        public MigrateGPTcatchmentNumber()
        {
            IgnoreError = false;

            // The GPT source column is catchmentNumber, not the catchmentNum used by Creeks,
            // Culverts and Drains. The column name has to match each category exactly.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("GPT", "catchmentNumber", "catchment", true, false));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("GPT_archived", "catchmentNumber", "catchment", true, false));

            PatchHelper.InsertMissingComboItems(SqlQueryCommand, "GPT", "catchmentMDCB", "GPT", "catchment");
        }
    }
}

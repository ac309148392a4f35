/*
 * Defines a patch for the OpenDrains category that queues PatchHelper updates between catchmentNum
 * and catchment in OpenDrains and OpenDrains_archived. It then adds the missing catchmentMDCB
 * combo items through a helper that writes into SqlQueryCommand.
 */
using System;
using MyData.Admin.Helpers;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.Patches.AlignCatchment
{
    class MigrateOpenDrainsCatchmentNum : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid("A73C53CF-C6E5-4E69-8BDD-96017DC809DC"); }
        }

        public override string Description
        {
            get { return @"Align catchment in OpenDrains category"; }
        }

        public MigrateOpenDrainsCatchmentNum()
        {
            IgnoreError = false;

            // The source column here is catchmentNum. Categories in this folder use catchmentNum,
            // catchmentNumber or parkNumber, so each patch names its own.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("OpenDrains", "catchmentNum", "catchment", true, false));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("OpenDrains_archived", "catchmentNum", "catchment", true, false));

            PatchHelper.InsertMissingComboItems(SqlQueryCommand, "OpenDrains", "catchmentMDCB", "OpenDrains", "catchment");
        }
    }
}

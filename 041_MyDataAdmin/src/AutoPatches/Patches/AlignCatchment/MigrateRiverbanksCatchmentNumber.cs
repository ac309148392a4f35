/*
 * Defines a patch for the Riverbanks category that queues PatchHelper updates between
 * catchmentNumber and catchment in Riverbanks and Riverbanks_archived. It then runs the helper
 * that adds the missing catchmentMDCB combo items to the same command list.
 */
using System;
using MyData.Admin.Helpers;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.Patches.AlignCatchment
{
    class MigrateRiverbanksCatchmentNumber : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid("C6FF44B0-4CD1-41B1-B45C-68C0F0661DC0"); }
        }

        public override string Description
        {
            get { return @"Align catchment in riverbanks category."; }
        }

        public MigrateRiverbanksCatchmentNumber()
        {
            IgnoreError = false;

            // The update for each table is queued before the combo-item commands, because
            // InsertMissingComboItems appends to SqlQueryCommand after these two Add calls.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Riverbanks", "catchmentNumber", "catchment", true, false));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Riverbanks_archived", "catchmentNumber", "catchment", true, false));

            PatchHelper.InsertMissingComboItems(SqlQueryCommand, "Riverbanks", "catchmentMDCB", "Riverbanks", "catchment");
        }
    }
}

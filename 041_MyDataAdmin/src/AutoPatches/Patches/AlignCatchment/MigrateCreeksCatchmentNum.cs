/*
 * Defines a patch for the Creeks category that queues column updates between catchmentNum and
 * catchment in Creeks and Creeks_archived. It then lets PatchHelper add commands for the missing
 * catchmentMDCB combo items.
 */
using System;
using MyData.Admin.Helpers;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.Patches.AlignCatchment
{
    class MigrateCreeksCatchmentNum : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid("0CFBC5DD-5276-409D-A3F2-E3B35A478508"); }
        }

        public override string Description
        {
            get { return @"Align catchment field in Creeks category"; }
        }

        public MigrateCreeksCatchmentNum()
        {
            IgnoreError = false;

            // Both update calls pass the same true/false flags. Only the table name differs, so
            // any change to one line should be mirrored in the other.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Creeks", "catchmentNum", "catchment", true, false));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Creeks_archived", "catchmentNum", "catchment", true, false));

            PatchHelper.InsertMissingComboItems(SqlQueryCommand, "Creeks", "catchmentMDCB", "Creeks", "catchment");
        }
    }
}

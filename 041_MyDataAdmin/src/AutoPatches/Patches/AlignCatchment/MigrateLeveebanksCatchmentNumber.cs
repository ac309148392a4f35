/*
 * Defines a patch for the Leveebanks category that queues column updates between catchmentNumber
 * and catchment in Leveebanks and Leveebanks_archived. It then adds commands for the missing
 * catchmentMDCB combo items.
 */
using System;
using MyData.Admin.Helpers;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.Patches.AlignCatchment
{
    class MigrateLeveebanksCatchmentNumber : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid("F3BD4728-91C0-45D0-A214-5C3D992F148C"); }
        }

        public override string Description
        {
            get { return @"Align catchment in Leveebanks category"; }
        }

        public MigrateLeveebanksCatchmentNumber()
        {
            IgnoreError = false;

            // These two updates differ only in table name. The combo step afterwards passes the
            // category name twice, once as the category and once as the table.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Leveebanks", "catchmentNumber", "catchment", true, false));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Leveebanks_archived", "catchmentNumber", "catchment", true, false));

            PatchHelper.InsertMissingComboItems(SqlQueryCommand, "Leveebanks", "catchmentMDCB", "Leveebanks", "catchment");
        }
    }
}

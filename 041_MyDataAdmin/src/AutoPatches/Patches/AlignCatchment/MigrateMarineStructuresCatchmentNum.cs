/*
 * Defines a patch for the MarineStructures category that queues updates between catchmentNum and
 * catchment for the live and archived tables. It then appends one command that works on the
 * catchmentNumMDCB and catchmentMDCB list names.
 */
using System;
using MyData.Admin.Helpers;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.Patches.AlignCatchment
{
    class MigrateMarineStructuresCatchmentNum : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid("C90BDE87-383B-4BAD-AF65-874C5DF7C5F9"); }
        }

        public override string Description
        {
            get { return @"Align catchment in MarineStructures category"; }
        }

        public MigrateMarineStructuresCatchmentNum()
        {
            IgnoreError = false;

            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("MarineStructures", "catchmentNum", "catchment", true, false));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("MarineStructures_archived", "catchmentNum", "catchment", true, false));

            // This is a single command returned by UpdateMDCBItemFrom and added like the updates,
            // so it runs in list position after them.
            SqlQueryCommand.Add(PatchHelper.UpdateMDCBItemFrom("MarineStructures", "catchmentNumMDCB", "catchmentMDCB"));
        }
    }
}

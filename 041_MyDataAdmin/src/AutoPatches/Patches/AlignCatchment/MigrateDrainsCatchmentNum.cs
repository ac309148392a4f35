/*
 * Defines a patch for the Drains category that queues updates between catchmentNum and catchment
 * in Drains and Drains_archived. It then appends one command built from the catchmentNumMDCB and
 * catchmentMDCB list names.
 */
using System;
using MyData.Admin.Helpers;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.Patches.AlignCatchment
{
    class MigrateDrainsCatchmentNum : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid("932AD85D-6711-4BF1-89F5-1C40277BA83D"); }
        }

        public override string Description
        {
            get { return @"Align catchment in Drains category"; }
        }

        public MigrateDrainsCatchmentNum()
        {
            IgnoreError = false;

            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Drains", "catchmentNum", "catchment", true, false));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Drains_archived", "catchmentNum", "catchment", true, false));

            // Unlike most catchment patches, Drains uses UpdateMDCBItemFrom, which returns a
            // single command that is added here, rather than InsertMissingComboItems, which writes
            // into the list itself.
            SqlQueryCommand.Add(PatchHelper.UpdateMDCBItemFrom("Drains", "catchmentNumMDCB", "catchmentMDCB"));
        }
    }
}

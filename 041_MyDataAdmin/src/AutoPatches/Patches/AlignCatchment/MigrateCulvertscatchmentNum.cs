/*
 * Defines a patch for the Culverts category that queues PatchHelper updates between catchmentNum
 * and catchment for the live and archived tables. It finishes with the missing-combo-item step for
 * catchmentMDCB.
 */
using System;
using MyData.Admin.Helpers;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.Patches.AlignCatchment
{
    class MigrateCulvertscatchmentNum : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid("BFD8C83A-1BAC-4E55-96ED-6477FA4D28F9"); }
        }

        public override string Description
        {
            get { return @"Align catchment in Culverts category"; }
        }

        public MigrateCulvertscatchmentNum()
        {
            IgnoreError = false;

            // The updates are appended before the call at the end of the constructor, which
            // receives SqlQueryCommand directly instead of returning a single command.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Culverts", "catchmentNum", "catchment", true, false));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Culverts_archived", "catchmentNum", "catchment", true, false));

            PatchHelper.InsertMissingComboItems(SqlQueryCommand, "Culverts", "catchmentMDCB", "Culverts", "catchment");
        }
    }
}

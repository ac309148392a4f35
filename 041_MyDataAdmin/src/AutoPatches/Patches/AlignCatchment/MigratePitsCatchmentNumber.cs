/*
 * Defines a patch for the Pits category that queues updates between catchmentNumber and catchment
 * for Pits and Pits_archived. It then appends one command built from the catchmentNumberMDCB and
 * catchmentMDCB list names.
 */
using System;
using MyData.Admin.Helpers;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.Patches.AlignCatchment
{
    class MigratePitsCatchmentNumber : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid("9972411F-6CE1-4575-BE90-614E46B6874A"); }
        }

        public override string Description
        {
            get { return @"Align catchment in Pits category"; }
        }

        public MigratePitsCatchmentNumber()
        {
            IgnoreError = false;

            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Pits", "catchmentNumber", "catchment", true, false));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Pits_archived", "catchmentNumber", "catchment", true, false));

            // The first list name is catchmentNumberMDCB, matching the Pits column name
            // catchmentNumber. Drains and MarineStructures pass catchmentNumMDCB instead.
            SqlQueryCommand.Add(PatchHelper.UpdateMDCBItemFrom("Pits", "catchmentNumberMDCB", "catchmentMDCB"));
        }
    }
}

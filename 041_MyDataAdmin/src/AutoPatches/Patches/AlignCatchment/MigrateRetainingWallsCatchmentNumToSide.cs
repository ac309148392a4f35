/*
 * Defines a patch for the RetainingWalls category that queues updates between catchmentNum and
 * side, not catchment, in the live and archived tables. It then appends one command built from the
 * catchmentNumMDCB and sideMDCB list names.
 */
using System;
using MyData.Admin.Helpers;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.Patches.AlignCatchment
{
    class MigrateRetainingWallsCatchmentNumToSide : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid("370DF05C-BDD2-45F4-B219-B0D19D690636"); }
        }

        public override string Description
        {
            get { return @"Align catchment in RetainingWalls to side field "; }
        }

        public MigrateRetainingWallsCatchmentNumToSide()
        {
            IgnoreError = false;

            // In this patch both the column target and the list target are side and sideMDCB,
            // unlike the rest of this folder, which targets catchment.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("RetainingWalls", "catchmentNum", "side", true, false));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("RetainingWalls_archived", "catchmentNum", "side", true, false));

            SqlQueryCommand.Add(PatchHelper.UpdateMDCBItemFrom("RetainingWalls", "catchmentNumMDCB", "sideMDCB"));
        }
    }
}

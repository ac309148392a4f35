/*
 * Defines a patch for the InfiltrationDevice category that queues PatchHelper updates between
 * catchmentNumber and catchment in the live and _archived tables. It then hands SqlQueryCommand to
 * InsertMissingComboItems for the catchmentMDCB list.
 */
using System;
using MyData.Admin.Helpers;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.Patches.AlignCatchment
{
    class MigrateInfiltrationDeviceCatchmentNumber : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid("2871D7E2-28EC-4321-AB7D-390C32EBFBE9"); }
        }

        public override string Description
        {
            get { return @"Align catchment in InfiltrationDevice category"; }
        }

        public MigrateInfiltrationDeviceCatchmentNumber()
        {
            IgnoreError = false;

            // IgnoreError is set to false before any command is queued, as in the other catchment
            // patches. The archived table name is built by adding the _archived suffix to the
            // category name.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("InfiltrationDevice", "catchmentNumber", "catchment", true, false));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("InfiltrationDevice_archived", "catchmentNumber", "catchment", true, false));

            PatchHelper.InsertMissingComboItems(SqlQueryCommand, "InfiltrationDevice", "catchmentMDCB", "InfiltrationDevice", "catchment");
        }
    }
}

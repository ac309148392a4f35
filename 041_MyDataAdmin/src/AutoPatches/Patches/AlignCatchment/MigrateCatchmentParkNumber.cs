/*
 * Defines a patch that queues PatchHelper column-update commands for the parkNumber and catchment
 * columns of the Catchment category, first for the live table and then for the _archived table,
 * and then adds the missing catchmentMDCB combo items.
 */
using System;
using MyData.Admin.Helpers;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.Patches.AlignCatchment
{
    class MigrateCatchmentParkNumber : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid("20E09C25-FF43-4BE9-909F-0555DFC357A6"); }
        }

        public override string Description
        {
            get { return @"Align catchment in catchment category"; }
        }

        public MigrateCatchmentParkNumber()
        {
            IgnoreError = false;

            // The live table and its _archived twin get identical arguments so that both tables
            // are treated alike. InsertMissingComboItems is given the command list itself, so
            // anything it adds comes after these two updates.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Catchment", "parkNumber", "catchment", true, false));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Catchment_archived", "parkNumber", "catchment", true, false));

            PatchHelper.InsertMissingComboItems(SqlQueryCommand, "Catchment", "catchmentMDCB", "Catchment", "catchment");
        }
    }
}

/*
 * Queues commands that copy eleven Buildings condition columns into their raw counterparts, first
 * in Buildings and then in Buildings_archived. It then hands the same command list to two other
 * PatchHelper routines for each condition. InsertMissingComboItems receives the live table, the
 * condition's MDCB combo name, a "*" argument and the condition column. CreateScaling1to1 receives
 * the live table, the raw column and the condition column. Because both take SqlQueryCommand
 * itself, anything they queue lands after all twenty-two copy commands, with every combo call
 * ahead of every scaling call.
 */
using System;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.Patches
{
    class MigrateBuildingConditionToRawValue : SqlPatch
    {
        public override System.Guid ID
        {
            // Fixed GUID literal; the patch always reports this one identity.
            get { return new System.Guid("cf6ab6f3-e7fa-4f65-bf58-c537855c9210"); }
        }

        public override String Description
        {
            get { return "Migrate existing Buildings condition scores into new raw value fields."; }
        }

        /// <summary>
        /// The constructor is internal, so only code in this assembly can create the patch; unlike
        /// the NormaliseColumns patches, it does not set IgnoreError.
        /// </summary>
        internal MigrateBuildingConditionToRawValue()
        {
            // Each copy pairs a condition column with its raw twin, named by prefixing raw and
            // capitalising the first letter, e.g. floorCondition to rawFloorCondition.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings", "floorCondition", "rawFloorCondition", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings", "envelopeCondition", "rawEnvelopeCondition", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings", "roofCondition", "rawRoofCondition", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings", "doorsCondition", "rawDoorsCondition", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings", "windowsCondition", "rawWindowsCondition", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings", "fitoutCondition", "rawFitoutCondition", true));
            // fitoutInternalCondition is its own column, separate from fitoutCondition, and gets
            // its own raw field.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings", "fitoutInternalCondition", "rawFitoutInternalCondition", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings", "fireCondition", "rawFireCondition", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings", "electricalCondition", "rawElectricalCondition", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings", "mechanicalCondition", "rawMechanicalCondition", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings", "transportCondition", "rawTransportCondition", true));

            // The same eleven copies repeat for the archive table, in the same order; the archive
            // gets no combo or scaling calls below.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings_archived", "floorCondition", "rawFloorCondition", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings_archived", "envelopeCondition", "rawEnvelopeCondition", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings_archived", "roofCondition", "rawRoofCondition", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings_archived", "doorsCondition", "rawDoorsCondition", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings_archived", "windowsCondition", "rawWindowsCondition", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings_archived", "fitoutCondition", "rawFitoutCondition", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings_archived", "fitoutInternalCondition", "rawFitoutInternalCondition", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings_archived", "fireCondition", "rawFireCondition", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings_archived", "electricalCondition", "rawElectricalCondition", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings_archived", "mechanicalCondition", "rawMechanicalCondition", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings_archived", "transportCondition", "rawTransportCondition", true));

            // These calls pass SqlQueryCommand as the first argument, so anything queued goes
            // straight into this patch's list at this point in the order; only Buildings is named.
            PatchHelper.InsertMissingComboItems(SqlQueryCommand, "Buildings", "floorConditionMDCB", "*", "floorCondition");
            PatchHelper.InsertMissingComboItems(SqlQueryCommand, "Buildings", "envelopeConditionMDCB", "*", "envelopeCondition");
            PatchHelper.InsertMissingComboItems(SqlQueryCommand, "Buildings", "roofConditionMDCB", "*", "roofCondition");
            PatchHelper.InsertMissingComboItems(SqlQueryCommand, "Buildings", "doorsConditionMDCB", "*", "doorsCondition");
            PatchHelper.InsertMissingComboItems(SqlQueryCommand, "Buildings", "windowsConditionMDCB", "*", "windowsCondition");
            PatchHelper.InsertMissingComboItems(SqlQueryCommand, "Buildings", "fitoutConditionMDCB", "*", "fitoutCondition");
            PatchHelper.InsertMissingComboItems(SqlQueryCommand, "Buildings", "fitoutInternalConditionMDCB", "*", "fitoutInternalCondition");
            PatchHelper.InsertMissingComboItems(SqlQueryCommand, "Buildings", "fireConditionMDCB", "*", "fireCondition");
            PatchHelper.InsertMissingComboItems(SqlQueryCommand, "Buildings", "electricalConditionMDCB", "*", "electricalCondition");
            PatchHelper.InsertMissingComboItems(SqlQueryCommand, "Buildings", "mechanicalConditionMDCB", "*", "mechanicalCondition");
            // Each combo name is the condition column followed by MDCB, and the same "*" is passed
            // every time.
            PatchHelper.InsertMissingComboItems(SqlQueryCommand, "Buildings", "transportConditionMDCB", "*", "transportCondition");

            // The argument order here is raw column first, then condition column, the reverse of
            // the copy commands above, where the condition column is the source.
            PatchHelper.CreateScaling1to1(SqlQueryCommand, "Buildings", "rawFloorCondition", "floorCondition");
            PatchHelper.CreateScaling1to1(SqlQueryCommand, "Buildings", "rawEnvelopeCondition", "envelopeCondition");
            PatchHelper.CreateScaling1to1(SqlQueryCommand, "Buildings", "rawRoofCondition", "roofCondition");
            PatchHelper.CreateScaling1to1(SqlQueryCommand, "Buildings", "rawDoorsCondition", "doorsCondition");
            PatchHelper.CreateScaling1to1(SqlQueryCommand, "Buildings", "rawWindowsCondition", "windowsCondition");
            PatchHelper.CreateScaling1to1(SqlQueryCommand, "Buildings", "rawFitoutCondition", "fitoutCondition");
            PatchHelper.CreateScaling1to1(SqlQueryCommand, "Buildings", "rawFitoutInternalCondition", "fitoutInternalCondition");
            PatchHelper.CreateScaling1to1(SqlQueryCommand, "Buildings", "rawFireCondition", "fireCondition");
            PatchHelper.CreateScaling1to1(SqlQueryCommand, "Buildings", "rawElectricalCondition", "electricalCondition");
            PatchHelper.CreateScaling1to1(SqlQueryCommand, "Buildings", "rawMechanicalCondition", "mechanicalCondition");
            // transportCondition is the last pair, so its scaling call is the final step in the
            // constructor.
            PatchHelper.CreateScaling1to1(SqlQueryCommand, "Buildings", "rawTransportCondition", "transportCondition");
        }
    }
}

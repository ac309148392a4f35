/*
 * Copies eleven BuildingsInfrastructure condition scores into matching raw columns and then sets
 * up scaling for them. The constructor first queues one copy command per field for the live table,
 * then the same copies for the archive table. Last, it asks PatchHelper.CreateScaling1to1 to add
 * entries for each raw and condition pair, on the live table only. Everything lands in the
 * inherited SqlQueryCommand list in that order, and IgnoreError is left at whatever the base class
 * sets.
 */
using System;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.Patches
{
    class MigrateBuildingsInfrastructureConditionToRawValue : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid("{56A4CE14-AB07-4AEB-BAD4-DFD3D8CAC694}"); }
        }

        public override string Description
        {
            get { return "Migrate existing BuildingsInfrastructure condition scores into new raw value fields."; }
        }

        /// <summary>
        /// Each of the eleven fields appears three times below: a live copy, an archive copy and a
        /// scaling call. Adding or removing a field means editing all three groups so they stay in
        /// step.
        /// </summary>
        internal MigrateBuildingsInfrastructureConditionToRawValue()
        {
            //copying all the values from the condition fields to the raw condition fields
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("BuildingsInfrastructure", "floorCondition", "rawFloorCondition", true));
            // In these copy calls the condition column comes first and its raw counterpart second,
            // for example envelopeCondition then rawEnvelopeCondition.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("BuildingsInfrastructure", "envelopeCondition", "rawEnvelopeCondition", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("BuildingsInfrastructure", "roofCondition", "rawRoofCondition", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("BuildingsInfrastructure", "doorsCondition", "rawDoorsCondition", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("BuildingsInfrastructure", "windowsCondition", "rawWindowsCondition", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("BuildingsInfrastructure", "fitoutCondition", "rawFitoutCondition", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("BuildingsInfrastructure", "fitoutInternalCondition", "rawFitoutInternalCondition", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("BuildingsInfrastructure", "fireCondition", "rawFireCondition", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("BuildingsInfrastructure", "electricalCondition", "rawElectricalCondition", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("BuildingsInfrastructure", "mechanicalCondition", "rawMechanicalCondition", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("BuildingsInfrastructure", "transportCondition", "rawTransportCondition", true));

            //archived tables
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("BuildingsInfrastructure_archived", "floorCondition", "rawFloorCondition", true));
            // The archive table gets the same eleven copies as the live table, in the same order,
            // but no scaling calls follow for it.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("BuildingsInfrastructure_archived", "envelopeCondition", "rawEnvelopeCondition", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("BuildingsInfrastructure_archived", "roofCondition", "rawRoofCondition", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("BuildingsInfrastructure_archived", "doorsCondition", "rawDoorsCondition", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("BuildingsInfrastructure_archived", "windowsCondition", "rawWindowsCondition", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("BuildingsInfrastructure_archived", "fitoutCondition", "rawFitoutCondition", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("BuildingsInfrastructure_archived", "fitoutInternalCondition", "rawFitoutInternalCondition", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("BuildingsInfrastructure_archived", "fireCondition", "rawFireCondition", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("BuildingsInfrastructure_archived", "electricalCondition", "rawElectricalCondition", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("BuildingsInfrastructure_archived", "mechanicalCondition", "rawMechanicalCondition", true));
            // This is the last copy command, so every copy in SqlQueryCommand sits ahead of every
            // scaling entry added below.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("BuildingsInfrastructure_archived", "transportCondition", "rawTransportCondition", true));

            // CreateScaling1to1 takes the list itself and adds to it, unlike the copy calls, whose
            // returned string is added here. Its column order is raw first, then condition, the
            // reverse of the copy calls.
            PatchHelper.CreateScaling1to1(SqlQueryCommand, "BuildingsInfrastructure", "rawFloorCondition", "floorCondition");
            PatchHelper.CreateScaling1to1(SqlQueryCommand, "BuildingsInfrastructure", "rawEnvelopeCondition", "envelopeCondition");
            PatchHelper.CreateScaling1to1(SqlQueryCommand, "BuildingsInfrastructure", "rawRoofCondition", "roofCondition");
            PatchHelper.CreateScaling1to1(SqlQueryCommand, "BuildingsInfrastructure", "rawDoorsCondition", "doorsCondition");
            PatchHelper.CreateScaling1to1(SqlQueryCommand, "BuildingsInfrastructure", "rawWindowsCondition", "windowsCondition");
            PatchHelper.CreateScaling1to1(SqlQueryCommand, "BuildingsInfrastructure", "rawFitoutCondition", "fitoutCondition");
            // fitoutInternalCondition is a field of its own, separate from fitoutCondition, with
            // its own raw column rawFitoutInternalCondition.
            PatchHelper.CreateScaling1to1(SqlQueryCommand, "BuildingsInfrastructure", "rawFitoutInternalCondition", "fitoutInternalCondition");
            PatchHelper.CreateScaling1to1(SqlQueryCommand, "BuildingsInfrastructure", "rawFireCondition", "fireCondition");
            PatchHelper.CreateScaling1to1(SqlQueryCommand, "BuildingsInfrastructure", "rawElectricalCondition", "electricalCondition");
            PatchHelper.CreateScaling1to1(SqlQueryCommand, "BuildingsInfrastructure", "rawMechanicalCondition", "mechanicalCondition");
            // Only the live table name is passed to the scaling calls;
            // BuildingsInfrastructure_archived never appears in this group.
            PatchHelper.CreateScaling1to1(SqlQueryCommand, "BuildingsInfrastructure", "rawTransportCondition", "transportCondition");

        }
    }
}

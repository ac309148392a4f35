/*
 * Queues OpenDrains dimension pairings for length, width, height and diameter, then pairs
 * materialType with material, each on both the live and archive tables. The distinct material
 * values are finally added to combo collection materialMDCB, with '*' as parent form and material
 * as field.
 */
using System;
using MyData.Components.Patch;


namespace MyData.Admin.AutoPatches.NormalisePatches
{
    class NormaliseColumns068OpenDrainsDimensions : SqlPatch
    {
        public override Guid ID
        {
            get
            {
                return new Guid("{B4520531-8B76-497B-9750-2EC049927558}");
            }
        }

        public override string Description
        {
            get
            {
                return "Normalise Columns 68 - OpenDrains: Dimensions";
            }
        }

        public NormaliseColumns068OpenDrainsDimensions()
        {
            IgnoreError = false;

            // length is also the archive's Unit source in the OpenDrains SPI patch.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("OpenDrains", "length", "dimensionsLength", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("OpenDrains_archived", "length", "dimensionsLength", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("OpenDrains", "width", "dimensionsWidth", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("OpenDrains_archived", "width", "dimensionsWidth", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("OpenDrains", "height", "dimensionsHeight", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("OpenDrains_archived", "height", "dimensionsHeight", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("OpenDrains", "diameter", "dimensionsDiameter", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("OpenDrains_archived", "diameter", "dimensionsDiameter", true));

            // material is filled on both tables before the combo step reads it from OpenDrains.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("OpenDrains", "materialType", "material", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("OpenDrains_archived", "materialType", "material", true));
            // Only the live table is read for combo values, so archived materials are not added.
            PatchHelper.InsertMissingComboItems(SqlQueryCommand, "OpenDrains", "materialMDCB", "*", "material");
        }
    }
}

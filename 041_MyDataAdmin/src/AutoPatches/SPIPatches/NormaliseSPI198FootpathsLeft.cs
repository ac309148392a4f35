/*
 * Migrates the left-hand Footpaths SPI by building an averaged left condition for the live table.
 * The constructor adds the varchar(254) column leftCondition_temp and fills it by passing nine
 * raw-to-lookup column pairs to UpdateAndScalingAverageColumnValue_Command. It then migrates
 * leftSPI and leftPattern against that column on Footpaths and against leftCondition on
 * Footpaths_archived. Last, it copies leftArea into leftUnit on the archive table and inserts
 * missing combo items.
 */
using System;
using System.Collections.Generic;
using MyData.Components.Patch;
using MyData.Admin.Helpers;

namespace MyData.Admin.AutoPatches.SPIPatches
{
    class NormaliseSPI198FootpathsLeft : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid("{F94DFE9C-5560-454C-8E32-0F895D102F15}"); }
        }

        public override string Description
        {
            get { return "Service Potential Index Upgrade 198 - Footpaths: Left SPI Values"; }
        }

        internal NormaliseSPI198FootpathsLeft()
        {
            IgnoreError = false;

            //"Total_" + setting value ->  leftSPILookupTableFieldNames value
            var averageColumnLeftFields = new Dictionary<string, string>
            {
                {"leftTotalSteppingRaw", "leftStepping"},
                {"leftTotalCrackingRaw", "leftCracking"},
                {"leftTotalDisplacementRaw", "leftDisplacement"},
                {"leftGravelLossRaw", "leftGravelLoss"},
                {"leftTotalUtilityRaw", "leftUtility"},
                {"leftTotalPramRamp", "leftPramRamp"},
                {"leftTotalTextureRaw", "leftTexture"},
                {"leftTotalBinderRaw", "leftBinder"},
                {"leftTotalCrossFallRaw", "leftCrossFall"},
            };

            // The dictionary above holds nine pairs, and its keys must be distinct: a repeated key
            // makes the collection initializer throw ArgumentException when the constructor runs.
            SqlQueryCommand.Add(PatchHelper.AddColumnCommand("Footpaths", "leftCondition_temp", "varchar", 254, true));
            // This helper appends to SqlQueryCommand itself instead of returning one string, so it
            // is not wrapped in Add.
            PatchHelper.UpdateAndScalingAverageColumnValue_Command(SqlQueryCommand, "Footpaths", averageColumnLeftFields, "leftCondition_temp");

            PatchHelperOneShot.MigrateSPItoDouble(SqlQueryCommand, "Footpaths", "leftSPI", "leftPattern", "leftCondition_temp");
            PatchHelperOneShot.MigrateSPItoDouble(SqlQueryCommand, "Footpaths_archived", "leftSPI", "leftPattern", "leftCondition");

            //copy UOM
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Footpaths_archived", "leftArea", "leftUnit"));

            //copy new SPI fields into SPI fields
            PatchHelper.InsertMissingComboItems(SqlQueryCommand, "Footpaths", "leftSPIMDCB", "*", "leftSPI");
        }
    }
}

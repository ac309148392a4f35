/*
 * Migrates the right-hand Footpaths SPI, mirroring the left-side patch with right-prefixed
 * columns. The constructor adds rightCondition_temp as varchar(254) and fills it through
 * UpdateAndScalingAverageColumnValue_Command from nine raw-to-lookup pairs. It then migrates
 * rightSPI and rightPattern against that column on Footpaths and against rightCondition on
 * Footpaths_archived. Last, it copies rightArea into rightUnit on the archive table and inserts
 * missing combo items.
 */
using System;
using System.Collections.Generic;
using MyData.Components.Patch;
using MyData.Admin.Helpers;

namespace MyData.Admin.AutoPatches.SPIPatches
{
    class NormaliseSPI199FootpathsRight : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid("{4B97D5A3-739E-4C73-9158-99DC6DF929C1}"); }
        }

        public override string Description
        {
            get { return "Service Potential Index Upgrade 199 - Footpaths: Right SPI Values"; }
        }

        internal NormaliseSPI199FootpathsRight()
        {
            IgnoreError = false;

            //"Total_" + setting value ->  rightSPILookupTableFieldNames value
            var averageColumnRightFields = new Dictionary<string, string>
            {
                {"rightTotalSteppingRaw", "rightStepping"},
                {"rightTotalCrackingRaw", "rightCracking"},
                {"rightTotalDisplacementRaw", "rightDisplacement"},
                {"rightGravelLossRaw", "rightGravelLoss"},
                {"rightTotalUtilityRaw", "rightUtility"},
                {"rightTotalPramRamp", "rightPramRamp"},
                {"rightTotalTextureRaw", "rightTexture"},
                {"rightTotalBinderRaw", "rightBinder"},
                {"rightTotalCrossFallRaw", "rightCrossFall"},
            };

            // The dictionary keys are column names taken as written. rightGravelLossRaw and
            // rightTotalPramRamp keep their exact spelling even though they don't follow the
            // TotalRaw form of the other seven.
            SqlQueryCommand.Add(PatchHelper.AddColumnCommand("Footpaths", "rightCondition_temp", "varchar", 254, true));
            PatchHelper.UpdateAndScalingAverageColumnValue_Command(SqlQueryCommand, "Footpaths", averageColumnRightFields, "rightCondition_temp");

            // The temp column is created and filled by the two steps above, so this call has to
            // stay after them; the archive table reads its own rightCondition instead.
            PatchHelperOneShot.MigrateSPItoDouble(SqlQueryCommand, "Footpaths", "rightSPI", "rightPattern", "rightCondition_temp");
            PatchHelperOneShot.MigrateSPItoDouble(SqlQueryCommand, "Footpaths_archived", "rightSPI", "rightPattern", "rightCondition");

            //copy UOM
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Footpaths_archived", "rightArea", "rightUnit"));

            //copy new SPI fields into SPI fields
            PatchHelper.InsertMissingComboItems(SqlQueryCommand, "Footpaths", "rightSPIMDCB", "*", "rightSPI");
        }
    }
}

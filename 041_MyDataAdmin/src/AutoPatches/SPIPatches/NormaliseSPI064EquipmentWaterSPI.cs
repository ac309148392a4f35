/*
 * Queues the SPI normalisation for EquipmentWater and EquipmentWater_archived. The steps are: copy
 * Pattern into mainPattern, convert mainSPI using mainPattern and totalCondition, set the archived
 * mainUnit from dimensionsQuantity, and move supporting valuation fields to the "main" prefix.
 */
using System;
using MyData.Components.Patch;
using MyData.Admin.Helpers;

namespace MyData.Admin.AutoPatches.SPIPatches
{
    class NormaliseSPI064EquipmentWaterSPI : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid(@"{814D29B1-2AA9-4E20-9B54-5CC40770E185}"); }
        }

        public override string Description
        {
            get { return @"Service Potential Index Upgrade 064 - Equipment Water SPI"; }
        }

        public NormaliseSPI064EquipmentWaterSPI()
        {
            IgnoreError = false;

            // The last argument is false here, while constant values such as "1" in other patches
            // pass true. That matches Pattern being a column name, not a literal.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("EquipmentWater", @"Pattern", "mainPattern", true, false));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("EquipmentWater_archived", @"Pattern", "mainPattern", true, false));

            // This must follow the two mainPattern updates above, since it is given mainPattern as
            // the pattern column.
            PatchHelperOneShot.MigrateSPItoDoubleBothTables(SqlQueryCommand, "EquipmentWater", @"mainSPI", "mainPattern", "totalCondition");
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("EquipmentWater_archived", @"dimensionsQuantity", "mainUnit", true, false));

            PatchHelperOneShot.MigrateSupportingValuationFieldsToNewPrefix(SqlQueryCommand, "EquipmentWater", "", "main");
        }
    }
}

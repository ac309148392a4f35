/*
 * Queues the SPI normalisation for EquipmentSewerage and its _archived copy. Pattern goes into
 * mainPattern in both tables. Then mainSPI is converted with mainPattern and totalCondition, and
 * the archived table gets mainUnit from dimensionsQuantity. Finally the supporting valuation
 * fields are moved under the "main" prefix.
 */
using System;
using MyData.Components.Patch;
using MyData.Admin.Helpers;

namespace MyData.Admin.AutoPatches.SPIPatches
{
    class NormaliseSPI062EquipmentSewerageSPI : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid(@"{D36E76BA-C19E-407D-95E1-F3D3DB1F231E}"); }
        }

        public override string Description
        {
            get { return @"Service Potential Index Upgrade 062 - Equipment Sewerage SPI"; }
        }

        public NormaliseSPI062EquipmentSewerageSPI()
        {
            IgnoreError = false;

            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("EquipmentSewerage", @"Pattern", "mainPattern", true, false));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("EquipmentSewerage_archived", @"Pattern", "mainPattern", true, false));

            PatchHelperOneShot.MigrateSPItoDoubleBothTables(SqlQueryCommand, "EquipmentSewerage", @"mainSPI", "mainPattern", "totalCondition");
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("EquipmentSewerage_archived", @"dimensionsQuantity", "mainUnit", true, false));

            // This step is queued last, after the SPI, pattern and unit columns have been filled.
            PatchHelperOneShot.MigrateSupportingValuationFieldsToNewPrefix(SqlQueryCommand, "EquipmentSewerage", "", "main");
        }
    }
}

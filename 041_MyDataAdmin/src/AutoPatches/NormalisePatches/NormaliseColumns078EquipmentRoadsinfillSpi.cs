/*
 * Builds an EquipmentRoads patch for the infill columns in the same three-stage layout as the kerb
 * and apron patches. It has a scaled live-table step, plain archived calls and an infillSPI
 * combo-item step.
 */
using System;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.NormalisePatches
{
    internal class NormaliseColumns078EquipmentRoadsinfillSpi : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid("{E7FAB857-026E-4381-A91E-E6C2C935BE2B}"); }
        }

        public override string Description
        {
            get { return "Normalise Columns 78 - EquipmentRoads: Infill SPI Values"; }
        }

        public NormaliseColumns078EquipmentRoadsinfillSpi()
        {
            IgnoreError = false;

            // Passes infillConditionRaw, infillCondition and infillSPI, and the helper adds its
            // commands to SqlQueryCommand directly.
            PatchHelper.UpdateAndScaleColumnValue_Command(SqlQueryCommand, "EquipmentRoads", "infillConditionRaw", "infillCondition", "infillSPI");
            // The archived table gets the condition-to-SPI pairing without the Raw column.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("EquipmentRoads_archived", "infillCondition", "infillSPI", true));
            // This is archived-only, pairing infillArea with infillUnit.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("EquipmentRoads_archived", "infillArea", "infillUnit", true));

            // Added last, once the infill commands for both tables are in place.
            PatchHelper.InsertMissingComboItems(SqlQueryCommand, "EquipmentRoads", "infillSPIMDCB", "*", "infillSPI");
        }
    }
}

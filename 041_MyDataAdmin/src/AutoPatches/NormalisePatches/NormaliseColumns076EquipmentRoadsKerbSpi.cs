/*
 * Builds an EquipmentRoads patch for the kerb columns. A scaled step runs on the live table, plain
 * calls follow on EquipmentRoads_archived, and a kerbSPI combo-item step comes last.
 */
using System;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.NormalisePatches
{
    internal class NormaliseColumns076EquipmentRoadsKerbSpi : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid("{6BDB24BB-C158-4FA2-8307-9457B0E0E6A9}"); }
        }

        public override string Description
        {
            get { return "Normalise Columns 76 - EquipmentRoads: Kerb SPI Values"; }
        }

        public NormaliseColumns076EquipmentRoadsKerbSpi()
        {
            IgnoreError = false;
            
            // Passes kerbConditionRaw, kerbCondition and kerbSPI, and the helper adds to
            // SqlQueryCommand itself.
            PatchHelper.UpdateAndScaleColumnValue_Command(SqlQueryCommand, "EquipmentRoads", "kerbConditionRaw", "kerbCondition", "kerbSPI");
            // The archived table gets the condition-to-SPI pairing without the Raw column.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("EquipmentRoads_archived", "kerbCondition", "kerbSPI", true));
            // This is archived-only, and pairs kerbLength with kerbUnit.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("EquipmentRoads_archived", "kerbLength", "kerbUnit", true));

            // Added last, after both tables' kerb commands.
            PatchHelper.InsertMissingComboItems(SqlQueryCommand, "EquipmentRoads", "kerbSPIMDCB", "*", "kerbSPI");
        }
    }
}

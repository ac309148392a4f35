/*
 * Builds an EquipmentRoads patch for the apron columns, following the kerb patch's layout. There
 * is a scaled live-table step, plain archived calls, then an apronSPI combo-item step.
 */
using System;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.NormalisePatches
{
    internal class NormaliseColumns077EquipmentRoadsApronSpi : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid("{9355DE8D-15C2-499D-9ACC-4B4712EDB069}"); }
        }

        public override string Description
        {
            get { return "Normalise Columns 77 - EquipmentRoads: Apron SPI Values"; }
        }

        public NormaliseColumns077EquipmentRoadsApronSpi()
        {
            IgnoreError = false;

            // Passes apronConditionRaw, apronCondition and apronSPI, and the helper adds its
            // commands itself.
            PatchHelper.UpdateAndScaleColumnValue_Command(SqlQueryCommand, "EquipmentRoads", "apronConditionRaw", "apronCondition", "apronSPI");
            // The same pairing for the archived table, without the Raw column.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("EquipmentRoads_archived", "apronCondition", "apronSPI", true));
            // This is archived-only. Here the unit comes from apronArea, not a length column as in
            // the kerb patch.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("EquipmentRoads_archived", "apronArea", "apronUnit", true));

            // Added after both tables' apron commands.
            PatchHelper.InsertMissingComboItems(SqlQueryCommand, "EquipmentRoads", "apronSPIMDCB", "*", "apronSPI");
        }
    }
}

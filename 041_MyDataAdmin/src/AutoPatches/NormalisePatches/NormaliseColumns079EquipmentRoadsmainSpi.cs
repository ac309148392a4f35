/*
 * Builds an EquipmentRoads patch for the main columns. Plain calls pair totalCondition with
 * mainSPI on both tables, an archived-only call pairs dimensionsQuantity with mainUnit, and a
 * mainSPI combo-item step follows.
 */
using System;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.NormalisePatches
{
    internal class NormaliseColumns079EquipmentRoadsmainSpi : SqlPatch
    {
        public override Guid ID
        {
            // Parsed from one literal on each read, so the ID never varies.
            get { return new Guid("{06178FE5-E56C-40FC-B48E-0E9980EC869E}"); }
        }

        public override string Description
        {
            get { return "Normalise Columns 76 - EquipmentRoads: Main SPI Values"; }
        }

        public NormaliseColumns079EquipmentRoadsmainSpi()
        {
            IgnoreError = false;
            // Unlike the kerb, apron and infill patches, this uses the plain call and no Raw
            // column.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("EquipmentRoads", "totalCondition", "mainSPI", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("EquipmentRoads_archived", "totalCondition", "mainSPI", true));
            // Only EquipmentRoads_archived gets this call.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("EquipmentRoads_archived", "dimensionsQuantity", "mainUnit", true));

            // Added after the column commands, for mainSPIMDCB only.
            PatchHelper.InsertMissingComboItems(SqlQueryCommand, "EquipmentRoads", "mainSPIMDCB", "*", "mainSPI");
        }
    }
}

/*
 * Queues FleetPlantAndEquipment SPI commands. As for Fleet, the condition source is valuationCond,
 * paired with mainSPI on the live and archive tables. dimensionsQuantity is paired with Unit on
 * the archive alone, and combo items for mainSPI come last.
 */
using System;
using MyData.Components.Patch;


namespace MyData.Admin.AutoPatches.NormalisePatches
{
    class NormaliseColumns053FleetPlantAndEquipmentSpi : SqlPatch
    {
        public override Guid ID
        {
            get
            {
                return new Guid("{4451614B-A340-4236-A0F1-33884E398033}");
            }
        }

        public override string Description
        {
            get
            {
                return "Normalise Columns 53 - FleetPlantAndEquipment: SPI Values";
            }
        }

        public NormaliseColumns053FleetPlantAndEquipmentSpi()
        {
            IgnoreError = false;


            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("FleetPlantAndEquipment", "valuationCond", "mainSPI", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("FleetPlantAndEquipment_archived", "valuationCond", "mainSPI", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("FleetPlantAndEquipment_archived", "dimensionsQuantity", "Unit", true));
            // Queued after the three updates, reading mainSPI from the live table with '*' as
            // parent form.
            PatchHelper.InsertMissingComboItems(SqlQueryCommand, "FleetPlantAndEquipment", "mainSPIMDCB", "*", "mainSPI");
        }
    }
}

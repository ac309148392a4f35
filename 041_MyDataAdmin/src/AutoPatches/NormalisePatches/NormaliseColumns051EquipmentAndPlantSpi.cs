/*
 * Queues EquipmentAndPlant SPI commands. totalCondition is paired with mainSPI on both tables and
 * dimensionsQuantity with Unit on the archive only, followed by combo items under mainSPIMDCB.
 */
using System;
using MyData.Components.Patch;


namespace MyData.Admin.AutoPatches.NormalisePatches
{
    class NormaliseColumns051EquipmentAndPlantSpi : SqlPatch
    {
        public override Guid ID
        {
            get
            {
                return new Guid("{DCED612A-09C4-411E-8CEC-D93BBF6178A6}");
            }
        }

        public override string Description
        {
            get
            {
                return "Normalise Columns 51 - EquipmentAndPlant: SPI Values";
            }
        }

        public NormaliseColumns051EquipmentAndPlantSpi()
        {
            IgnoreError = false;


            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("EquipmentAndPlant", "totalCondition", "mainSPI", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("EquipmentAndPlant_archived", "totalCondition", "mainSPI", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("EquipmentAndPlant_archived", "dimensionsQuantity", "Unit", true));
            // Runs last so the combo step reads mainSPI after it is updated. Archived values are
            // not passed to it.
            PatchHelper.InsertMissingComboItems(SqlQueryCommand, "EquipmentAndPlant", "mainSPIMDCB", "*", "mainSPI");
        }
    }
}

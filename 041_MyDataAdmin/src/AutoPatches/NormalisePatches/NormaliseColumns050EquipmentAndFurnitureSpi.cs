/*
 * Queues EquipmentAndFurniture SPI commands. totalCondition goes with mainSPI on both the live and
 * archive tables, and dimensionsQuantity goes with Unit on the archive alone. Combo items for
 * mainSPI follow.
 */
using System;
using MyData.Components.Patch;


namespace MyData.Admin.AutoPatches.NormalisePatches
{
    class NormaliseColumns050EquipmentAndFurnitureSpi : SqlPatch
    {
        public override Guid ID
        {
            get
            {
                return new Guid("{E05DBD0C-A8CC-4E8F-9FBA-DEAB2D5D03F5}");
            }
        }

        public override string Description
        {
            get
            {
                return "Normalise Columns 50 - Equipment And Furniture: SPI Values";
            }
        }

        public NormaliseColumns050EquipmentAndFurnitureSpi()
        {
            IgnoreError = false;


            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("EquipmentAndFurniture", "totalCondition", "mainSPI", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("EquipmentAndFurniture_archived", "totalCondition", "mainSPI", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("EquipmentAndFurniture_archived", "dimensionsQuantity", "Unit", true));
            // Reads combo values from the live table only, after the updates above, using '*' as
            // parent form and mainSPI as field.
            PatchHelper.InsertMissingComboItems(SqlQueryCommand, "EquipmentAndFurniture", "mainSPIMDCB", "*", "mainSPI");
        }
    }
}

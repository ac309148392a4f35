/*
 * Queues Mechanical SPI commands. totalCondition is paired with mainSPI on both tables and
 * dimensionsQuantity with Unit on the archive, then the distinct mainSPI values are added to combo
 * collection mainSPIMDCB.
 */
using System;
using MyData.Components.Patch;


namespace MyData.Admin.AutoPatches.NormalisePatches
{
    class NormaliseColumns064MechanicalSpi : SqlPatch
    {
        public override Guid ID
        {
            get
            {
                return new Guid("{49E8A67C-1140-4654-8C9F-3C727886BCBD}");
            }
        }

        public override string Description
        {
            get
            {
                return "Normalise Columns 64 - Mechanical: SPI Values";
            }
        }

        public NormaliseColumns064MechanicalSpi()
        {
            IgnoreError = false;


            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Mechanical", "totalCondition", "mainSPI", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Mechanical_archived", "totalCondition", "mainSPI", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Mechanical_archived", "dimensionsQuantity", "Unit", true));
            // Reads from Mechanical only, after the updates, with '*' as parent form.
            PatchHelper.InsertMissingComboItems(SqlQueryCommand, "Mechanical", "mainSPIMDCB", "*", "mainSPI");
        }
    }
}

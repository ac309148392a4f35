/*
 * Queues OtherStructures SPI commands. totalCondition is paired with mainSPI on both tables, and
 * dimensionsQuantity with Unit on the archive only. The distinct mainSPI values are then added to
 * combo collection mainSPIMDCB.
 */
using System;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.NormalisePatches
{
    class NormaliseColumns069OtherStructuresSpi : SqlPatch
    {
        public override Guid ID
        {
            get
            {
                return new Guid("{315D2660-D5DD-4F1A-A272-7C1B304741E1}");
            }
        }

        public override string Description
        {
            get
            {
                return "Normalise Columns 69 - OtherStructures: SPI Values";
            }
        }

        public NormaliseColumns069OtherStructuresSpi()
        {
            IgnoreError = false;


            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("OtherStructures", "totalCondition", "mainSPI", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("OtherStructures_archived", "totalCondition", "mainSPI", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("OtherStructures_archived", "dimensionsQuantity", "Unit", true));
            // Queued after the updates, reading mainSPI from OtherStructures alone with '*' as
            // parent form.
            PatchHelper.InsertMissingComboItems(SqlQueryCommand, "OtherStructures", "mainSPIMDCB", "*", "mainSPI");
        }
    }
}

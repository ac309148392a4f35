/*
 * Builds a patch for the PlayEquipment tables. Plain column calls pair totalCondition with
 * mainSPI, a Unit call is made on the archived table only, and combo items are then inserted for
 * two columns.
 */
using System;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.NormalisePatches
{
    internal class NormaliseColumns072ParkEquipmentSpi : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid("{6A4BF116-6E23-483C-B724-B5DDF5FBF8B4}"); }
        }

        public override string Description
        {
            get { return "Normalise Columns 72 - PlayEquipment: SPI Values"; }
        }

        public NormaliseColumns072ParkEquipmentSpi()
        {
            IgnoreError = false;
            // Unlike the Leveebanks and GPT patches, this uses no Raw column and no scaling
            // helper, just the same plain call on both tables.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("PlayEquipment", "totalCondition", "mainSPI", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("PlayEquipment_archived", "totalCondition", "mainSPI", true));
            // Only PlayEquipment_archived gets the dimensionsQuantity-to-Unit call.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("PlayEquipment_archived", "dimensionsQuantity", "Unit", true));
            
            PatchHelper.InsertMissingComboItems(SqlQueryCommand, "PlayEquipment", "mainSPIMDCB", "*", "mainSPI");
            // totalCondition still gets its own combo-item step, even though it was paired with
            // mainSPI above.
            PatchHelper.InsertMissingComboItems(SqlQueryCommand, "PlayEquipment", "totalConditionMDCB", "*", "totalCondition");
        }
    }
}

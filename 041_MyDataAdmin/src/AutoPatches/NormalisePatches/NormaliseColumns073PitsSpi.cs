/*
 * Builds a Pits patch with the same layout as the PlayEquipment one. totalCondition is paired with
 * mainSPI on both tables, dimensionsQuantity with Unit on the archived table only, and combo-item
 * steps follow for mainSPI and totalCondition.
 */
using System;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.NormalisePatches
{
    internal class NormaliseColumns073PitsSpi : SqlPatch
    {
        public override Guid ID
        {
            // The same Guid comes back on every read, because it is parsed from one fixed literal.
            get { return new Guid("{C805024A-541A-47A9-A4CC-0DFD38D0D426}"); }
        }

        public override string Description
        {
            get { return "Normalise Columns 73 - Pits: SPI Values"; }
        }

        public NormaliseColumns073PitsSpi()
        {
            IgnoreError = false;
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Pits", "totalCondition", "mainSPI", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Pits_archived", "totalCondition", "mainSPI", true));
            // This is an archived-only call. The live Pits table gets no Unit pairing.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Pits_archived", "dimensionsQuantity", "Unit", true));

            PatchHelper.InsertMissingComboItems(SqlQueryCommand, "Pits", "mainSPIMDCB", "*", "mainSPI");
            // Added after the mainSPI combo step, with the live table name and totalConditionMDCB
            // passed.
            PatchHelper.InsertMissingComboItems(SqlQueryCommand, "Pits", "totalConditionMDCB", "*", "totalCondition");
        }
    }
}

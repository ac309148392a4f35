/*
 * Builds a GPT patch on the same plan as the Leveebanks SPI patch. A scaled step runs on the live
 * table, plain calls follow on GPT_archived, and combo items for mainSPI come last.
 */
using System;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.NormalisePatches
{
    internal class NormaliseColumns070GptSpi : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid("{FC226540-1149-4505-964C-1C3C9B3493D4}"); }
        }

        public override string Description
        {
            get { return "Normalise Columns 70 - GPT: SPI Values"; }
        }

        public NormaliseColumns070GptSpi()
        {
            IgnoreError = false;

            // Passes pitCondRaw, pitCond and mainSPI, and the helper adds its commands to
            // SqlQueryCommand itself.
            PatchHelper.UpdateAndScaleColumnValue_Command(SqlQueryCommand, "GPT", "pitCondRaw", "pitCond", "mainSPI");
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("GPT_archived", "pitCond", "mainSPI", true));
            // This call is for the archived table only. GPT_archived.pitLength is also passed,
            // paired with dimensionsQuantity, in the GPT dimensions patch.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("GPT_archived", "pitLength", "mainUnit", true));

            PatchHelper.InsertMissingComboItems(SqlQueryCommand, "GPT", "mainSPIMDCB", "*", "mainSPI");
        }
    }
}

/*
 * Builds a Leveebanks patch in three stages. The live table goes through the scaling helper, which
 * takes SqlQueryCommand and adds to it directly. Leveebanks_archived gets plain two-column calls,
 * and a combo-item step for mainSPI runs last.
 */
using System;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.NormalisePatches
{
    internal class NormaliseColumns061LeveebanksSpi : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid("{E7946BD2-A526-4950-8339-2D758F19F4D7}"); }
        }

        public override string Description
        {
            get { return "Normalise Columns 61 - Leveebanks: SPI Values"; }
        }

        public NormaliseColumns061LeveebanksSpi()
        {
            IgnoreError = false;

            // Add the SPI column, and move the Condition column
            PatchHelper.UpdateAndScaleColumnValue_Command(SqlQueryCommand, "Leveebanks", "gateCondRaw", "gateCond", "mainSPI");
            // The archived table gets the gateCond-to-mainSPI pairing without the gateCondRaw
            // column that the live call above also takes.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Leveebanks_archived", "gateCond", "mainSPI", true));
            // Only the archived table gets this quantity-to-Unit call.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Leveebanks_archived", "quantity", "Unit", true));

            // This is added after the column steps for both tables, and only the live table name
            // is passed.
            PatchHelper.InsertMissingComboItems(SqlQueryCommand, "Leveebanks", "mainSPIMDCB", "*", "mainSPI");
        }
    }
}

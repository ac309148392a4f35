/*
 * Queues Lagoon SPI commands. totalCondition is paired with mainSPI on Lagoon and Lagoon_archived,
 * and dimensionsQuantity with Unit on the archive only. The distinct mainSPI values are then added
 * under mainSPIMDCB.
 */
using System;
using MyData.Components.Patch;


namespace MyData.Admin.AutoPatches.NormalisePatches
{
    class NormaliseColumns058LagoonSpi : SqlPatch
    {
        public override Guid ID
        {
            get
            {
                return new Guid("{73596B6E-EDE7-4C32-BEC1-FDC18FD421AC}");
            }
        }

        public override string Description
        {
            get
            {
                return "Normalise Columns 58 - Lagoon: SPI Values";
            }
        }

        public NormaliseColumns058LagoonSpi()
        {
            IgnoreError = false;


            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Lagoon", "totalCondition", "mainSPI", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Lagoon_archived", "totalCondition", "mainSPI", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Lagoon_archived", "dimensionsQuantity", "Unit", true));
            // Last step, reading the live table only, with '*' as parent form.
            PatchHelper.InsertMissingComboItems(SqlQueryCommand, "Lagoon", "mainSPIMDCB", "*", "mainSPI");
        }
    }
}

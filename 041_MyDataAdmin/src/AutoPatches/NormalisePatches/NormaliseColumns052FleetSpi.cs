/*
 * Queues Fleet SPI commands, taking the condition from valuationCond rather than totalCondition.
 * valuationCond is paired with mainSPI on both tables and dimensionsQuantity with Unit on the
 * archive only, then mainSPI combo items are added.
 */
using System;
using MyData.Components.Patch;


namespace MyData.Admin.AutoPatches.NormalisePatches
{
    class NormaliseColumns052FleetSpi : SqlPatch
    {
        public override Guid ID
        {
            get
            {
                return new Guid("{A58E2593-BD91-456E-8752-893E2CA56AF1}");
            }
        }

        public override string Description
        {
            get
            {
                return "Normalise Columns 52 - Fleet: SPI Values";
            }
        }

        public NormaliseColumns052FleetSpi()
        {
            IgnoreError = false;


            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Fleet", "valuationCond", "mainSPI", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Fleet_archived", "valuationCond", "mainSPI", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Fleet_archived", "dimensionsQuantity", "Unit", true));
            // Only Fleet, not Fleet_archived, is given to the combo step, with '*' as parent form.
            PatchHelper.InsertMissingComboItems(SqlQueryCommand, "Fleet", "mainSPIMDCB", "*", "mainSPI");
        }
    }
}

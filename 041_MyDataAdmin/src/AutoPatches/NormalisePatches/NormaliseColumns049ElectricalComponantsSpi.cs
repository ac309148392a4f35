/*
 * Queues ElectricalComponants SPI commands. totalCondition is paired with mainSPI on the live and
 * archive tables, and dimensionsQuantity with Unit on the archive only. The distinct mainSPI
 * values are then added to combo collection mainSPIMDCB.
 */
using System;
using MyData.Components.Patch;


namespace MyData.Admin.AutoPatches.NormalisePatches
{
    class NormaliseColumns049ElectricalComponantsSpi : SqlPatch
    {
        public override Guid ID
        {
            get
            {
                return new Guid("{3EFE0082-2432-4FAA-B88E-4EB998E0D8D8}");
            }
        }

        public override string Description
        {
            get
            {
                return "Normalise Columns 49 - ElectricalComponants: SPI Values";
            }
        }

        public NormaliseColumns049ElectricalComponantsSpi()
        {
            IgnoreError = false;


            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("ElectricalComponants", "totalCondition", "mainSPI", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("ElectricalComponants_archived", "totalCondition", "mainSPI", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("ElectricalComponants_archived", "dimensionsQuantity", "Unit", true));
            // Queued after the mainSPI commands, with '*' as the parent form and only the live
            // table as the source of values.
            PatchHelper.InsertMissingComboItems(SqlQueryCommand, "ElectricalComponants", "mainSPIMDCB", "*", "mainSPI");
        }
    }
}

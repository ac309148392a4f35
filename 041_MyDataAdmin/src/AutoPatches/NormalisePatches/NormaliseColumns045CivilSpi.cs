/*
 * Queues PatchHelper commands that pair totalCondition with mainSPI on Civil and Civil_archived
 * and, on the archive only, dimensionsQuantity with Unit. These are the same pairs the play
 * equipment patch copies inline. The combo item step comes last, after the mainSPI commands.
 */
using System;
using MyData.Components.Patch;


namespace MyData.Admin.AutoPatches.NormalisePatches
{
    class NormaliseColumns045CivilSpi : SqlPatch
    {
        public override Guid ID
        {
            get
            {
                return new Guid("{049899AB-8694-41A4-A9BD-770F7BEF2255}");
            }
        }

        public override string Description
        {
            get
            {
                return "Normalise Columns 45 - Civil: SPI Values";
            }
        }

        public NormaliseColumns045CivilSpi()
        {
            IgnoreError = false;


            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Civil", "totalCondition", "mainSPI", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Civil_archived", "totalCondition", "mainSPI", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Civil_archived", "dimensionsQuantity", "Unit", true));
            // Passes '*' as the parent form, where the play equipment patch passed its table name.
            PatchHelper.InsertMissingComboItems(SqlQueryCommand, "Civil", "mainSPIMDCB", "*", "mainSPI");
        }
    }
}

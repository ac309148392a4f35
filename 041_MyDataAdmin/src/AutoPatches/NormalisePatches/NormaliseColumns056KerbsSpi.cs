/*
 * Queues Kerbs SPI commands, pairing condition with mainSPI on both tables and kerbLength with
 * Unit on the archive, then combo items for mainSPI. kerbLength is afterwards also paired with
 * dimensionsLength on both tables.
 */
using System;
using MyData.Components.Patch;


namespace MyData.Admin.AutoPatches.NormalisePatches
{
    class NormaliseColumns056KerbsSpi : SqlPatch
    {
        public override Guid ID
        {
            get
            {
                return new Guid("{EE96A8B4-4CE2-4F88-A169-66FB0F395DEB}");
            }
        }

        public override string Description
        {
            get
            {
                return "Normalise Columns 56 - Kerbs: SPI Values";
            }
        }

        public NormaliseColumns056KerbsSpi()
        {
            IgnoreError = false;

            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Kerbs", "condition", "mainSPI", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Kerbs_archived", "condition", "mainSPI", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Kerbs_archived", "kerbLength", "Unit", true));
            PatchHelper.InsertMissingComboItems(SqlQueryCommand, "Kerbs", "mainSPIMDCB", "*", "mainSPI");
            
           
            // kerbLength is used twice: for Unit on the archive above and for dimensionsLength
            // here, so both targets draw on the same legacy column.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Kerbs", "kerbLength", "dimensionsLength", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Kerbs_archived", "kerbLength", "dimensionsLength", true));
        }
    }
}

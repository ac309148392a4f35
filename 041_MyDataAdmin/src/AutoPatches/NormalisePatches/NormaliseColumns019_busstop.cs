/*
 * Queues SQL that renames Bus Stop fields for BusStop and BusStop_archived through PatchHelper,
 * moves the form's totalConditionMDCB combo box items to mainSPIMDCB, and sets a quantity of 1
 * where a positive URR is present.
 */
using System;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.NormalisePatches
{
    class NormaliseColumns019_busstop:SqlPatch
    {
        public override Guid ID
        {
            get { return new System.Guid("1C591BD5-1CC8-452C-8DB0-DEE3E3235053"); }
        }

        public override string Description
        {
            get { return "Normalise Columns 19 - Bus stops"; }
        }

        public NormaliseColumns019_busstop()
        {
            this.IgnoreError = false;

            //normalise column names
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("BusStop", "actionYear", "actionProposedYear", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("BusStop_archived", "actionYear", "actionProposedYear", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("BusStop", "totalCondition", "mainSPI", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("BusStop_archived", "totalCondition", "mainSPI", true, false));

            //normalise combo box
            this.SqlQueryCommand.Add(PatchHelper.Update_MDCB_Combo_boxItemFrom("totalConditionMDCB", "BusStop", "mainSPIMDCB", "BusStop"));

            this.SqlQueryCommand.Add("UPDATE BusStop SET dimensionsQuantity = 1 WHERE ISNULL(URR,0) > 0");
            // The archived update adds a second guard. A row with URR 10 and dimensionsQuantity 3
            // stays at 3 here, while the same row in BusStop (above) is set to 1. A null or 0
            // quantity becomes 1 in both tables.
            this.SqlQueryCommand.Add("UPDATE BusStop_archived SET dimensionsQuantity = 1 WHERE ISNULL(URR,0) > 0 and ISNULL(dimensionsQuantity,0)<=0");

        }

    }
}

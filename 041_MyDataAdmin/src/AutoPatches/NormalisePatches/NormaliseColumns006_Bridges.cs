/*
 * Queues two kinds of command for Bridges and Bridges_archived. First come a value move from BCN
 * to totalCondition and the matching combo-item move. Then come type changes that set four columns
 * to varchar with a given size. Because the column moves are queued first, they sit ahead of every
 * AlterDataTypeCommand in the list.
 */
using System;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.NormalisePatches
{
    class NormaliseColumns006_Bridges : SqlPatch
    {
        public override System.Guid ID
        {
            get { return new System.Guid("86537026-6281-4217-82bf-5476b2534b81"); }
        }

        public override String Description
        {
            get { return "Normalise Columns 6 - Bridges"; }
        }

        public NormaliseColumns006_Bridges()
        {
            IgnoreError = false;

            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Bridges", "BCN", "totalCondition", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Bridges_archived", "BCN", "totalCondition", true));

            // Combo items are moved only for the live Bridges table.
            SqlQueryCommand.Add(PatchHelper.Update_MDCB_Combo_boxItemFrom("BCNMDCB", "Bridges", "totalConditionMDCB", "Bridges"));

            // addInfo, legislationDemarcationDetails and raterComments get 8000, the largest fixed
            // size varchar allows on SQL Server short of max.
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Bridges", "addInfo", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Bridges_archived", "addInfo", "varchar", 8000, true));

            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Bridges", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Bridges_archived", "legislationDemarcationDetails", "varchar", 8000, true));

            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Bridges", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Bridges_archived", "raterComments", "varchar", 8000, true));

            // roadNumber gets 254 instead.
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Bridges", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Bridges_archived", "roadNumber", "varchar", 254, true));
        }
    }
}

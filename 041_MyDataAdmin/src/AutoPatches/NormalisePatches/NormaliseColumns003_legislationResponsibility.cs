/*
 * Queues commands that carry values from responsibility to legislationResponsibility in four
 * tables: Buildings, BuildingsInfrastructure, BuildingsPlantAndEquipment and UnsealedRoads. For
 * each table it adds three entries in a fixed order: the live table's column command, then the
 * _archived table's, then the combo-item command from responsibilityMDCB to
 * legislationResponsibilityMDCB for the live table. That gives twelve entries in all.
 */
using System;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.NormalisePatches
{
    class NormaliseColumns003_legislationResponsibility : SqlPatch
    {
        public override System.Guid ID
        {
            // Fixed GUID literal; every read returns the same value, so each instance of this
            // patch carries one identity.
            get { return new System.Guid("3c3b3cbc-cfe9-42ba-a27c-75345063c466"); }
        }

        public override String Description
        {
            get { return "Normalise Columns 3 - legislationResponsibility"; }
        }

        public NormaliseColumns003_legislationResponsibility()
        {
            // Kept false explicitly, as in the other NormaliseColumns patches.
            IgnoreError = false;

            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings", "responsibility", "legislationResponsibility", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings_archived", "responsibility", "legislationResponsibility", true));
            // The table name is passed twice, once beside each combo column; here both are
            // Buildings, so the items move within one table.
            SqlQueryCommand.Add(PatchHelper.Update_MDCB_Combo_boxItemFrom("responsibilityMDCB", "Buildings", "legislationResponsibilityMDCB", "Buildings"));

            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("BuildingsInfrastructure", "responsibility", "legislationResponsibility", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("BuildingsInfrastructure_archived", "responsibility", "legislationResponsibility", true));
            SqlQueryCommand.Add(PatchHelper.Update_MDCB_Combo_boxItemFrom("responsibilityMDCB", "BuildingsInfrastructure", "legislationResponsibilityMDCB", "BuildingsInfrastructure"));

            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("BuildingsPlantAndEquipment", "responsibility", "legislationResponsibility", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("BuildingsPlantAndEquipment_archived", "responsibility", "legislationResponsibility", true));
            SqlQueryCommand.Add(PatchHelper.Update_MDCB_Combo_boxItemFrom("responsibilityMDCB", "BuildingsPlantAndEquipment", "legislationResponsibilityMDCB", "BuildingsPlantAndEquipment"));

            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("UnsealedRoads", "responsibility", "legislationResponsibility", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("UnsealedRoads_archived", "responsibility", "legislationResponsibility", true));
            // UnsealedRoads is the last group; like the others, its archived copy receives a
            // column command but no combo-item command.
            SqlQueryCommand.Add(PatchHelper.Update_MDCB_Combo_boxItemFrom("responsibilityMDCB", "UnsealedRoads", "legislationResponsibilityMDCB", "UnsealedRoads"));
        }
    }
}

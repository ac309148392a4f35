/*
 * Queues column-value commands for two separate renames, each applied to the live table and its
 * _archived copy. The first moves demarcationDetails to legislationDemarcationDetails in
 * UnsealedRoads. The second moves assessmentDate to rateDate in Fleet and FleetPlantAndEquipment.
 * No combo-item command is added.
 */
using System;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.NormalisePatches
{
    class NormaliseColumns005_legislationDemarcationDetails : SqlPatch
    {
        public override System.Guid ID
        {
            get { return new System.Guid("9ca7499d-24a3-4075-bf67-159f24d5d60b"); }
        }

        public override String Description
        {
            get { return "Normalise Columns 5 - legislationDemarcationDetails"; }
        }

        public NormaliseColumns005_legislationDemarcationDetails()
        {
            IgnoreError = false;

            // The UnsealedRoads pair comes first, live table then archive.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("UnsealedRoads", "demarcationDetails", "legislationDemarcationDetails", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("UnsealedRoads_archived", "demarcationDetails", "legislationDemarcationDetails", true));

            // The two Fleet tables share source and target column names, so their four commands
            // differ only in the table.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Fleet", "assessmentDate", "rateDate", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Fleet_archived", "assessmentDate", "rateDate", true));

            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("FleetPlantAndEquipment", "assessmentDate", "rateDate", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("FleetPlantAndEquipment_archived", "assessmentDate", "rateDate", true));
        }
    }
}

/*
 * Defines a patch that queues PatchHelper string-to-int conversion commands for numZones and
 * numOpenings in HousingPlantAndEquipment and its archived table.
 */
using System;
using MyData.Admin.Helpers;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.Patches
{
    class AlterHousingPlantAndEquipmentNumZonesOpeningsType : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid("290A63CA-E41B-481A-A5AC-22A08255B99C"); }
        }

        public override string Description
        {
            get { return "Alter HousingPlantAndEquipment column numZones and numOpenings from string to int"; }
        }

        public AlterHousingPlantAndEquipmentNumZonesOpeningsType()
        {
            IgnoreError = false;

            // The order interleaves by column, with live then archived for numZones before
            // numOpenings. The BuildingsPlantAndEquipment patch groups its calls by table instead.
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeFromStringToIntCommand("HousingPlantAndEquipment", "numZones", true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeFromStringToIntCommand("HousingPlantAndEquipment_archived", "numZones", true));

            SqlQueryCommand.Add(PatchHelper.AlterDataTypeFromStringToIntCommand("HousingPlantAndEquipment", "numOpenings", true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeFromStringToIntCommand("HousingPlantAndEquipment_archived", "numOpenings", true));
        }
    }
}

/*
 * Defines a patch that queues PatchHelper string-to-int conversion commands for the numZones and
 * numOpenings columns of BuildingsPlantAndEquipment and its archived table.
 */
using System;
using MyData.Admin.Helpers;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.Patches
{
    class AlterBPlantEquipmentNumZonesNumOpeningType : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid("25274C7F-7200-4206-9CC2-A8A7EF01E8E6"); }
        }

        public override string Description
        {
            get { return "Alter BuildingsPlantAndEquipment category column numZones and numOpenings from string to int"; }
        }

        public AlterBPlantEquipmentNumZonesNumOpeningType()
        {
            IgnoreError = false;

            // The calls are grouped by table, with both live columns first and then both archived
            // columns. The housing patch interleaves them by column instead. Each call passes true
            // as its last argument.
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeFromStringToIntCommand("BuildingsPlantAndEquipment", "numZones", true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeFromStringToIntCommand("BuildingsPlantAndEquipment", "numOpenings", true));

            SqlQueryCommand.Add(PatchHelper.AlterDataTypeFromStringToIntCommand("BuildingsPlantAndEquipment_archived", "numZones", true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeFromStringToIntCommand("BuildingsPlantAndEquipment_archived", "numOpenings", true));
        }
    }
}

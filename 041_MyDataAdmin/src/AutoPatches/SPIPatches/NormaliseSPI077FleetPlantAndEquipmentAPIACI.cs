/*
 * Defines a fixed-GUID patch whose constructor sets IgnoreError to false and then passes its
 * command list and the FleetPlantAndEquipment table name to the shared API/ACI migration helper.
 */
using System;
using MyData.Admin.Helpers;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.SPIPatches
{
    internal class NormaliseSPI077FleetPlantAndEquipmentAPIACI : SqlPatch
    {
        public override Guid ID => new Guid("{DD788AE9-8161-485F-9499-D556A19D894B}");


        public override string Description =>
            "Service Potential Index Upgrade 077 - FleetPlantAndEquipment migrate API/ACI";

        public NormaliseSPI077FleetPlantAndEquipmentAPIACI()
        {
            IgnoreError = false;

            PatchHelperOneShot.MigrateAPIACItoNewColumns(SqlQueryCommand, "FleetPlantAndEquipment");
        }
    }
}

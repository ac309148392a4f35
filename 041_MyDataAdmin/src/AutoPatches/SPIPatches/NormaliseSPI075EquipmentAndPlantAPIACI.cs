/*
 * Defines a fixed-GUID patch that, at construction, sets IgnoreError to false and hands its
 * command list with the EquipmentAndPlant table name to the shared API/ACI column migration
 * helper.
 */
using System;
using MyData.Admin.Helpers;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.SPIPatches
{
    internal class NormaliseSPI075EquipmentAndPlantAPIACI : SqlPatch
    {
        public override Guid ID => new Guid("{1E094CE4-846F-4203-8BD3-D8C05E0BEEA1}");


        public override string Description =>
            "Service Potential Index Upgrade 075 - EquipmentAndPlant migrate API/ACI";

        public NormaliseSPI075EquipmentAndPlantAPIACI()
        {
            IgnoreError = false;

            PatchHelperOneShot.MigrateAPIACItoNewColumns(SqlQueryCommand, "EquipmentAndPlant");
        }
    }
}

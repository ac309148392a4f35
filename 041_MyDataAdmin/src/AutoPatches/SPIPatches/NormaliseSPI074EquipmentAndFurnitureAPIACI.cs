/*
 * Defines a fixed-GUID patch whose constructor sets IgnoreError to false, then gives its
 * SqlQueryCommand list and the EquipmentAndFurniture table name to the shared API/ACI migration
 * helper.
 */
using System;
using MyData.Admin.Helpers;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.SPIPatches
{
    internal class NormaliseSPI074EquipmentAndFurnitureAPIACI : SqlPatch
    {
        public override Guid ID => new Guid("{8357CA33-622A-40A6-BEFB-8DFE286F6C43}");


        public override string Description =>
            "Service Potential Index Upgrade 074 - EquipmentAndFurniture migrate API/ACI";

        public NormaliseSPI074EquipmentAndFurnitureAPIACI()
        {
            IgnoreError = false;

            PatchHelperOneShot.MigrateAPIACItoNewColumns(SqlQueryCommand, "EquipmentAndFurniture");
        }
    }
}

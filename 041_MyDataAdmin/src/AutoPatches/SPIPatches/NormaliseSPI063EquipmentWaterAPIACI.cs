/*
 * Sets up the API/ACI column migration for EquipmentWater by handing SqlQueryCommand to the shared
 * one-shot helper when the patch is constructed.
 */
using System;
using MyData.Components.Patch;
using MyData.Admin.Helpers;

namespace MyData.Admin.AutoPatches.SPIPatches
{
    class NormaliseSPI063EquipmentWaterAPIACI : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid(@"{509AA582-B4F5-4D8E-931B-69F7FF98CB5F}"); }
        }

        public override string Description
        {
            get { return @"Service Potential Index Upgrade 063 - Equipment Water migrate API/ACI"; }
        }

        public NormaliseSPI063EquipmentWaterAPIACI()
        {
            // IgnoreError is false here, as in each patch in this folder.
            IgnoreError = false;

            PatchHelperOneShot.MigrateAPIACItoNewColumns(SqlQueryCommand, "EquipmentWater");
        }
    }
}

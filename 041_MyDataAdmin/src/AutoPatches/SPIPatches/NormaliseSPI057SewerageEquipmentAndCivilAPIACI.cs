/*
 * Defines the first of two SewerageEquipmentAndCivil patches, which queues only the API/ACI column
 * migration. The SPI changes for the same table are in the 058 patch.
 */
using System;
using MyData.Components.Patch;
using MyData.Admin.Helpers;

namespace MyData.Admin.AutoPatches.SPIPatches
{
    class NormaliseSPI057SewerageEquipmentAndCivilAPIACI : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid(@"{6BBC3265-820A-4A92-BBB1-0340DB044A7E}"); }
        }

        public override string Description
        {
            get { return @"Service Potential Index Upgrade 057 - Sewerage Equipment and Civil migrate API/ACI"; }
        }

        public NormaliseSPI057SewerageEquipmentAndCivilAPIACI()
        {
            IgnoreError = false;

            // The table name is passed without the _archived suffix. Here it is left to the helper
            // to cover any archived copy.
            PatchHelperOneShot.MigrateAPIACItoNewColumns(SqlQueryCommand, "SewerageEquipmentAndCivil");
        }
    }
}

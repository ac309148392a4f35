/*
 * Declares the patch that queues the API/ACI column migration for EquipmentSewerage. It does so by
 * passing its command list to the shared helper in the constructor.
 */
using System;
using MyData.Components.Patch;
using MyData.Admin.Helpers;

namespace MyData.Admin.AutoPatches.SPIPatches
{
    class NormaliseSPI061EquipmentSewerageAPIACI : SqlPatch
    {
        public override Guid ID
        {
            // The same GUID literal is parsed on every get, so this patch's ID stays fixed.
            get { return new Guid(@"{D48C2AFE-61A2-4539-AF59-FDE662CC4C55}"); }
        }

        public override string Description
        {
            get { return @"Service Potential Index Upgrade 061 - Equipment Sewerage migrate API/ACI"; }
        }

        public NormaliseSPI061EquipmentSewerageAPIACI()
        {
            IgnoreError = false;

            PatchHelperOneShot.MigrateAPIACItoNewColumns(SqlQueryCommand, "EquipmentSewerage");
        }
    }
}

/*
 * Queues the API/ACI column migration for the Structures table by passing this patch's command
 * list to the shared one-shot helper.
 */
using System;
using MyData.Components.Patch;
using MyData.Admin.Helpers;

namespace MyData.Admin.AutoPatches.SPIPatches
{
    class NormaliseSPI070StructuresAPIACI : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid(@"{0957CD20-1761-4103-A17A-A3BF99CBBCD5}"); }
        }

        public override string Description
        {
            get { return @"Service Potential Index Upgrade 070 - Structures migrate API/ACI"; }
        }

        public NormaliseSPI070StructuresAPIACI()
        {
            IgnoreError = false;

            // The SPI changes for Structures are queued separately by the 071 patch.
            PatchHelperOneShot.MigrateAPIACItoNewColumns(SqlQueryCommand, "Structures");
        }
    }
}

/*
 * Defines a fixed-GUID patch for the Bridges table that, at construction, passes its command list
 * with the culvertSPI and culvertPattern column names to the helper that covers the live and
 * archived tables in one call.
 */
using System;
using MyData.Admin.Helpers;

using MyData.Components.Patch;


namespace MyData.Admin.AutoPatches.SPIPatches
{
    internal class NormaliseSPI089BridgesCulvertSPI : SqlPatch
    {
        public override Guid ID => new Guid("{0C6DB7A4-F7E0-4F71-A457-E6B070F33F0A}");

        public override string Description => "Service Potential Index Upgrade 089 - Bridges: migrate Culvert SPI Service Potential Index";

        public NormaliseSPI089BridgesCulvertSPI()
        {
            IgnoreError = false;

            //patch all db


            PatchHelperOneShot.MigrateSPItoDoubleBothTables(
                    SqlQueryCommand,
                    "Bridges",
                    "culvertSPI",
                    "culvertPattern"
                    );

        }
    }
}

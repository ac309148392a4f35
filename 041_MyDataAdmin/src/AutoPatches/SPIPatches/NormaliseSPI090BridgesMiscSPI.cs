/*
 * Defines a fixed-GUID patch for the Bridges table that, at construction, passes its command list
 * with the miscSPI and miscPattern column names to the helper that covers the live and archived
 * tables in one call.
 */
using System;
using MyData.Admin.Helpers;

using MyData.Components.Patch;


namespace MyData.Admin.AutoPatches.SPIPatches
{
    internal class NormaliseSPI090BridgesMiscSPI : SqlPatch
    {
        public override Guid ID => new Guid("{CEDD078D-B93D-49BB-84EC-EE4F0E3187CA}");
        public override string Description => "Service Potential Index Upgrade 090 - Bridges: migrate Misc SPI Service Potential Index";

        public NormaliseSPI090BridgesMiscSPI()
        {
            IgnoreError = false;

            //patch all db


            PatchHelperOneShot.MigrateSPItoDoubleBothTables(
                    SqlQueryCommand,
                    "Bridges",
                    "miscSPI",
                    "miscPattern"
                    );

        }
    }
}

/*
 * Defines a fixed-GUID patch that converts the Bridges surfaceSPI column, with surfacePattern as
 * its companion, to the double form. It queues the helper's commands for the live table and then
 * for Bridges_archived.
 */
using System;
using MyData.Admin.Helpers;

using MyData.Components.Patch;


namespace MyData.Admin.AutoPatches.SPIPatches
{
    internal class NormaliseSPI094BridgesSurfaceSPI : SqlPatch
    {
        public override Guid ID => new Guid("{35CA52A9-3830-4F42-9506-DF7537973D8B}");
        public override string Description => "Service Potential Index Upgrade 094 - Bridges: migrate Surface SPI Service Potential Index";

        /// <summary>
        /// The single-table helper is called once per table, so the archived commands follow the
        /// live ones in the list.
        /// </summary>
        public NormaliseSPI094BridgesSurfaceSPI()
        {

            IgnoreError = false;

            //patch all db


            PatchHelperOneShot.MigrateSPItoDouble(
                    SqlQueryCommand,
                    "Bridges",
                    "surfaceSPI",
                    "surfacePattern"
                    );

            //patch all archived tbl

            PatchHelperOneShot.MigrateSPItoDouble(
                  SqlQueryCommand,
                  "Bridges_archived",
                  "surfaceSPI",
                  "surfacePattern"
                  );

        }
    }
}

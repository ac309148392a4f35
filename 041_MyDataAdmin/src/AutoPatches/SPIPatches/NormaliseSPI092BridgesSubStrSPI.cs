/*
 * Defines a fixed-GUID patch that converts the Bridges subStrSPI column, with subStrPattern as its
 * companion, to the double form. It queues the helper's commands for the live table and then for
 * Bridges_archived.
 */
using System;
using MyData.Admin.Helpers;

using MyData.Components.Patch;


namespace MyData.Admin.AutoPatches.SPIPatches
{
    internal class NormaliseSPI092BridgesSubStrSPI : SqlPatch
    {
        public override Guid ID => new Guid("{8B61AF75-CBF7-4A2F-A963-9C3A2BA1EA88}");
        public override string Description => "Service Potential Index Upgrade 092 - Bridges: migrate Sub Structure SPI Service Potential Index";

        /// <summary>
        /// The single-table helper is called once per table, so the archived commands follow the
        /// live ones in the list.
        /// </summary>
        public NormaliseSPI092BridgesSubStrSPI()
        {

            IgnoreError = false;

            //patch all db


            PatchHelperOneShot.MigrateSPItoDouble(
                    SqlQueryCommand,
                    "Bridges",
                    "subStrSPI",
                    "subStrPattern"
                    );

            //patch all archived tbl

            PatchHelperOneShot.MigrateSPItoDouble(
                  SqlQueryCommand,
                  "Bridges_archived",
                  "subStrSPI",
                  "subStrPattern"
                  );

        }
    }
}

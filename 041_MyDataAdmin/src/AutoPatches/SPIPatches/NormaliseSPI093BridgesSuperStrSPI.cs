/*
 * Defines a fixed-GUID patch that converts the Bridges superStrSPI column, paired with
 * superStrPattern, to the double form. It queues the helper's commands for the live table first
 * and Bridges_archived second.
 */
using System;
using MyData.Admin.Helpers;

using MyData.Components.Patch;


namespace MyData.Admin.AutoPatches.SPIPatches
{
    internal class NormaliseSPI093BridgesSuperStrSPI : SqlPatch
    {
        public override Guid ID => new Guid("{B15CB9D5-A65B-499C-BDC0-ECFD061F707C}");
        public override string Description => "Service Potential Index Upgrade 093 - Bridges: migrate Super Structure SPI Service Potential Index";

        /// <summary>
        /// The single-table helper is called once per table, so the archived commands follow the
        /// live ones in the list.
        /// </summary>
        public NormaliseSPI093BridgesSuperStrSPI()
        {

            IgnoreError = false;

            //patch all db


            PatchHelperOneShot.MigrateSPItoDouble(
                    SqlQueryCommand,
                    "Bridges",
                    "superStrSPI",
                    "superStrPattern"
                    );

            //patch all archived tbl

            PatchHelperOneShot.MigrateSPItoDouble(
                  SqlQueryCommand,
                  "Bridges_archived",
                  "superStrSPI",
                  "superStrPattern"
                  );

        }
    }
}

/*
 * Defines a fixed-GUID patch that converts the Buildings electricalSPI column, with
 * electricalPattern as its companion, to the double form. It queues the helper's commands for the
 * live table and then for Buildings_archived.
 */
using System;
using MyData.Admin.Helpers;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.SPIPatches
{
    internal class NormaliseSPI098BuildingsElectricalSPI : SqlPatch
    {
        public override Guid ID => new Guid("{E6FD2A4A-A851-4664-A71F-F8D26E10067B}");
        public override string Description => "Service Potential Index Upgrade 098 - Buildings: migrate Services (Electrical) SPI Service Potential Index";

        /// <summary>
        /// Calling the single-table helper once per table places the archived commands after the
        /// live ones in the list.
        /// </summary>
        public NormaliseSPI098BuildingsElectricalSPI()
        {

            IgnoreError = false;

            //patch all db


            PatchHelperOneShot.MigrateSPItoDouble(
                    SqlQueryCommand,
                    "Buildings",
                    "electricalSPI",
                    "electricalPattern"
                    );

            //patch all archived tbl

            PatchHelperOneShot.MigrateSPItoDouble(
                  SqlQueryCommand,
                  "Buildings_archived",
                  "electricalSPI",
                  "electricalPattern"
                  );

        }
    }
}

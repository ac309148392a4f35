/*
 * Defines a fixed-GUID patch that converts the Buildings transportSPI column, with
 * transportPattern as its companion, to the double form. It queues the helper's commands for the
 * live table and then for Buildings_archived.
 */
using System;
using MyData.Admin.Helpers;

using MyData.Components.Patch;


namespace MyData.Admin.AutoPatches.SPIPatches
{
    internal class NormaliseSPI104BuildingsTransportSPI : SqlPatch
    {
        public override Guid ID => new Guid("{6C317B70-4B9B-4419-AE71-FCD06D53D7F3}");
        public override string Description => "Service Potential Index Upgrade 104 - Buildings: migrate Services (Transport) SPI Service Potential Index";

        /// <summary>
        /// Calling the single-table helper once per table places the archived commands after the
        /// live ones in the list.
        /// </summary>
        public NormaliseSPI104BuildingsTransportSPI()
        {

            IgnoreError = false;

            //patch all db


            PatchHelperOneShot.MigrateSPItoDouble(
                    SqlQueryCommand,
                    "Buildings",
                    "transportSPI",
                    "transportPattern"
                    );

            //patch all archived tbl

            PatchHelperOneShot.MigrateSPItoDouble(
                  SqlQueryCommand,
                  "Buildings_archived",
                  "transportSPI",
                  "transportPattern"
                  );

        }
    }
}

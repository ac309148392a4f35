/*
 * Defines a fixed-GUID patch that converts the Buildings siteInfSPI column, with siteInfPattern as
 * its companion, to the double form. It queues the helper's commands for the live table and then
 * for Buildings_archived.
 */
using System;
using MyData.Admin.Helpers;

using MyData.Components.Patch;


namespace MyData.Admin.AutoPatches.SPIPatches
{
    internal class NormaliseSPI105BuildingsSiteInfSPI : SqlPatch
    {
        public override Guid ID => new Guid("{01FA0E57-61FC-4DF6-8A16-2B155DA13E3D}");
        public override string Description => "Service Potential Index Upgrade 105 - Buildings: migrate Site Infrastructure SPI Service Potential Index";

        /// <summary>
        /// The single-table helper is called once per table, so the archived commands follow the
        /// live ones in the list.
        /// </summary>
        public NormaliseSPI105BuildingsSiteInfSPI()
        {

            IgnoreError = false;

            //patch all db


            PatchHelperOneShot.MigrateSPItoDouble(
                    SqlQueryCommand,
                    "Buildings",
                    "siteInfSPI",
                    "siteInfPattern"
                    );

            //patch all archived tbl

            PatchHelperOneShot.MigrateSPItoDouble(
                  SqlQueryCommand,
                  "Buildings_archived",
                  "siteInfSPI",
                  "siteInfPattern"
                  );

        }
    }
}

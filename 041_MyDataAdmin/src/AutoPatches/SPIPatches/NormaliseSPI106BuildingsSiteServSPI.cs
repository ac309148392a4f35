/*
 * Defines a fixed-GUID patch that converts the Buildings siteServSPI column, with siteServPattern
 * as its companion, to the double form. It queues the helper's commands for the live table and
 * then for Buildings_archived.
 */
using System;
using MyData.Admin.Helpers;

using MyData.Components.Patch;


namespace MyData.Admin.AutoPatches.SPIPatches
{
    internal class NormaliseSPI106BuildingsSiteServSPI : SqlPatch
    {
        public override Guid ID => new Guid("{2399F652-8AE2-4F3E-B23F-00BF8C3D22BD}");
        public override string Description => "Service Potential Index Upgrade 106 - Buildings: migrate Site Services SPI Service Potential Index";

        /// <summary>
        /// The single-table helper is called once per table, so the archived commands follow the
        /// live ones in the list.
        /// </summary>
        public NormaliseSPI106BuildingsSiteServSPI()
        {

            IgnoreError = false;

            //patch all db


            PatchHelperOneShot.MigrateSPItoDouble(
                    SqlQueryCommand,
                    "Buildings",
                    "siteServSPI",
                    "siteServPattern"
                    );

            //patch all archived tbl

            PatchHelperOneShot.MigrateSPItoDouble(
                  SqlQueryCommand,
                  "Buildings_archived",
                  "siteServSPI",
                  "siteServPattern"
                  );

        }
    }
}

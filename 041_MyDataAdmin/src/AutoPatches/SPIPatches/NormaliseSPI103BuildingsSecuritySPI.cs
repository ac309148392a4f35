/*
 * Defines a fixed-GUID patch that converts the Buildings securitySPI column, with securityPattern
 * as its companion, to the double form. It queues the helper's commands for the live table and
 * then for Buildings_archived.
 */
using System;
using MyData.Admin.Helpers;

using MyData.Components.Patch;


namespace MyData.Admin.AutoPatches.SPIPatches
{
    internal class NormaliseSPI103BuildingsSecuritySPI : SqlPatch
    {
        public override Guid ID => new Guid("{99D59C55-DB43-4961-92F6-109ECAA50576}");
        public override string Description => "Service Potential Index Upgrade 103 - Buildings: migrate Services (Security) SPI Service Potential Index";

        /// <summary>
        /// Calling the single-table helper once per table places the archived commands after the
        /// live ones in the list.
        /// </summary>
        public NormaliseSPI103BuildingsSecuritySPI()
        {

            IgnoreError = false;

            //patch all db


            PatchHelperOneShot.MigrateSPItoDouble(
                    SqlQueryCommand,
                    "Buildings",
                    "securitySPI",
                    "securityPattern"
                    );

            //patch all archived tbl

            PatchHelperOneShot.MigrateSPItoDouble(
                  SqlQueryCommand,
                  "Buildings_archived",
                  "securitySPI",
                  "securityPattern"
                  );

        }
    }
}

/*
 * Defines a fixed-GUID patch that converts the Buildings otherSPI column, with otherPattern as its
 * companion, to the double form. It queues the helper's commands for the live table and then for
 * Buildings_archived.
 */
using System;
using MyData.Admin.Helpers;

using MyData.Components.Patch;


namespace MyData.Admin.AutoPatches.SPIPatches
{
    internal class NormaliseSPI102BuildingsOtherSPI : SqlPatch
    {
        public override Guid ID => new Guid("{0F13BA85-0DFE-4B27-B05E-96DB8401272B}");
        public override string Description => "Service Potential Index Upgrade 102 - Buildings: migrate Services (Other) SPI Service Potential Index";

        /// <summary>
        /// The single-table helper is called once per table, so the archived commands follow the
        /// live ones in the list.
        /// </summary>
        public NormaliseSPI102BuildingsOtherSPI()
        {

            IgnoreError = false;

            //patch all db


            PatchHelperOneShot.MigrateSPItoDouble(
                    SqlQueryCommand,
                    "Buildings",
                    "otherSPI",
                    "otherPattern"
                    );

            //patch all archived tbl

            PatchHelperOneShot.MigrateSPItoDouble(
                  SqlQueryCommand,
                  "Buildings_archived",
                  "otherSPI",
                  "otherPattern"
                  );

        }
    }
}

/*
 * Defines a fixed-GUID patch that converts the Buildings floorSPI column, with floorPattern as its
 * companion, to the double form. It queues the helper's commands for the live table and then for
 * Buildings_archived.
 */
using System;
using MyData.Admin.Helpers;

using MyData.Components.Patch;


namespace MyData.Admin.AutoPatches.SPIPatches
{
    internal class NormaliseSPI107BuildingsFloorSPI : SqlPatch
    {
        public override Guid ID => new Guid("{1015FBCD-8576-4BD0-8D6A-7F1E5BB42178}");
        public override string Description => "Service Potential Index Upgrade 107 - Buildings: migrate Sub-Structure SPI Service Potential Index";

        /// <summary>
        /// The single-table helper is called once per table, so the archived commands come after
        /// the live ones.
        /// </summary>
        public NormaliseSPI107BuildingsFloorSPI()
        {

            IgnoreError = false;

            //patch all db


            PatchHelperOneShot.MigrateSPItoDouble(
                    SqlQueryCommand,
                    "Buildings",
                    "floorSPI",
                    "floorPattern"
                    );

            //patch all archived tbl

            PatchHelperOneShot.MigrateSPItoDouble(
                  SqlQueryCommand,
                  "Buildings_archived",
                  "floorSPI",
                  "floorPattern"
                  );

        }
    }
}

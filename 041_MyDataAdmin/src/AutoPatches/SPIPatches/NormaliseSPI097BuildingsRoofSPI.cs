/*
 * Defines a fixed-GUID patch that converts the Buildings roofSPI column, with roofPattern as its
 * companion, to the double form. It queues the helper's commands for the live table and then for
 * Buildings_archived.
 */
using System;
using MyData.Admin.Helpers;

using MyData.Components.Patch;


namespace MyData.Admin.AutoPatches.SPIPatches
{
    internal class NormaliseSPI097BuildingsRoofSPI : SqlPatch
    {
        public override Guid ID => new Guid("{0651EC1E-23F2-4439-8BCA-4DF552E61FA2}");
        public override string Description => "Service Potential Index Upgrade 097 - Buildings: migrate Roof SPI Service Potential Index";


        /// <summary>
        /// The single-table helper is called once per table, so the archived commands come after
        /// the live ones.
        /// </summary>
        public NormaliseSPI097BuildingsRoofSPI()
        {

            IgnoreError = false;

            //patch all db


            PatchHelperOneShot.MigrateSPItoDouble(
                    SqlQueryCommand,
                    "Buildings",
                    "roofSPI",
                    "roofPattern"
                    );

            //patch all archived tbl

            PatchHelperOneShot.MigrateSPItoDouble(
                  SqlQueryCommand,
                  "Buildings_archived",
                  "roofSPI",
                  "roofPattern"
                  );

        }
    }
}

/*
 * Defines a fixed-GUID patch that converts the Buildings fireSPI column, with firePattern as its
 * companion, to the double form. It queues the helper's commands for the live table and then for
 * Buildings_archived.
 */
using System;
using MyData.Admin.Helpers;

using MyData.Components.Patch;


namespace MyData.Admin.AutoPatches.SPIPatches
{
    internal class NormaliseSPI099BuildingsFireSPI : SqlPatch
    {
        public override Guid ID => new Guid("{7FE33FA2-AF8B-43D3-9982-E4B0904D7B3E}");
        public override string Description => "Service Potential Index Upgrade 099 - Buildings: migrate Services (Fire) SPI Service Potential Index";

        /// <summary>
        /// The single-table helper is called once per table, so the archived commands come after
        /// the live ones.
        /// </summary>
        public NormaliseSPI099BuildingsFireSPI()
        {

            IgnoreError = false;

            //patch all db


            PatchHelperOneShot.MigrateSPItoDouble(
                    SqlQueryCommand,
                    "Buildings",
                    "fireSPI",
                    "firePattern"
                    );

            //patch all archived tbl

            PatchHelperOneShot.MigrateSPItoDouble(
                  SqlQueryCommand,
                  "Buildings_archived",
                  "fireSPI",
                  "firePattern"
                  );

        }
    }
}

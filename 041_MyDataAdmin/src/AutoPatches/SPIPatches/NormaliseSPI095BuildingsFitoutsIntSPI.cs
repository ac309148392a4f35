/*
 * Defines a fixed-GUID patch that converts the Buildings fitoutsIntSPI column, with
 * fitoutsIntPattern as its companion, to the double form. It queues the helper's commands for the
 * live table and then for Buildings_archived.
 */
using System;
using MyData.Admin.Helpers;

using MyData.Components.Patch;


namespace MyData.Admin.AutoPatches.SPIPatches
{
    internal class NormaliseSPI095BuildingsFitoutsIntSPI : SqlPatch
    {
        public override Guid ID => new Guid("{BE07DCA6-D70D-4090-85DC-9653595BAA3E}");
        public override string Description => "Service Potential Index Upgrade 095 - Buildings: migrate Fitouts && Fittings SPI Service Potential Index";

        /// <summary>
        /// Calling the single-table helper once per table places the archived commands after the
        /// live ones in the list.
        /// </summary>
        public NormaliseSPI095BuildingsFitoutsIntSPI()
        {

            IgnoreError = false;

            //patch all db


            PatchHelperOneShot.MigrateSPItoDouble(
                    SqlQueryCommand,
                    "Buildings",
                    "fitoutsIntSPI",
                    "fitoutsIntPattern"
                    );

            //patch all archived tbl

            PatchHelperOneShot.MigrateSPItoDouble(
                  SqlQueryCommand,
                  "Buildings_archived",
                  "fitoutsIntSPI",
                  "fitoutsIntPattern"
                  );

        }
    }
}

/*
 * Defines a fixed-GUID patch that converts the Buildings fitoutsSPI column, with fitoutsPattern as
 * its companion, to the double form. It queues the helper's commands for the live table and then
 * for Buildings_archived.
 */
using System;
using MyData.Admin.Helpers;

using MyData.Components.Patch;


namespace MyData.Admin.AutoPatches.SPIPatches
{
    internal class NormaliseSPI096BuildingsFitoutsSPI : SqlPatch
    {
        public override Guid ID => new Guid("{24A762B3-B0DF-4D58-8DD2-106A1A598FEC}");
        public override string Description => "Service Potential Index Upgrade 096 - Buildings: migrate Fitouts (Floor Coverings) SPI Service Potential Index";

        /// <summary>
        /// Calling the single-table helper once per table places the archived commands after the
        /// live ones in the list.
        /// </summary>
        public NormaliseSPI096BuildingsFitoutsSPI()
        {

            IgnoreError = false;

            //patch all db


            PatchHelperOneShot.MigrateSPItoDouble(
                    SqlQueryCommand,
                    "Buildings",
                    "fitoutsSPI",
                    "fitoutsPattern"
                    );

            //patch all archived tbl

            PatchHelperOneShot.MigrateSPItoDouble(
                  SqlQueryCommand,
                  "Buildings_archived",
                  "fitoutsSPI",
                  "fitoutsPattern"
                  );

        }
    }
}

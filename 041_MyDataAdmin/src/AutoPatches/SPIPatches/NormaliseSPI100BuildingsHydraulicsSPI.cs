/*
 * Defines a fixed-GUID patch that converts the Buildings hydraulicsSPI column, with
 * hydraulicsPattern as its companion, to the double form. It queues the helper's commands for the
 * live table and then for Buildings_archived.
 */
using System;
using MyData.Admin.Helpers;

using MyData.Components.Patch;


namespace MyData.Admin.AutoPatches.SPIPatches
{
    internal class NormaliseSPI100BuildingsHydraulicsSPI : SqlPatch
    {
        public override Guid ID => new Guid("{80544133-957A-46F6-9300-BBB3E85B29CB}");
        public override string Description => "Service Potential Index Upgrade 100 - Buildings: migrate Services (Hydraulics) SPI Service Potential Index";

        /// <summary>
        /// Calling the single-table helper once per table places the archived commands after the
        /// live ones in the list.
        /// </summary>
        public NormaliseSPI100BuildingsHydraulicsSPI()
        {

            IgnoreError = false;

            //patch all db


            PatchHelperOneShot.MigrateSPItoDouble(
                    SqlQueryCommand,
                    "Buildings",
                    "hydraulicsSPI",
                    "hydraulicsPattern"
                    );

            //patch all archived tbl

            PatchHelperOneShot.MigrateSPItoDouble(
                  SqlQueryCommand,
                  "Buildings_archived",
                  "hydraulicsSPI",
                  "hydraulicsPattern"
                  );

        }
    }
}

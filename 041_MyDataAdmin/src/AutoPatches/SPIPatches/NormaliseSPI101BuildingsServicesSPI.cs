/*
 * Defines a fixed-GUID patch that converts the Buildings servicesSPI column, with servicesPattern
 * as its companion, to the double form. It queues the helper's commands for the live table and
 * then for Buildings_archived.
 */
using System;
using MyData.Admin.Helpers;

using MyData.Components.Patch;


namespace MyData.Admin.AutoPatches.SPIPatches
{
    internal class NormaliseSPI101BuildingsServicesSPI : SqlPatch
    {
        public override Guid ID => new Guid("{454A91AD-3999-4CAA-B067-750F284F6234}");
        public override string Description => "Service Potential Index Upgrade 101 - Buildings: migrate Services (Mechanical) SPI Service Potential Index";

        /// <summary>
        /// Calling the single-table helper once per table places the archived commands after the
        /// live ones in the list.
        /// </summary>
        public NormaliseSPI101BuildingsServicesSPI()
        {

            IgnoreError = false;

            //patch all db


            PatchHelperOneShot.MigrateSPItoDouble(
                    SqlQueryCommand,
                    "Buildings",
                    "servicesSPI",
                    "servicesPattern"
                    );

            //patch all archived tbl

            PatchHelperOneShot.MigrateSPItoDouble(
                  SqlQueryCommand,
                  "Buildings_archived",
                  "servicesSPI",
                  "servicesPattern"
                  );

        }
    }
}

/*
 * Defines a fixed-GUID patch that converts the Buildings envelopeSPI column, with envelopePattern
 * as its companion, to the double form. It queues the helper's commands for the live table and
 * then for Buildings_archived.
 */
using System;
using MyData.Admin.Helpers;

using MyData.Components.Patch;


namespace MyData.Admin.AutoPatches.SPIPatches
{
    internal class NormaliseSPI108BuildingsEnvelopeSPI : SqlPatch
    {
        public override Guid ID => new Guid("{9729E71F-0EDC-4E88-AD5D-006808C91020}");
        public override string Description => "Service Potential Index Upgrade 108 - Buildings: migrate Super-Structure SPI Service Potential Index";

        /// <summary>
        /// The single-table helper is called once per table, so the archived commands follow the
        /// live ones in the list.
        /// </summary>
        public NormaliseSPI108BuildingsEnvelopeSPI()
        {

            IgnoreError = false;

            //patch all db


            PatchHelperOneShot.MigrateSPItoDouble(
                    SqlQueryCommand,
                    "Buildings",
                    "envelopeSPI",
                    "envelopePattern"
                    );

            //patch all archived tbl

            PatchHelperOneShot.MigrateSPItoDouble(
                  SqlQueryCommand,
                  "Buildings_archived",
                  "envelopeSPI",
                  "envelopePattern"
                  );

        }
    }
}

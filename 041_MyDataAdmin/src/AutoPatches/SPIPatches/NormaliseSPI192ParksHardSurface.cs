/*
 * Migrates the Parks hard surface SPI. It adds hardSurfaceOCI_temp and averages structural,
 * fixedFurniture, fittings and finishedSurfaces into it. It then migrates hardSPI and hardPattern
 * against that column on Parks and against hardSurfaceOCI on Parks_archived, and copies diameter
 * into hardUnit on the archive table.
 */
using System;
using System.Collections.Generic;
using MyData.Components.Patch;
using MyData.Admin.Helpers;

namespace MyData.Admin.AutoPatches.SPIPatches
{
    class NormaliseSPI192ParksHardSurface : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid("{EEF290B2-7339-4A42-9065-16FBA144156E}"); }
        }

        public override string Description
        {
            get { return "Service Potential Index Upgrade 192 - Parks: Hard Surface SPI Values"; }
        }

        internal NormaliseSPI192ParksHardSurface()
        {
            IgnoreError = false;

            SqlQueryCommand.Add(PatchHelper.AddColumnCommand("Parks", "hardSurfaceOCI_temp", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.UpdateAndAverageColumnValue_Command("Parks", new List<string> { "structural", "fixedFurniture", "fittings", "finishedSurfaces" }, "hardSurfaceOCI_temp", false));

            PatchHelperOneShot.MigrateSPItoDouble(SqlQueryCommand, "Parks", "hardSPI", "hardPattern", "hardSurfaceOCI_temp");
            // The archive table uses its existing hardSurfaceOCI column, since no temp column is
            // added to Parks_archived.
            PatchHelperOneShot.MigrateSPItoDouble(SqlQueryCommand, "Parks_archived", "hardSPI", "hardPattern", "hardSurfaceOCI");

            //copy UOM
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Parks_archived", "diameter", "hardUnit"));
        }
    }
}

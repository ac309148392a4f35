/*
 * Migrates the pavementSPI column of UnsealedRoads through the same helper as patch 210, using the
 * pavement pattern and condition columns. It then copies trArea into pavementUnit on the archive
 * table.
 */
using System;
using MyData.Components.Patch;
using MyData.Admin.Helpers;

namespace MyData.Admin.AutoPatches.SPIPatches
{
    class NormaliseSPI211UnsealedRoadsPavementSPI : SqlPatch
    {
        #region IPatch Members

        public override Guid ID
        {
            get { return new Guid("{53518128-C3B2-4DD1-9BE0-375372AC1335}"); }
        }

        public override string Description
        {
            get {return "Service Potential Index Upgrade 211 - UnsealedRoads: migrate pavement SPI Service Potential Index";}
        }

        public NormaliseSPI211UnsealedRoadsPavementSPI()
        {
            IgnoreError = false;

            PatchHelperOneShot.MigrateSPItoDoubleBothTables(SqlQueryCommand, "UnsealedRoads", "pavementSPI", "pavementPattern", "pavementCondition");
            // Source trArea, target pavementUnit, on the archive table only, and added after the
            // helper's commands.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("UnsealedRoads_archived", "trArea", "pavementUnit"));
        }

        #endregion
    }
}

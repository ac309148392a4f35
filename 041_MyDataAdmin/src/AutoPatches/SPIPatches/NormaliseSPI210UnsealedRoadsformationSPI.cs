/*
 * Migrates the formationSPI column of UnsealedRoads through a shared helper, which is given the
 * SPI, pattern and condition column names. It then copies carriagewayArea into formationUnit on
 * the archive table.
 */
using System;
using MyData.Components.Patch;
using MyData.Admin.Helpers;

namespace MyData.Admin.AutoPatches.SPIPatches
{
    class NormaliseSPI210UnsealedRoadsformationSPI : SqlPatch
    {
        #region IPatch Members

        public override Guid ID
        {
            get { return new Guid("{B32BE773-F1D2-4AAC-B6AD-193888C90C8D}"); }
        }

        public override string Description
        {
            get {return "Service Potential Index Upgrade 210 - UnsealedRoads: migrate formation SPI Service Potential Index";}
        }

        public NormaliseSPI210UnsealedRoadsformationSPI()
        {
            IgnoreError = false;

            PatchHelperOneShot.MigrateSPItoDoubleBothTables(SqlQueryCommand, "UnsealedRoads", "formationSPI", "formationPattern", "formationCondition");
            // The source column comes second and the target third, and this copy is added for
            // UnsealedRoads_archived only.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("UnsealedRoads_archived", "carriagewayArea", "formationUnit"));
        }

        #endregion
    }
}

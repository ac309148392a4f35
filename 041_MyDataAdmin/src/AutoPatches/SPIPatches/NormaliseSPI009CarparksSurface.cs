/*
 * Queues the surface steps for CarParks: surfaceArea is copied into surfaceUnit on the archived
 * table, and then surfaceSPI is converted with surfacePattern and surfaceConditionIndex as its
 * other inputs.
 */
#region

using System;
using MyData.Admin.Helpers;
using MyData.Components.Patch;
using Cysalix.Data;

#endregion

namespace MyData.Admin.AutoPatches.SPIPatches
{
    /// <summary>
    /// Dataset Polygon Carparks Surface SPI migration
    /// </summary>
    internal class NormaliseSPI009CarparksSurface : SqlPatch
    {
        # region Public Members

        /// <summary>
        /// To the patch.
        /// </summary>
        /// <returns></returns>
        public override Guid ID
        {
            get { return new Guid("{FBCC0A35-FA12-4649-8D13-BCB34CD2B8DB}"); }
        }

        public override string Description
        {
            get { return "Service Potential Index Upgrade 009 - Carparks: Surface"; }
        }

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see
        /// cref="NormaliseSPI009CarparksSurface" />
        /// class.
        /// </summary>
        public NormaliseSPI009CarparksSurface()
        {
            IgnoreError = false;

            // Only the archived table gets this copy; the live table is touched only by the SPI
            // step.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("CarParks_archived", "surfaceArea",
                                                                      "surfaceUnit", true, false));

            // The BothTables helper takes only the base table name, whereas the bus shelter
            // patches call MigrateSPItoDouble once for each table.
            PatchHelperOneShot.MigrateSPItoDoubleBothTables(SqlQueryCommand, "CarParks", "surfaceSPI", "surfacePattern",
                "surfaceConditionIndex");
        }
    }
}

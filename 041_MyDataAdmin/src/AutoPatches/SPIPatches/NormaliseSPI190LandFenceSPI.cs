using System;
using MyData.Admin.Helpers;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.SPIPatches
{
    /// <summary>
    /// Normalise the land fields
    /// </summary>
    internal class NormaliseSPI190LandFenceSPI : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid("{E8CC09C8-8975-49A8-B26F-105B1CBD2A74}"); }
        }

        public override string Description
        {
            get { return "Service Potential Index Upgrade 190 - Land: Fence SPI"; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="NormaliseSPI190LandFenceSPI"/> class.
        /// </summary>
        public NormaliseSPI190LandFenceSPI()
        {
            IgnoreError = false;

            PatchHelperOneShot.MigrateSPItoDoubleBothTables(SqlQueryCommand, "Land", "fenceSPI", "fencePattern", "fenceCondition");

            //Copy in lineal into site area for round trip
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Land_archived", "fenceLength", "fenceUnit"));
        }
    }
}

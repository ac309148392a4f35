/*
 * Queues the roof steps for BusShelters. roofCondRaw is copied and scaled into roofSPI_temp on the
 * live table. roofSPI is then converted on the live table from that column and on the archived
 * table from roofCond. Last, missing roofSPI combo items are inserted.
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
    /// Dataset Polygon Bus Shelter Roof SPI migration
    /// </summary>
    internal class NormaliseSPI005BusSheltersRoof : SqlPatch
    {
        # region Public Members

        /// <summary>
        /// To the patch.
        /// </summary>
        /// <returns></returns>
        public override Guid ID
        {
            get { return new Guid("{19275193-9080-442E-80B3-74D705E1AD35}"); }
        }

        public override string Description
        {
            get { return "Service Potential Index Upgrade 005 - Bus Shelters: Roof SPI Values"; }
        }

        #endregion

        /// <summary>
        /// Initializes a new instance of the
        /// <see
        ///  cref="NormaliseSPI005BusSheltersRoof" />
        /// class.
        /// </summary>
        internal NormaliseSPI005BusSheltersRoof()
        {
            IgnoreError = false;

            // The temporary column here is named roofSPI_temp, and the following call must name
            // the same column; keep the two in step if either changes.
            PatchHelper.UpdateAndScaleColumnValue_Command(SqlQueryCommand, "BusShelters",
                "roofCondRaw", "roofCond", "roofSPI_temp", true);

            PatchHelperOneShot.MigrateSPItoDouble(SqlQueryCommand, "BusShelters", "roofSPI",
                "roofPattern", "roofSPI_temp");

            PatchHelperOneShot.MigrateSPItoDouble(SqlQueryCommand, "BusShelters_archived", "roofSPI",
                "roofPattern", "roofCond");

            // Names the live table only and comes after both conversions.
            PatchHelper.InsertMissingComboItems(SqlQueryCommand, "BusShelters", "roofSPIMDCB", "*", "roofSPI");
        }
    }
}

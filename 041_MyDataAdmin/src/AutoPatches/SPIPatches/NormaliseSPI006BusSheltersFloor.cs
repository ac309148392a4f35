/*
 * Queues the floor steps for BusShelters in dependency order. floorCondRaw is scaled into
 * floorCond_temp. floorSPI is then converted on the live table from that column and on the
 * archived table from floorCond. Last, missing floorSPI combo items are added.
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
    /// Dataset Polygon Bus Shelter Floor SPI migration
    /// </summary>
    internal class NormaliseSPI006BusSheltersFloor : SqlPatch
    {
        # region Public Members

        /// <summary>
        /// To the patch.
        /// </summary>
        /// <returns></returns>
        public override Guid ID
        {
            get { return new Guid("{9375E8A0-0853-4FA3-931D-933496343DDC}"); }
        }

        public override string Description
        {
            get { return "Service Potential Index Upgrade 006 - Bus Shelters: floor SPI Values"; }
        }

        #endregion

        /// <summary>
        /// Initializes a new instance of the
        /// <see
        ///  cref="NormaliseSPI006BusSheltersFloor" />
        /// class.
        /// </summary>
        internal NormaliseSPI006BusSheltersFloor()
        {
            IgnoreError = false;

            // Must precede the live conversion, which reads floorCond_temp.
            PatchHelper.UpdateAndScaleColumnValue_Command(SqlQueryCommand, "BusShelters",
                "floorCondRaw", "floorCond", "floorCond_temp", true);

            PatchHelperOneShot.MigrateSPItoDouble(SqlQueryCommand, "BusShelters", "floorSPI",
                "floorPattern", "floorCond_temp");

            // Archived rows are converted from floorCond as it stands, with no scaled copy.
            PatchHelperOneShot.MigrateSPItoDouble(SqlQueryCommand, "BusShelters_archived", "floorSPI",
                "floorPattern", "floorCond");

            // Uses the floorSPIMDCB column and the "*" argument as passed; only the live table is
            // named.
            PatchHelper.InsertMissingComboItems(SqlQueryCommand, "BusShelters", "floorSPIMDCB", "*", "floorSPI");
        }
    }
}

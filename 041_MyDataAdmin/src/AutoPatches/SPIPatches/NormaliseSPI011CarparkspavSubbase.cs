/*
 * Queues the pavement sub-base steps for CarParks. trArea is copied into pavSubbaseArea on both
 * tables. The archived table then copies pavSubbaseArea into pavSubbaseUnit. Last, pavSubbaseSPI
 * is converted with pavSubbasePattern and pavSubbaseConditionIndex.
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
    /// Dataset Polygon_Carparks: Pavement Subbase SPI migration
    /// </summary>
    internal class NormaliseSPI011CarparkspavSubbase : SqlPatch
    {
        # region Public Members

        /// <summary>
        /// To the patch.
        /// </summary>
        /// <returns></returns>
        public override Guid ID
        {
            get { return new Guid("{78E9688B-1AFD-4A08-B28D-E57E676B8BF8}"); }
        }

        public override string Description
        {
            get { return "Service Potential Index Upgrade 011 - Carparks pavement sub base"; }
        }

        #endregion

        /// <summary>
        /// Initializes a new instance of the
        /// <see
        ///  cref="NormaliseSPI011CarparkspavSubbase" />
        /// class.
        /// </summary>
        public NormaliseSPI011CarparkspavSubbase()
        {
            IgnoreError = false;

            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("CarParks", "trArea",
                "pavSubbaseArea", true, false));

            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("CarParks_archived", "trArea",
                "pavSubbaseArea", true, false));

            // Reads pavSubbaseArea, which the command above fills from trArea, so it must come
            // after it. If commands run in list order, an archived row with trArea 40 ends with 40
            // in both pavSubbaseArea and pavSubbaseUnit.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("CarParks_archived",
                "pavSubbaseArea", "pavSubbaseUnit", true, false));

            // Queued last, after the area and unit copies.
            PatchHelperOneShot.MigrateSPItoDoubleBothTables(SqlQueryCommand, "CarParks", "pavSubbaseSPI",
                "pavSubbasePattern",
                "pavSubbaseConditionIndex");
        }
    }
}

/*
 * Queues four steps for the fitout component of BusShelters. First, fitoutCondRaw is copied and
 * scaled into the temporary fitoutCond_temp column. Next, the live table's SPI is converted from
 * that column, and the archived table's SPI from fitoutCond. Last, missing combo items are
 * inserted for fitoutsSPI.
 */
#region

using System;
using System.Transactions;
using MyData.Admin.Helpers;
using MyData.Components.Patch;
using Cysalix.Data;

#endregion

namespace MyData.Admin.AutoPatches.SPIPatches
{
    /// <summary>
    /// Dataset Polygon Bus Shelter Fitouts SPI migration
    /// </summary>
    internal class NormaliseSPI004BusSheltersFitouts : SqlPatch
    {
        # region Public Members

        /// <summary>
        /// To the patch.
        /// </summary>
        /// <returns></returns>
        public override Guid ID
        {
            get { return new Guid("{367A17C9-30EF-4A1D-937D-49EBDE5E9D19}"); }
        }

        public override string Description
        {
            get { return "Service Potential Index Upgrade 004 - Bus Shelters: Fitout SPI Values"; }
        }

        #endregion

        /// <summary>
        /// Initializes a new instance of the
        /// <see
        ///  cref="NormaliseSPI004BusSheltersFitouts" />
        /// class.
        /// </summary>
        internal NormaliseSPI004BusSheltersFitouts()
        {
            IgnoreError = false;

            // Fills fitoutCond_temp on the live table only; the next call reads that column, so
            // this step must stay first.
            PatchHelper.UpdateAndScaleColumnValue_Command(SqlQueryCommand, "BusShelters",
                "fitoutCondRaw", "fitoutCond", "fitoutCond_temp",true);

            PatchHelperOneShot.MigrateSPItoDouble(SqlQueryCommand, "BusShelters", "fitoutsSPI",
                "fitoutsPattern", "fitoutCond_temp");

            // The archived table has no temporary column, so its conversion reads fitoutCond
            // directly.
            PatchHelperOneShot.MigrateSPItoDouble(SqlQueryCommand, "BusShelters_archived", "fitoutsSPI",
                "fitoutsPattern", "fitoutCond");

            // Runs after both conversions and names the live table only.
            PatchHelper.InsertMissingComboItems(SqlQueryCommand, "BusShelters", "fitoutsSPIMDCB", "*", "fitoutsSPI");
        }
    }
}

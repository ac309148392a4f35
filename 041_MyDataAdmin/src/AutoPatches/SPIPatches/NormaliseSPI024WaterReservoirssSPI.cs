#region

using System;
using MyData.Admin.Helpers;
using MyData.Components.Patch;
using Cysalix.Data;

#endregion

namespace MyData.Admin.AutoPatches.SPIPatches
{
    /// <summary>
    /// Dataset Linear Water Reservoirs SPI migration
    /// </summary>
    internal class NormaliseSPI024WaterReservoirssSPI : SqlPatch
    {
        # region Public Members

        /// <summary>
        /// To the patch.
        /// </summary>
        /// <returns></returns>
        public override Guid ID
        {
            // Fixed identifier for this upgrade step. Keep it unchanged and distinct from the ID
            // of every other step.
            get { return new Guid("{43750DFE-6597-4D2D-B36D-3FA909B65266}"); }
        }

        public override string Description
        {
            get { return "Service Potential Index Upgrade 024 - Water Reservoirs SPI"; }
        }

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see
        /// cref="NormaliseSPI024WaterReservoirssSPI" />
        /// class.
        /// </summary>
        public NormaliseSPI024WaterReservoirssSPI()
        {
            IgnoreError = false;

            // Copies Pattern into mainPattern for current records. This must precede the SPI
            // migration, which reads mainPattern.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("WaterReservoirs", "Pattern",
                "mainPattern", true, false));

            // Same copy for archived records, so both tables feed the SPI step below.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("WaterReservoirs_archived", "Pattern",
                "mainPattern", true, false));

            // Converts mainSPI using mainPattern and totalCondition, after both Pattern copies
            // have been queued.
            PatchHelperOneShot.MigrateSPItoDoubleBothTables(SqlQueryCommand, "WaterReservoirs", "mainSPI", "mainPattern",
                "totalCondition");

            // Also can use the standard QA field now
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("WaterReservoirs_archived", "dimensionsQuantity",
                                                                      "mainUnit", true, false));

            // Migrate fields for valuation with multiple dynamic component 
            PatchHelperOneShot.MigrateSupportingValuationFieldsToNewPrefix(SqlQueryCommand, "WaterReservoirs", "",
                "main");
        }
    }
}

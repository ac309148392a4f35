#region

using System;
using MyData.Admin.Helpers;
using MyData.Components.Patch;
using Cysalix.Data;

#endregion

namespace MyData.Admin.AutoPatches.SPIPatches
{
    /// <summary>
    /// Dataset Linear Water Pumps SPI migration
    /// </summary>
    internal class NormaliseSPI026WaterPumpssSPI : SqlPatch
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
            get { return new Guid("{51110999-5598-4006-A4F6-49A4A4101445}"); }
        }

        public override string Description
        {
            get { return "Service Potential Index Upgrade 026 - Water Pumps SPI"; }
        }

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see
        /// cref="NormaliseSPI026WaterPumpssSPI" />
        /// class.
        /// </summary>
        public NormaliseSPI026WaterPumpssSPI()
        {
            // Errors are not ignored, so a failing command surfaces instead of being skipped.
            IgnoreError = false;

            // Copies the old Pattern column into mainPattern for current records. This must come
            // before the SPI migration, which reads mainPattern.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("WaterPumps", "Pattern",
                "mainPattern", true, false));

            // Same copy for archived records, so both tables feed the SPI step below.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("WaterPumps_archived", "Pattern",
                "mainPattern", true, false));

            // Converts mainSPI using mainPattern and totalCondition. It depends on the two Pattern
            // copies above having been queued first.
            PatchHelperOneShot.MigrateSPItoDoubleBothTables(SqlQueryCommand, "WaterPumps", "mainSPI", "mainPattern",
                "totalCondition");

            // Also can use the standard QA field now
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("WaterPumps_archived", "dimensionsQuantity",
                                                                      "mainUnit", true, false));

            // Migrate fields for valuation with multiple dynamic component 
            PatchHelperOneShot.MigrateSupportingValuationFieldsToNewPrefix(SqlQueryCommand, "WaterPumps", "", "main");
        }
    }
}

#region

using System;
using MyData.Admin.Helpers;
using MyData.Components.Patch;
using Cysalix.Data;

#endregion

namespace MyData.Admin.AutoPatches.SPIPatches
{
    /// <summary>
    /// Dataset Linear Water Treatment Facility SPI migration
    /// </summary>
    internal class NormaliseSPI022WaterTreatFacilitysSPI : SqlPatch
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
            get { return new Guid("{1EB90E2E-7054-40B9-B813-61FB694B7396}"); }
        }

        public override string Description
        {
            get { return "Service Potential Index Upgrade 022 - Water Treatment Facility SPI"; }
        }

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see
        /// cref="NormaliseSPI022WaterTreatFacilitysSPI" />
        /// class.
        /// </summary>
        public NormaliseSPI022WaterTreatFacilitysSPI()
        {
            IgnoreError = false;

            // Copies Pattern into mainPattern for current records. This must precede the SPI
            // migration, which reads mainPattern.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("WaterTreatFacility", "Pattern",
                "mainPattern", true, false));

            // Same copy for archived records, so both tables feed the SPI step below.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("WaterTreatFacility_archived", "Pattern",
                "mainPattern", true, false));

            // Converts mainSPI using mainPattern and totalCondition, after both Pattern copies
            // have been queued.
            PatchHelperOneShot.MigrateSPItoDoubleBothTables(SqlQueryCommand, "WaterTreatFacility", "mainSPI",
                "mainPattern",
                "totalCondition");

            // Also can use the standard QA field now
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("WaterTreatFacility_archived", "dimensionsQuantity",
                                                                      "mainUnit", true, false));

            // Migrate fields for valuation with multiple dynamic component 
            PatchHelperOneShot.MigrateSupportingValuationFieldsToNewPrefix(SqlQueryCommand, "WaterTreatFacility", "",
                "main");
        }
    }
}

#region

using System;
using MyData.Admin.Helpers;
using MyData.Components.Patch;
using Cysalix.Data;

#endregion

namespace MyData.Admin.AutoPatches.SPIPatches
{
    /// <summary>
    /// Dataset Linear Water Treatment Systems SPI migration
    /// </summary>
    internal class NormaliseSPI020WaterTreatmentSystemssSPI : SqlPatch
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
            get { return new Guid("{4EC5AF7F-EB9A-49FA-BFF7-EA5FE46ACFE1}"); }
        }

        public override string Description
        {
            get { return "Service Potential Index Upgrade 020 - Water Treatment Systems SPI"; }
        }

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see
        /// cref="NormaliseSPI020WaterTreatmentSystemssSPI" />
        /// class.
        /// </summary>
        public NormaliseSPI020WaterTreatmentSystemssSPI()
        {
            IgnoreError = false;

            // Copies Pattern into mainPattern for current records. This must precede the SPI
            // migration, which reads mainPattern.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("WaterTreatmentSystems", "Pattern",
                "mainPattern", true, false));

            // Same copy for archived records, so both tables feed the SPI step below.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("WaterTreatmentSystems_archived", "Pattern",
                "mainPattern", true, false));

            // Converts mainSPI using mainPattern and totalCondition, after both Pattern copies
            // have been queued.
            PatchHelperOneShot.MigrateSPItoDoubleBothTables(SqlQueryCommand, "WaterTreatmentSystems", "mainSPI",
                "mainPattern",
                "totalCondition");

            // Also can use the standard QA field now
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("WaterTreatmentSystems_archived", "dimensionsQuantity",
                                                                      "mainUnit", true, false));

            // Migrate fields for valuation with multiple dynamic component 
            PatchHelperOneShot.MigrateSupportingValuationFieldsToNewPrefix(SqlQueryCommand, "WaterTreatmentSystems", "",
                "main");
        }
    }
}

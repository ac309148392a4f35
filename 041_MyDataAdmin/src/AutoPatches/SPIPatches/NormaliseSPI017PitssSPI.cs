#region

using System;
using MyData.Admin.Helpers;
using MyData.Components.Patch;
using Cysalix.Data;

#endregion

namespace MyData.Admin.AutoPatches.SPIPatches
{
    /// <summary>
    /// Dataset Polygon Pits SPI migration
    /// </summary>
    internal class NormaliseSPI017PitssSPI : SqlPatch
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
            get { return new Guid("{D937BF11-F111-452A-8C5B-FB8873293CF0}"); }
        }

        public override string Description
        {
            get { return "Service Potential Index Upgrade 017 - Pits SPI"; }
        }

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see
        /// cref="NormaliseSPI017PitssSPI" />
        /// class.
        /// </summary>
        public NormaliseSPI017PitssSPI()
        {
            IgnoreError = false;

            // Copies Pattern into mainPattern for both tables before the SPI migration reads
            // mainPattern.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Pits", "Pattern",
                "mainPattern", true, false));

            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Pits_archived", "Pattern",
                "mainPattern", true, false));

            // Passes no condition column, unlike the water asset steps, so conversion uses
            // mainPattern only.
            PatchHelperOneShot.MigrateSPItoDoubleBothTables(SqlQueryCommand, "Pits", "mainSPI", "mainPattern",
                null);

            // Migrate fields for valuation with multiple dynamic component 
            PatchHelperOneShot.MigrateSupportingValuationFieldsToNewPrefix(SqlQueryCommand, "Pits", "", "main");
        }
    }
}

#region

using System;
using MyData.Admin.Helpers;
using MyData.Components.Patch;
using Cysalix.Data;

#endregion

namespace MyData.Admin.AutoPatches.SPIPatches
{
    /// <summary>
    /// Dataset Linear Storage Structures SPI migration
    /// </summary>
    internal class NormaliseSPI003StorageStructuresSPI : SqlPatch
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
            get { return new Guid("{0855B42B-720A-4FF9-8D70-F1E865D52998}"); }
        }

        public override string Description
        {
            get { return "Service Potential Index Upgrade 003 - Storage Structures SPI"; }
        }

        #endregion

        /// <summary>
        /// Initializes a new instance of the
        /// <see
        ///  cref="NormaliseSPI003StorageStructuresSPI" />
        /// class.
        /// </summary>
        public NormaliseSPI003StorageStructuresSPI()
        {
            IgnoreError = false;

            // Copies Pattern into mainPattern for both tables before the SPI migration reads
            // mainPattern.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("StorageStructure", "Pattern",
                                                                      "mainPattern", true, false));

            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("StorageStructure_archived", "Pattern",
                                                                      "mainPattern", true, false));

            // Converts mainSPI using mainPattern and totalCondition, after the Pattern copies have
            // been queued.
            PatchHelperOneShot.MigrateSPItoDoubleBothTables(SqlQueryCommand, "StorageStructure", "mainSPI", "mainPattern",
                "totalCondition");

            // Also can use the standard QA field now
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("StorageStructure_archived", "dimensionsQuantity",
                                                                      "mainUnit", true, false));

            // Migrate fields for valuation with multiple dynamic component 
            PatchHelperOneShot.MigrateSupportingValuationFieldsToNewPrefix(SqlQueryCommand, "StorageStructure", "",
                "main");
        }
    }
}

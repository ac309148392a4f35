/*
 * Queues the main-component steps for Culverts. Pattern is copied into mainPattern on both tables,
 * and pipeLength into mainUnit on the archived table. mainSPI is then converted using mainPattern
 * and totalCondition. Last, the table goes to the supporting-valuation helper with the arguments
 * "" and "main".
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
    /// Dataset Linear Culverts migration
    /// </summary>
    internal class NormaliseSPI013CulvertsMain : SqlPatch
    {
        # region Public Members

        /// <summary>
        /// To the patch.
        /// </summary>
        /// <returns></returns>
        public override Guid ID
        {
            get { return new Guid("{C98EA3B3-F520-49CE-8027-FC0E4445069C}"); }
        }

        public override string Description
        {
            get { return "Service Potential Index Upgrade 013 - Culverts Main component"; }
        }

        #endregion

        /// <summary>
        /// Initializes a new instance of the
        /// <see
        ///  cref="NormaliseSPI013CulvertsMain" />
        /// class.
        /// </summary>
        public NormaliseSPI013CulvertsMain()
        {
            IgnoreError = false;

            // Fills mainPattern, which the SPI conversion below reads; both table copies must stay
            // ahead of that conversion.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Culverts", "Pattern",
                "mainPattern", true, false));

            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Culverts_archived", "Pattern",
                "mainPattern", true, false));

            // Archived table only: pipeLength becomes the archived mainUnit.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Culverts_archived",
                                                                      "pipeLength", "mainUnit", true, false));

            // Passes totalCondition as the last input, where other patches pass a component
            // condition column or null.
            PatchHelperOneShot.MigrateSPItoDoubleBothTables(SqlQueryCommand, "Culverts", "mainSPI", "mainPattern",
                "totalCondition");

            // Migrate fields for valuation with multiple dynamic component 
            PatchHelperOneShot.MigrateSupportingValuationFieldsToNewPrefix(SqlQueryCommand, "Culverts", "", "main");
        }
    }
}

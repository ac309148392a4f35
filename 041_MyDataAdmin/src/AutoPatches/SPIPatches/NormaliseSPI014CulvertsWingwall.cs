/*
 * Queues the wingwall steps for Culverts: wingwallQty is copied into wingwallUnit on the archived
 * table only, and then wingwallSPI is converted on both tables with wingwallPattern and
 * wingwallCondition.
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
    internal class NormaliseSPI014CulvertsWingwall : SqlPatch
    {
        # region Public Members

        /// <summary>
        /// To the patch.
        /// </summary>
        /// <returns></returns>
        public override Guid ID
        {
            get { return new Guid("{E9C4C99F-A90D-4489-BDD7-CBDA72C91403}"); }
        }

        public override string Description
        {
            get { return "Service Potential Index Upgrade 014 - Culverts wingwall component"; }
        }

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see
        /// cref="NormaliseSPI014CulvertsWingwall" />
        /// class.
        /// </summary>
        public NormaliseSPI014CulvertsWingwall()
        {
            IgnoreError = false;

            // The live table gets no unit copy; only the SPI step touches it.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Culverts_archived",
               "wingwallQty", "wingwallUnit", true, false));

            // Unlike the main-component patch, no Pattern copy precedes this call, so
            // wingwallPattern is used as it already stands.
            PatchHelperOneShot.MigrateSPItoDoubleBothTables(SqlQueryCommand, "Culverts", "wingwallSPI", "wingwallPattern",
                "wingwallCondition");
        }
    }
}

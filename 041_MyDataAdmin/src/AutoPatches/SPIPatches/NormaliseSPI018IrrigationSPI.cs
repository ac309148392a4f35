/*
 * Queues steps for the above and under components of Irrigation. Each component's unit column is
 * copied into its quantity column on both tables. The SPI of each component is then converted on
 * both tables, with its pattern column and no condition column.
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
    /// Dataset Linear Irrigation SPI migration
    /// </summary>
    internal class NormaliseSPI018IrrigationSPI : SqlPatch
    {
        # region Public Members

        /// <summary>
        /// To the patch.
        /// </summary>
        /// <returns></returns>
        public override Guid ID
        {
            get { return new Guid("{A60E0C3E-0C11-4D26-9F05-2D2057F09BE7}"); }
        }

        public override string Description
        {
            get { return "Service Potential Index Upgrade 018 - Irrigation Above and Below"; }
        }

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see
        /// cref="NormaliseSPI018IrrigationSPI" />
        /// class.
        /// </summary>
        public NormaliseSPI018IrrigationSPI()
        {
            IgnoreError = false;

            // Here the unit column is the value read and the quantity column is the one written,
            // the reverse of the archived dimensionsQuantity-to-mainUnit copies in other patches.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Irrigation", "aboveUnit",
                "aboveQuantity", true, false));

            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Irrigation_archived", "aboveUnit",
                "aboveQuantity", true, false));

            // Same pattern for the under component.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Irrigation", "underUnit",
                "underQuantity", true, false));

            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Irrigation_archived", "underUnit",
                "underQuantity", true, false));

            // null is passed where other patches name a condition column.
            PatchHelperOneShot.MigrateSPItoDoubleBothTables(SqlQueryCommand, "Irrigation", "aboveSPI", "abovePattern",
                null);

            PatchHelperOneShot.MigrateSPItoDoubleBothTables(SqlQueryCommand, "Irrigation", "underSPI", "underPattern",
                null);

        }
    }
}

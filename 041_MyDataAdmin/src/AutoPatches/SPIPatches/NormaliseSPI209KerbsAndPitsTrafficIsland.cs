namespace MyData.Admin.AutoPatches.SPIPatches
{
    using System;
    using Admin.Helpers;
    using MyData.Components.Patch;
    using Data;

    /// <summary>
    /// Upgrade details for Service Potential Index upgrade - Kerbs And Pits: Traffic Island SPI Values
    /// </summary>
    internal class NormaliseSPI209KerbsAndPitsTrafficIsland : SqlPatch
    {

        // on SqlPatch ------------------------------------------------------

        /// <summary>
        /// The constructor for the Upgrade.
        /// </summary>
        public NormaliseSPI209KerbsAndPitsTrafficIsland()
        {
            // IgnoreError is false, so a failing command is not passed over. The temporary
            // condition column below depends on the steps before it.
            IgnoreError = false;

            // combine both condition fields, normalise them to add up to 10, use formula average
            PatchHelper.UpdateAndScaleColumnValue_Command(SqlQueryCommand, "KerbsAndPits", "traffIslandCrackingRaw", "traffIslandCracking", "traffIslandCracking_old", true);
            // Both scale calls must come before the average below, because it reads the cracking
            // and deformation "_old" columns.
            PatchHelper.UpdateAndScaleColumnValue_Command(SqlQueryCommand, "KerbsAndPits", "traffIslandDefRaw", "traffIslandDef", "traffIslandDef_old", true);

            // The temporary column must be added before it is filled. The main-table migration
            // reads it as its condition source.
            SqlQueryCommand.Add(PatchHelper.AddColumnCommand("KerbsAndPits", "traffIslandCond_temp", "varchar", 254, true));
            // ISNULL counts a missing reading as 0. Values 4 and null give (4+0)/2 = 2, and two
            // nulls give 0.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("KerbsAndPits", "(ISNULL(traffIslandCracking_old,0)+ISNULL(traffIslandDef_old,0))/2", "traffIslandCond_temp", true, false));

            // main fields
            PatchHelperOneShot.MigrateSPItoDouble(SqlQueryCommand, "KerbsAndPits", "traffIslandSPI", "traffIslandPattern", "traffIslandCond_temp");

            // archive fields
            PatchHelperOneShot.MigrateSPItoDouble(SqlQueryCommand, "KerbsAndPits_archived", "traffIslandSPI", "traffIslandPattern", "traffIslandCondition");
            // The unit is filled from the island kerb length only in the archived table.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("KerbsAndPits_archived", "traffIslandKerbLength", "traffIslandUnit", true, false));           

            // extend validation lists
            PatchHelper.InsertMissingComboItems(SqlQueryCommand, "KerbsAndPits", "traffIslandSPIMDCB", "*", "traffIslandSPI");

        }

        // on SqlPatch ------------------------------------------------------
        /// <summary>
        /// Gets <see cref="Cysalix.Core.IUniqueId">Unique Identifier</see> of the patch.
        /// </summary>
        public override Guid ID
        {
            // This GUID is the patch's unique identifier. It must stay the same and must not be
            // reused by another patch.
            get { return new Guid("{19696FDA-01E0-44B0-913C-8C5AC9DDE660}"); }
        }

        /// <summary>
        /// Gets the description of the patch.
        /// </summary>
        /// <example>Initial Control Sets</example>
        public override string Description
        {
            // This is the text shown for the patch. The number 209 matches the class name.
            get { return "Service Potential Index Upgrade 209 - Kerbs And Pits: Traffic IslandSPI Values"; }
        }

    }
}

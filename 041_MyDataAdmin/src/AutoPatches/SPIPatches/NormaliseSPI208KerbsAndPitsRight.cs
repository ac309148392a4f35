namespace MyData.Admin.AutoPatches.SPIPatches
{
    using System;
    using Admin.Helpers;
    using MyData.Components.Patch;
    using Data;

    /// <summary>
    ///  Upgrade details for Service Potential Index upgrade - Kerbs And Pits: Right Kerb SPI Values
    /// </summary>
    internal class NormaliseSPI208KerbsAndPitsRight : SqlPatch
    {
        // on SqlPatch ------------------------------------------------------

        /// <summary>
        /// The constructor for the Upgrade.
        /// </summary>
        internal NormaliseSPI208KerbsAndPitsRight()
        {
            // IgnoreError is false, so a failing command is not passed over. The later steps read
            // columns that the earlier steps create or fill.
            IgnoreError = false;

            // combine both condition fields, normalise them to add up to 10, use formula average
            PatchHelper.UpdateAndScaleColumnValue_Command(SqlQueryCommand, "KerbsAndPits", "rightCrackingRaw", "rightCracking", "rightCracking_old", true);
            // Both scale calls must come before the average below, because the average reads the
            // two "_old" columns that these calls name.
            PatchHelper.UpdateAndScaleColumnValue_Command(SqlQueryCommand, "KerbsAndPits", "rightDeformationRaw", "rightDeformation", "rightDeformation_old", true);

            // The temporary column has to exist before it is filled and before the main-table
            // migration reads it as its condition source.
            SqlQueryCommand.Add(PatchHelper.AddColumnCommand("KerbsAndPits", "rightCondition_temp", "varchar", 254, true));
            // ISNULL counts a missing reading as 0. A cracking value of 6 with a null deformation
            // gives (6+0)/2 = 3, not 6, and two nulls give 0.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("KerbsAndPits", "(ISNULL(rightCracking_old,0)+ISNULL(rightDeformation_old,0))/2", "rightCondition_temp", false, true));

            // main fields
            PatchHelperOneShot.MigrateSPItoDouble(SqlQueryCommand, "KerbsAndPits", "rightSPI", "rightPattern", "rightCondition_temp");

            // archive fields
            PatchHelperOneShot.MigrateSPItoDouble(SqlQueryCommand, "KerbsAndPits_archived", "rightSPI", "rightPattern", "rightCondition");
            // The unit is copied from the kerb length only in the archived table. The main table
            // gets no unit copy in this patch.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("KerbsAndPits_archived", "rightKerbLength", "rightUnit", true, false));

            // extend validation lists
            PatchHelper.InsertMissingComboItems(SqlQueryCommand, "KerbsAndPits", "rightSPIMDCB", "*", "rightSPI");
        }

        // on SqlPatch ------------------------------------------------------
        /// <summary>
        /// Gets <see cref="Cysalix.Core.IUniqueId">Unique Identifier</see> of the patch.
        /// </summary>
        public override Guid ID
        {
            // This GUID is the patch's unique identifier. It must stay the same and must not be
            // reused by another patch.
            get { return new Guid("{BDBE5D48-CC0D-409A-91B9-1EC40587A8D0}"); }
        }

        /// <summary>
        /// Gets the description of the patch.
        /// </summary>
        /// <example>Initial Control Sets</example>
        public override string Description
        {
            // This is the text shown for the patch. The number 208 matches the class name.
            get { return "Service Potential Index Upgrade 208 - Kerbs And Pits: Right Kerb SPI Values"; }
        }

    }
}

namespace MyData.Admin.AutoPatches.SPIPatches
{
    using System;
    using Admin.Helpers;
    using MyData.Components.Patch;
    using Data;

    /// <summary>
    ///  Upgrade details for Service Potential Index upgrade - Kerbs And Pits: Left Kerb SPI Values
    /// </summary>
    internal class NormaliseSPI207KerbsAndPitsLeft : SqlPatch
    {

        // on SqlPatch ------------------------------------------------------

        /// <summary>
        /// The constructor for the Upgrade.
        /// </summary>
        internal NormaliseSPI207KerbsAndPitsLeft()
        {
            // IgnoreError is false, so a failing command is not passed over. The steps below
            // depend on columns made by earlier steps.
            IgnoreError = false;

            // combine both condition fields, normalise them to add up to 10, use formula average
            PatchHelper.UpdateAndScaleColumnValue_Command(SqlQueryCommand, "KerbsAndPits", "leftCrackingRaw", "leftCracking", "leftCracking_old", true);
            // Both scale calls must come before the average below, because it reads the two "_old"
            // columns they name.
            PatchHelper.UpdateAndScaleColumnValue_Command(SqlQueryCommand, "KerbsAndPits", "leftDeformationRaw", "leftDeformation", "leftDeformation_old", true);

            // The temporary column must exist before it is filled and before the main-table
            // migration reads it.
            SqlQueryCommand.Add(PatchHelper.AddColumnCommand("KerbsAndPits", "leftCondition_temp", "varchar", 254, true));
            // ISNULL counts a missing value as 0. Values 8 and 2 give 5, and 8 with a null gives
            // 4.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("KerbsAndPits", "(ISNULL(leftCracking_old,0)+ISNULL(leftDeformation_old,0))/2", "leftCondition_temp", true, false));

            // main fields
            PatchHelperOneShot.MigrateSPItoDouble(SqlQueryCommand, "KerbsAndPits", "leftSPI", "leftPattern", "leftCondition_temp");

            // archive fields
            PatchHelperOneShot.MigrateSPItoDouble(SqlQueryCommand, "KerbsAndPits_archived", "leftSPI", "leftPattern", "leftCondition");
            // Left unit is copied from the kerb length in the archived table only.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("KerbsAndPits_archived", "leftKerbLength", "leftUnit", true, false));

            // extend validation lists
            PatchHelper.InsertMissingComboItems(SqlQueryCommand, "KerbsAndPits", "leftSPIMDCB", "*", "leftSPI");

        }


        // on SqlPatch ------------------------------------------------------
        /// <summary>
        /// Gets <see cref="Cysalix.Core.IUniqueId">Unique Identifier</see> of the patch.
        /// </summary>
        public override Guid ID
        {
            // This GUID is the patch's unique identifier. It must stay the same and must not be
            // reused by another patch.
            get { return new Guid("{D9B360FC-17F6-4239-AF28-6C43F0D71998}"); }
        }

        /// <summary>
        /// Gets the description of the patch.
        /// </summary>
        /// <example>Initial Control Sets</example>
        public override string Description
        {
            // This is the text shown for the patch. The number 207 matches the class name.
            get { return "Service Potential Index Upgrade 207 - Kerbs And Pits: Left Kerb SPI Values"; }
        }

    }
}

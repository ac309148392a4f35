using System;
using MyData.Components.Patch;
using MyData.Data;
using MyData.Admin.Helpers;


namespace MyData.Admin.AutoPatches.SPIPatches
{
    /// <summary>
    /// Upgrade details for Service Potential Index upgrade - SealedRoadsIRIS: migrate pavSubbase SPI 
    /// </summary>
    internal class NormaliseSPI202SealedRoadsIRISpavSubbaseSPI : SqlPatch
    {
        // on SqlPatch ------------------------------------------------------

        /// <summary>
        /// The constructor for the Upgrade.
        /// </summary>
        public NormaliseSPI202SealedRoadsIRISpavSubbaseSPI()
        {
            // IgnoreError is false, so a failing migration is not passed over before the archived
            // unit copy runs.
            IgnoreError = false;
            // main fields
            PatchHelperOneShot.MigrateSPItoDoubleBothTables(SqlQueryCommand, "SealedRoadsIRIS", "pavSubbaseSPI", "pavSubbasePattern", "pavSubbaseConditionIndex");
            // archive fields
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoadsIRIS_archived", "trArea", "pavSubbaseUnit", true, false));
        }



        // on SqlPatch ------------------------------------------------------
        /// <summary>
        /// Gets <see cref="Cysalix.Core.IUniqueId">Unique Identifier</see> of the patch.
        /// </summary>
        public override Guid ID
        {
            // This GUID is the patch's unique identifier. It must stay the same and must not be
            // reused by another patch.
            get { return new Guid("{A57A7A5D-762A-4430-B433-046BBBE91E93}"); }
        }

        /// <summary>
        /// Gets the description of the patch.
        /// </summary>
        /// <example>Initial Control Sets</example>
        public override string Description
        {
            // This is the text shown for the patch. The number 202 matches the class name.
            get { return "Service Potential Index Upgrade 202 - SealedRoadsIRIS: migrate pavSubbase SPI Service Potential Index"; }
        }

    }
}

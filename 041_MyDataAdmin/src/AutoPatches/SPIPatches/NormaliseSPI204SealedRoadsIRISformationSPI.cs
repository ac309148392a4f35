using System;
using MyData.Components.Patch;
using MyData.Data;
using MyData.Admin.Helpers;


namespace MyData.Admin.AutoPatches.SPIPatches
{
    /// <summary>
    /// Upgrade details for Service Potential Index upgrade - SealedRoadsIRIS: migrate formation SPI 
    /// </summary>
    internal class NormaliseSPI204SealedRoadsIRISformationSPI : SqlPatch
    {
        // on SqlPatch ------------------------------------------------------

        /// <summary>
        /// The constructor for the Upgrade.
        /// </summary>
        public NormaliseSPI204SealedRoadsIRISformationSPI()
        {
            // IgnoreError is false, so a failing migration is not passed over. The helper is given
            // the SealedRoadsIRIS base name for both tables.
            IgnoreError = false;

            // main fields
            PatchHelperOneShot.MigrateSPItoDoubleBothTables(SqlQueryCommand, "SealedRoadsIRIS", "formationSPI", "formationPattern", "formationConditionIndex");

            // archive fields
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoadsIRIS_archived", "carriagewayArea", "formationUnit", true, false));
        }

        // on SqlPatch ------------------------------------------------------
        /// <summary>
        /// Gets <see cref="Cysalix.Core.IUniqueId">Unique Identifier</see> of the patch.
        /// </summary>
        public override Guid ID
        {
            // This GUID is the patch's unique identifier. It must stay the same and must not be
            // reused by another patch.
            get { return new Guid("{65245A7E-B883-4B75-9B2A-BE49C1DD85B6}"); }
        }

        /// <summary>
        /// Gets the description of the patch.
        /// </summary>
        /// <example>Initial Control Sets</example>
        public override string Description
        {
            // This is the text shown for the patch. The number 204 matches the class name.
            get { return "Service Potential Index Upgrade 204 - SealedRoadsIRIS: migrate formation SPI Service Potential Index"; }
        }

    }
}

using System;
using MyData.Components.Patch;
using MyData.Data;
using MyData.Admin.Helpers;

namespace MyData.Admin.AutoPatches.SPIPatches
{
    /// <summary>
    /// Upgrade details for Service Potential Index upgrade - SealedRoadsIRIS: migrate surface SPI 
    /// </summary>
    internal class NormaliseSPI203SealedRoadsIRISsurfaceSPI : SqlPatch
    {
        // on SqlPatch ------------------------------------------------------

        /// <summary>
        /// The constructor for the Upgrade.
        /// </summary>
        public NormaliseSPI203SealedRoadsIRISsurfaceSPI()
        {
            // IgnoreError is false, so a failing migration stops the unit copy that follows it.
            IgnoreError = false;

            // main fields
            PatchHelperOneShot.MigrateSPItoDoubleBothTables(SqlQueryCommand, "SealedRoadsIRIS", "surfaceSPI", "surfacePattern", "surfaceConditionIndex");

            // archive fields
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoadsIRIS_archived", "surfaceArea", "surfaceUnit", true, false));
        }

        // on SqlPatch ------------------------------------------------------
        /// <summary>
        /// Gets <see cref="Cysalix.Core.IUniqueId">Unique Identifier</see> of the patch.
        /// </summary>
        public override Guid ID
        {
            // This GUID is the patch's unique identifier. It must stay the same and must not be
            // reused by another patch.
            get { return new Guid("{C09CA103-94A6-44E0-BC92-2ED8D423E0F0}"); }
        }

        /// <summary>
        /// Gets the description of the patch.
        /// </summary>
        /// <example>Initial Control Sets</example>
        public override string Description
        {
            // This is the text shown for the patch. The number 203 matches the class name.
            get { return "Service Potential Index Upgrade 203 - SealedRoadsIRIS: migrate surface SPI Service Potential Index"; }
        }

    }
}

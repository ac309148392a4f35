using System;
using MyData.Components.Patch;
using MyData.Data;
using MyData.Admin.Helpers;

namespace MyData.Admin.AutoPatches.SPIPatches
{
    /// <summary>
    /// Upgrade details for Service Potential Index upgrade - SealedRoadsIRIS: migrate pavement SPI 
    /// </summary>
    internal class NormaliseSPI201SealedRoadsIRISPavementSPI : SqlPatch
    {
        // on SqlPatch ------------------------------------------------------

        /// <summary>
        /// The constructor for the Upgrade.
        /// </summary>
        public NormaliseSPI201SealedRoadsIRISPavementSPI()
        {
            // IgnoreError is false, so a failing migration is not passed over before the archived
            // unit copy runs.
            IgnoreError = false;
            // main fields
            PatchHelperOneShot.MigrateSPItoDoubleBothTables(SqlQueryCommand, "SealedRoadsIRIS", "pavementSPI", "pavementPattern", "pavementConditionIndex");
            // archive fields
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoadsIRIS_archived", "trArea", "pavementUnit", true, false));
        }



        // on SqlPatch ------------------------------------------------------
        /// <summary>
        /// Gets <see cref="Cysalix.Core.IUniqueId">Unique Identifier</see> of the patch.
        /// </summary>
        public override Guid ID
        {
            // This GUID is the patch's unique identifier. It must stay the same and must not be
            // reused by another patch.
            get { return new Guid("{C12DCA9E-A945-48F4-A7D1-31567C1A20D6}"); }
        }

        /// <summary>
        /// Gets the description of the patch.
        /// </summary>
        /// <example>Initial Control Sets</example>
        public override string Description
        {
            // This is the text shown for the patch. The number 201 matches the class name.
            get { return "Service Potential Index Upgrade 201 - SealedRoadsIRIS: migrate pavement SPI Service Potential Index"; }
        }

    }
}

using System;
using MyData.Components.Patch;
using MyData.Data;
using MyData.Admin.Helpers;

namespace MyData.Admin.AutoPatches.SPIPatches
{
    /// <summary>
    /// Upgrade details for Service Potential Index upgrade - SealedRoadsIRIS: migrate land SPI 
    /// </summary>
    internal class NormaliseSPI200SealedRoadsIRISlandSPI : SqlPatch
    {
        
        // on SqlPatch ------------------------------------------------------

        /// <summary>
        /// The constructor for the Upgrade.
        /// </summary>
        public NormaliseSPI200SealedRoadsIRISlandSPI()
        {
            // IgnoreError is false. This patch has no main-table SPI step, so the archived land
            // unit copy is its only command.
            IgnoreError = false;
            // main fields
            // none
            // archive fields
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoadsIRIS_archived", "landArea", "landUnit", true, false));

        }



        // on SqlPatch ------------------------------------------------------
        /// <summary>
        /// Gets <see cref="Cysalix.Core.IUniqueId">Unique Identifier</see> of the patch.
        /// </summary>
        public override Guid ID
        {
            // This GUID is the patch's unique identifier. It must stay the same and must not be
            // reused by another patch.
            get { return new Guid("{69446940-AC0F-48B3-87A1-7FFB22BFD60F}"); }
        }

        /// <summary>
        /// Gets the description of the patch.
        /// </summary>
        /// <example>Initial Control Sets</example>
        public override string Description
        {
            // This is the text shown for the patch. The number 200 matches the class name.
            get { return "Service Potential Index Upgrade 200 - SealedRoadsIRIS: migrate land SPI Service Potential Index"; }
        }

    }
}

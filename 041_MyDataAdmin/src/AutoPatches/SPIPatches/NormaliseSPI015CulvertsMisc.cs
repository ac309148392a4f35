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
    internal class NormaliseSPI015CulvertsMisc : SqlPatch
    {
        # region Public Members

        /// <summary>
        /// To the patch.
        /// </summary>
        /// <returns></returns>
        public override Guid ID
        {
            // Fixed identifier for this upgrade step. Keep it unchanged and distinct from the ID
            // of every other step.
            get { return new Guid("{459F05D6-2FBF-4B56-B096-F1ECB283012E}"); }
        }

        public override string Description
        {
            get { return "Service Potential Index Upgrade 015 - Culverts misc component"; }
        }

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see
        /// cref="NormaliseSPI015CulvertsMisc" />
        /// class.
        /// </summary>
        public NormaliseSPI015CulvertsMisc()
        {
            IgnoreError = false;

            // Converts miscSPI for both tables using miscPattern and miscCondition. No quantity or
            // unit copy is queued for this component.
            PatchHelperOneShot.MigrateSPItoDoubleBothTables(SqlQueryCommand, "Culverts", "miscSPI", "miscPattern",
                "miscCondition");
        }
    }
}

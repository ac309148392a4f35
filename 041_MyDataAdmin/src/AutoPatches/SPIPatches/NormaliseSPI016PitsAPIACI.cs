#region

using System;
using MyData.Admin.Helpers;
using MyData.Components.Patch;
using Cysalix.Data;

#endregion

namespace MyData.Admin.AutoPatches.SPIPatches
{
    /// <summary>
    /// Dataset Polygon Pits Risks
    /// </summary>
    internal class NormaliseSPI016PitsAPIACI : SqlPatch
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
            get { return new Guid("{0DFE1455-8004-4069-B3A1-20BD7CCDCE4C}"); }
        }

        public override string Description
        {
            get { return "Service Potential Index Upgrade 016 - Pits migrate API/ACI"; }
        }

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="NormaliseSPI016PitsAPIACI" />
        /// class.
        /// </summary>
        public NormaliseSPI016PitsAPIACI()
        {
            IgnoreError = false;

            // Queues the API/ACI column move for Pits. This step carries no SPI work of its own.
            PatchHelperOneShot.MigrateAPIACItoNewColumns(SqlQueryCommand, "Pits");
        }
    }
}

#region

using System;
using MyData.Admin.Helpers;
using MyData.Components.Patch;
using Cysalix.Data;

#endregion

namespace MyData.Admin.AutoPatches.SPIPatches
{
    /// <summary>
    /// Dataset Linear Storage Structures Risks
    /// </summary>
    internal class NormaliseSPI002StorageStructuresAPIACI : SqlPatch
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
            get { return new Guid("{51B6F8F4-6FE4-46C2-A131-03770126025D}"); }
        }

        public override string Description
        {
            get { return "Service Potential Index Upgrade 002 - Storage Structures migrate API/ACI"; }
        }

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="NormaliseSPI002StorageStructuresAPIACI" />
        /// class.
        /// </summary>
        public NormaliseSPI002StorageStructuresAPIACI()
        {
            IgnoreError = false;

            // Queues the API/ACI column move for StorageStructure. This step carries no SPI work
            // of its own.
            PatchHelperOneShot.MigrateAPIACItoNewColumns(SqlQueryCommand, "StorageStructure");
        }
    }
}

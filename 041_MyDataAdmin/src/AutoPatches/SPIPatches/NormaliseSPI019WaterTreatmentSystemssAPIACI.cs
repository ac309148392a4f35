#region

using System;
using MyData.Admin.Helpers;
using MyData.Components.Patch;
using Cysalix.Data;

#endregion

namespace MyData.Admin.AutoPatches.SPIPatches
{
    /// <summary>
    /// Dataset Linear Water Treatment Systems Risks
    /// </summary>
    internal class NormaliseSPI019WaterTreatmentSystemssAPIACI : SqlPatch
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
            get { return new Guid("{4820EECE-316E-496B-8A27-D633A96DC432}"); }
        }

        public override string Description
        {
            get { return "Service Potential Index Upgrade 019 - Water Treatment Systems migrate API/ACI"; }
        }

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="NormaliseSPI019WaterTreatmentSystemssAPIACI" />
        /// class.
        /// </summary>
        public NormaliseSPI019WaterTreatmentSystemssAPIACI()
        {
            // Errors are not ignored, so a failure in the queued commands is reported rather than
            // skipped.
            IgnoreError = false;

            // Queues the API/ACI column move for WaterTreatmentSystems. This step carries no SPI
            // work of its own.
            PatchHelperOneShot.MigrateAPIACItoNewColumns(SqlQueryCommand, "WaterTreatmentSystems");
        }
    }
}

#region

using System;
using MyData.Admin.Helpers;
using MyData.Components.Patch;
using Cysalix.Data;

#endregion

namespace MyData.Admin.AutoPatches.SPIPatches
{
    /// <summary>
    /// Dataset Polygon_Carparks: Pavement SPI migration
    /// </summary>
    internal class NormaliseSPI010CarparksPavement : SqlPatch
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
            get { return new Guid("{F8106D3B-9215-462A-9BB4-7D9E2B4A9FF0}"); }
        }

        public override string Description
        {
            get { return "Service Potential Index Upgrade 010 - Carparks Pavement"; }
        }

        #endregion

        /// <summary>
        /// Initializes a new instance of the
        /// <see
        ///  cref="NormaliseSPI010CarparksPavement" />
        /// class.
        /// </summary>
        public NormaliseSPI010CarparksPavement()
        {
            // Errors are not ignored, so a failing command stops the step instead of being
            // skipped.
            IgnoreError = false;

            // Convert to fields over to pavement
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("CarParks_archived", "trArea",
                "pavementUnit", true, false));

            // Migrate QA SPI values and unit fields
            PatchHelperOneShot.MigrateSPItoDoubleBothTables(SqlQueryCommand, "CarParks", "pavementSPI",
                "pavementPattern",
                "pavementConditionIndex");

            // Migrate qty and units of land component over
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("CarParks", "reservedArea",
                                                                      "landUnit", true, false));

            // Archived records get the same reservedArea-to-landUnit copy as current records. The
            // formation step 012 queues this identical pair of copies again.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("CarParks_archived",
                                                                      "reservedArea", "landUnit", true, false));

            
        }
    }
}

#region

using System;
using MyData.Admin.Helpers;
using MyData.Components.Patch;
using Cysalix.Data;

#endregion

namespace MyData.Admin.AutoPatches.SPIPatches
{
    /// <summary>
    /// Dataset Polygon_Carparks: Formation and Land SPI migration
    /// </summary>
    internal class NormaliseSPI012CarparksFormation : SqlPatch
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
            get { return new Guid("{EB697ED3-7C70-4030-940A-2ED5C4C846C2}"); }
        }

        public override string Description
        {
            get { return "Service Potential Index Upgrade 012 - Carparks Formation and Land"; }
        }

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="NormaliseSPI012CarparksFormation" />
        /// class.
        /// </summary>
        public NormaliseSPI012CarparksFormation()
        {
            // Errors are not ignored, so a failing command stops the step instead of being
            // skipped.
            IgnoreError = false;

            // Migrate qty and units of land component over
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("CarParks", "reservedArea",
                                                                      "formationArea", true, false));

            // Archived records also take reservedArea as formationArea. This copy must run before
            // the next line reads formationArea.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("CarParks_archived",
                                                                      "reservedArea", "formationArea", true, false));

            // Archived records then copy the formationArea just filled into formationUnit.
            // Swapping these two lines would copy the old formationArea value instead.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("CarParks_archived",
                                                                      "formationArea", "formationUnit", true, false));

            // Migrate QA SPI values and unit fields
            PatchHelperOneShot.MigrateSPItoDoubleBothTables(SqlQueryCommand, "CarParks", "formationSPI",
                "formationPattern",
                "formationConditionIndex");
            
            // Migrate qty and units of land component over
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("CarParks", "reservedArea",
                                                                      "landUnit", true, false));

            // The archived land unit comes from reservedArea as well. Step 010 queues this same
            // copy, so the same source is written twice.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("CarParks_archived",
                                                                      "reservedArea", "landUnit", true, false));
        }
    }
}

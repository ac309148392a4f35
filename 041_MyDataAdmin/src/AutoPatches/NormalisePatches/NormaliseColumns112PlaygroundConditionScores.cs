/*
 * Defines one SQL patch for the Playgrounds tables that queues eighteen column-update commands in
 * nine pairs, one pair per condition column. Each pair builds the same update once for Playgrounds
 * and once for Playgrounds_archived, so the live and archived tables get the same change. Every
 * command comes from PatchHelper.UpdateColumnValue_Command with the table, a condition column, its
 * matching Raw column and the flags true and false, and is appended to the inherited
 * SqlQueryCommand list in the order written. The constructor does all the work, while ID and
 * Description only return constants.
 */
using MyData.Components.Patch;
using System;

namespace MyData.Admin.AutoPatches.NormalisePatches
{
    class NormaliseColumns112PlaygroundConditionScores : SqlPatch
    {
        /// <summary>
        /// CleanupPatches deletes each ExecutedPatch row whose ID is not found among the IDs of
        /// RequiredPatches or RequiredReportDBPatches, so this GUID has to match the ID under which
        /// the patch is registered there.
        /// </summary>
        public override Guid ID
        {
            get
            {
                return new Guid("{F9A879BC-484A-4EF6-9F27-57686EBF34E3}");
            }
        }

        public override string Description
        {
            get
            {
                return "Normalise Columns 112 - Playgrounds: migrate condition scores to raw";
            }
        }

        public NormaliseColumns112PlaygroundConditionScores()
        {
            IgnoreError = false;
            // Commands come in live/archived pairs, so a new condition column needs both lines, or
            // only one of the two tables gets the update.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Playgrounds", "fenceCond", "fenceCondRaw", true, false));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Playgrounds_archived", "fenceCond", "fenceCondRaw", true, false));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Playgrounds", "overallParkCond", "overallParkCondRaw", true, false));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Playgrounds_archived", "overallParkCond", "overallParkCondRaw", true, false));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Playgrounds", "softfallCompliance", "softfallComplianceRaw", true, false));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Playgrounds_archived", "softfallCompliance", "softfallComplianceRaw", true, false));
            // Target names do not all follow the source-plus-Raw pattern: softfallSurfaceCondition
            // pairs with softfallSurfaceRaw, and each structXCondition column pairs with
            // structXRaw, so every target name is spelled out rather than derived.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Playgrounds", "softfallSurfaceCondition", "softfallSurfaceRaw", true, false));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Playgrounds_archived", "softfallSurfaceCondition", "softfallSurfaceRaw", true, false));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Playgrounds", "structFrameCondition", "structFrameRaw", true, false));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Playgrounds_archived", "structFrameCondition", "structFrameRaw", true, false));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Playgrounds", "structPostCondition", "structPostRaw", true, false));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Playgrounds_archived", "structPostCondition", "structPostRaw", true, false));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Playgrounds", "structRoofCondition", "structRoofRaw", true, false));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Playgrounds_archived", "structRoofCondition", "structRoofRaw", true, false));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Playgrounds", "structSurfaceCondition", "structSurfaceRaw", true, false));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Playgrounds_archived", "structSurfaceCondition", "structSurfaceRaw", true, false));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Playgrounds", "structTotalCondition", "structTotalRaw", true, false));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Playgrounds_archived", "structTotalCondition", "structTotalRaw", true, false));
        }
    }
}

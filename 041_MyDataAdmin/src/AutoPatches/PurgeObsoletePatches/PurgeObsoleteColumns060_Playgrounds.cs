/*
 * Applies PatchHelperOneShot.PurgeObsoleteColumn to twenty-four named columns of Playgrounds and
 * then to the same twenty-four of Playgrounds_archived, all within the constructor. Four prefixes
 * (playground, struct, fence and soft) each combine with the same five suffixes, and four network
 * measure and unit columns close each batch. Every batch opens with
 * PatchHelper.CreateObsoleteAssetTable, whose companion name ending in _obsolete is passed on to
 * each purge call in it. The inherited SqlQueryCommand is shared by the two setup calls and all
 * forty-eight purge calls, and any exception is logged without being rethrown.
 */
using System;
using Cysalix.Data;
using MyData.Admin.Helpers;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.PurgeObsoletePatches
{
    class PurgeObsoleteColumns060_Playgrounds : SqlPatch
    {
        /// <summary>
        /// Returns a Guid parsed from a fixed literal, so every read yields the same value.
        /// </summary>
        public override Guid ID
        {
            get { return new Guid("FB0CB8CB-0FF2-4f6f-88C2-B6CBE8705889"); }
        }

        /// <summary>
        /// Fixed text that names only the live table, although the archived table is processed too.
        /// </summary>
        public override string Description
        {
            get { return "Purge obsolete columns from Playgrounds"; }
        }

        public PurgeObsoleteColumns060_Playgrounds()
        {
            // Assigned before entering the try block, so no helper failure can prevent it.
            IgnoreError = false;

            try
            {
                string obsoleteFieldName = "Playgrounds_obsolete";
                // Precedes all purge calls for the live table, each of which is given
                // obsoleteFieldName.
                PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, obsoleteFieldName, "Playgrounds");

                // Suffix set shared by all four prefixed groups: FairValueClass, Recurrence,
                // ValMethod, HighBest and FairValueHierarchy.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Playgrounds", "playgroundFairValueClass", obsoleteFieldName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Playgrounds", "playgroundRecurrence", obsoleteFieldName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Playgrounds", "playgroundValMethod", obsoleteFieldName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Playgrounds", "playgroundHighBest", obsoleteFieldName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Playgrounds", "playgroundFairValueHierarchy", obsoleteFieldName);

                // struct group: the same suffixes as above under a different prefix.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Playgrounds", "structFairValueClass", obsoleteFieldName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Playgrounds", "structRecurrence", obsoleteFieldName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Playgrounds", "structValMethod", obsoleteFieldName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Playgrounds", "structHighBest", obsoleteFieldName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Playgrounds", "structFairValueHierarchy", obsoleteFieldName);

                // fence group, again with the five shared suffixes.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Playgrounds", "fenceFairValueClass", obsoleteFieldName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Playgrounds", "fenceRecurrence", obsoleteFieldName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Playgrounds", "fenceValMethod", obsoleteFieldName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Playgrounds", "fenceHighBest", obsoleteFieldName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Playgrounds", "fenceFairValueHierarchy", obsoleteFieldName);

                // soft group, the last of the four prefixed groups in each batch.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Playgrounds", "softFairValueClass", obsoleteFieldName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Playgrounds", "softRecurrence", obsoleteFieldName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Playgrounds", "softValMethod", obsoleteFieldName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Playgrounds", "softHighBest", obsoleteFieldName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Playgrounds", "softFairValueHierarchy", obsoleteFieldName);

                // Network columns carry a 1 or 2 index instead of a group prefix and appear last
                // in both batches.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Playgrounds", "networkMeasure1", obsoleteFieldName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Playgrounds", "networkUnit1", obsoleteFieldName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Playgrounds", "networkMeasure2", obsoleteFieldName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Playgrounds", "networkUnit2", obsoleteFieldName);

                // Reassigned ahead of the archived batch; calls for Playgrounds_archived placed
                // above this point would receive Playgrounds_obsolete.
                obsoleteFieldName = "Playgrounds_archived_obsolete";
                // Setup for the archived table, mirroring the live table's setup call before its
                // purge calls.
                PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, obsoleteFieldName, "Playgrounds_archived");

                // The archived batch repeats the live batch column for column, with only the table
                // argument changed, so the two halves stay aligned only if they are edited
                // together.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Playgrounds_archived", "playgroundFairValueClass", obsoleteFieldName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Playgrounds_archived", "playgroundRecurrence", obsoleteFieldName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Playgrounds_archived", "playgroundValMethod", obsoleteFieldName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Playgrounds_archived", "playgroundHighBest", obsoleteFieldName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Playgrounds_archived", "playgroundFairValueHierarchy", obsoleteFieldName);

                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Playgrounds_archived", "structFairValueClass", obsoleteFieldName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Playgrounds_archived", "structRecurrence", obsoleteFieldName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Playgrounds_archived", "structValMethod", obsoleteFieldName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Playgrounds_archived", "structHighBest", obsoleteFieldName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Playgrounds_archived", "structFairValueHierarchy", obsoleteFieldName);

                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Playgrounds_archived", "fenceFairValueClass", obsoleteFieldName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Playgrounds_archived", "fenceRecurrence", obsoleteFieldName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Playgrounds_archived", "fenceValMethod", obsoleteFieldName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Playgrounds_archived", "fenceHighBest", obsoleteFieldName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Playgrounds_archived", "fenceFairValueHierarchy", obsoleteFieldName);

                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Playgrounds_archived", "softFairValueClass", obsoleteFieldName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Playgrounds_archived", "softRecurrence", obsoleteFieldName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Playgrounds_archived", "softValMethod", obsoleteFieldName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Playgrounds_archived", "softHighBest", obsoleteFieldName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Playgrounds_archived", "softFairValueHierarchy", obsoleteFieldName);

                // Same four network columns as the live batch, closing the patch.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Playgrounds_archived", "networkMeasure1", obsoleteFieldName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Playgrounds_archived", "networkUnit1", obsoleteFieldName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Playgrounds_archived", "networkMeasure2", obsoleteFieldName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Playgrounds_archived", "networkUnit2", obsoleteFieldName);
            }
            catch (Exception e)
            {
                // Logging replaces propagation: the sequence stops at the failing call, every
                // later call is skipped, including any remaining archived ones, and the
                // constructor returns normally.
                Logger.Error(e);
            }
        }
    }
}

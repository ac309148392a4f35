/*
 * Applies PatchHelperOneShot.PurgeObsoleteColumn to fourteen named columns of Pathways and then to
 * the same fourteen of Pathways_archived, entirely from the constructor. Five columns carry no
 * prefix, five carry the misc prefix with the same suffixes, and four are network measure and unit
 * columns. Each batch is preceded by PatchHelper.CreateObsoleteAssetTable with a companion name
 * ending in _obsolete, which every purge call of that batch then receives. All calls go through
 * the inherited SqlQueryCommand; a thrown exception is logged and ends the sequence.
 */
using System;
using Cysalix.Data;
using MyData.Admin.Helpers;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.PurgeObsoletePatches
{
    class PurgeObsoleteColumns059_Pathways : SqlPatch
    {
        /// <summary>
        /// The literal is parsed anew on each read, giving equal values every time.
        /// </summary>
        public override Guid ID
        {
            get { return new Guid("2685C6F3-E3C1-4315-85B6-3C91097B77D1"); }
        }

        public override string Description
        {
            get { return "Purge obsolete columns from Pathways"; }
        }

        public PurgeObsoleteColumns059_Pathways()
        {
            // Set outside the try block, so it is assigned even when the helper calls fail.
            IgnoreError = false;

            try
            {
                string obsoleteFieldName = "Pathways_obsolete";
                // Called first for this table, since the purge calls that follow pass
                // obsoleteFieldName along.
                PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, obsoleteFieldName, "Pathways");

                // Unprefixed columns; the misc group below repeats these five suffixes with a
                // prefix, and both groups appear again in the archived batch.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Pathways", "FairValueClass", obsoleteFieldName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Pathways", "Recurrence", obsoleteFieldName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Pathways", "ValMethod", obsoleteFieldName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Pathways", "HighBest", obsoleteFieldName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Pathways", "FairValueHierarchy", obsoleteFieldName);

                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Pathways", "miscFairValueClass", obsoleteFieldName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Pathways", "miscRecurrence", obsoleteFieldName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Pathways", "miscValMethod", obsoleteFieldName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Pathways", "miscHighBest", obsoleteFieldName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Pathways", "miscFairValueHierarchy", obsoleteFieldName);

                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Pathways", "networkMeasure1", obsoleteFieldName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Pathways", "networkUnit1", obsoleteFieldName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Pathways", "networkMeasure2", obsoleteFieldName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Pathways", "networkUnit2", obsoleteFieldName);

                // Reassigned so that the archived batch that follows is paired with
                // Pathways_archived_obsolete rather than the live table's name.
                obsoleteFieldName = "Pathways_archived_obsolete";
                PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, obsoleteFieldName, "Pathways_archived");

                // Same fourteen column names as the live batch, in the same order.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Pathways_archived", "FairValueClass", obsoleteFieldName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Pathways_archived", "Recurrence", obsoleteFieldName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Pathways_archived", "ValMethod", obsoleteFieldName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Pathways_archived", "HighBest", obsoleteFieldName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Pathways_archived", "FairValueHierarchy", obsoleteFieldName);

                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Pathways_archived", "miscFairValueClass", obsoleteFieldName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Pathways_archived", "miscRecurrence", obsoleteFieldName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Pathways_archived", "miscValMethod", obsoleteFieldName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Pathways_archived", "miscHighBest", obsoleteFieldName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Pathways_archived", "miscFairValueHierarchy", obsoleteFieldName);

                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Pathways_archived", "networkMeasure1", obsoleteFieldName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Pathways_archived", "networkUnit1", obsoleteFieldName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Pathways_archived", "networkMeasure2", obsoleteFieldName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Pathways_archived", "networkUnit2", obsoleteFieldName);
            }
            catch (Exception e)
            {
                // Because the exception is swallowed here, a failure in the live batch also skips
                // the entire archived batch, and the caller sees a constructor that returned
                // normally.
                Logger.Error(e);
            }
        }
    }
}

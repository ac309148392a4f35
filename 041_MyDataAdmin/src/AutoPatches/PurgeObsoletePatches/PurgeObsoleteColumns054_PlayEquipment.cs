/*
 * Purges nine columns from PlayEquipment and from PlayEquipment_archived. For each table,
 * CreateObsoleteAssetTable first receives the source name and a target named by adding
 * "_obsolete". PurgeObsoleteColumn is then invoked per column with the source table, the column
 * and that target. The constructor performs the whole sequence over the SqlQueryCommand inherited
 * from SqlPatch, handling the live table before the archived one. On an exception the remaining
 * calls are skipped and the error is logged, not thrown.
 */
using System;
using DevExpress.Xpo;
using MyData.Components.Patch;
using MyData.Admin.Helpers;

namespace MyData.Admin.AutoPatches.PurgeObsoletePatches
{
    /// <summary>
    /// No access modifier, hence internal; derives from SqlPatch and provides ID and Description.
    /// </summary>
    class PurgeObsoleteColumns054_PlayEquipment : SqlPatch
    {
        /// <summary>
        /// A constant string is parsed on each get, so the Guid never changes between reads and is
        /// not shared with the other purge patches.
        /// </summary>
        public override Guid ID { get { return new Guid("02256df3-d95c-4f2d-a692-7050ec03fe0a"); } }
        /// <summary>
        /// Refers to the live table only; the archived table is purged by the same constructor.
        /// </summary>
        public override string Description
        {
            get { return "Purge obsolete columns from PlayEquipment"; }
        }

        public PurgeObsoleteColumns054_PlayEquipment()
        {
            // Assigned before the try, so it remains set even if a helper below throws.
            IgnoreError = false;
            try
            {
                // "PlayEquipment" plus "_obsolete"; this single value is passed to the create call
                // and to all nine live-table purge calls.
                string tableName = "PlayEquipment_obsolete";
                PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, tableName, "PlayEquipment");
                // Listed order is execution order; an exception here skips the remaining columns
                // and the archived section.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "PlayEquipment", "FairValueClass", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "PlayEquipment", "Recurrence", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "PlayEquipment", "ValMethod", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "PlayEquipment", "HighBest", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "PlayEquipment", "FairValueHierarchy", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "PlayEquipment", "networkMeasure1", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "PlayEquipment", "networkUnit1", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "PlayEquipment", "networkMeasure2", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "PlayEquipment", "networkUnit2", tableName);


                // The archived table gets its own target, "PlayEquipment_archived_obsolete",
                // instead of sharing tableName.
                string tableName2 = "PlayEquipment_archived_obsolete";
                // Runs only if every live-table call finished without throwing.
                PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, tableName2, "PlayEquipment_archived");
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "PlayEquipment_archived", "FairValueClass", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "PlayEquipment_archived", "Recurrence", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "PlayEquipment_archived", "ValMethod", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "PlayEquipment_archived", "HighBest", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "PlayEquipment_archived", "FairValueHierarchy", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "PlayEquipment_archived", "networkMeasure1", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "PlayEquipment_archived", "networkUnit1", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "PlayEquipment_archived", "networkMeasure2", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "PlayEquipment_archived", "networkUnit2", tableName2);
            }
            catch (Exception ex)
            {
                // Logged via SqlPatch's static logger and swallowed, so construction succeeds
                // regardless; whatever ran before the failure is left as it is by this code.
                SqlPatch.Logger.Error(ex);
            }
        }

    }
}

/*
 * Runs a one-shot purge of nine columns from OpenDrains and from OpenDrains_archived. For each
 * table it first calls CreateObsoleteAssetTable with a derived "_obsolete" table name. It then
 * calls PurgeObsoleteColumn once per column, passing the source table, the column and that name.
 * All the work happens in the constructor, using the SqlQueryCommand inherited from SqlPatch. The
 * live table is handled before the archived one, and an exception ends the sequence and is only
 * logged.
 */
using System;
using DevExpress.Xpo;
using MyData.Components.Patch;
using MyData.Admin.Helpers;

namespace MyData.Admin.AutoPatches.PurgeObsoletePatches
{
    /// <summary>
    /// Has no access modifier, so it is internal; it derives from SqlPatch and overrides ID and
    /// Description.
    /// </summary>
    class PurgeObsoleteColumns049_OpenDrains : SqlPatch
    {
        /// <summary>
        /// Parsed from a constant string on each get, so every read returns an equal Guid, distinct
        /// from the IDs of the sibling patches 049 to 055.
        /// </summary>
        public override Guid ID { get { return new Guid("572efd67-2716-4fa0-826b-5668b328bc26"); } }
        /// <summary>
        /// Fixed text naming only the live table, although the constructor also purges
        /// OpenDrains_archived.
        /// </summary>
        public override string Description
        {
            get { return "Purge obsolete columns from OpenDrains"; }
        }

        public PurgeObsoleteColumns049_OpenDrains()
        {
            // Set before the try, so the flag is in place even when a helper call below throws.
            IgnoreError = false;
            try
            {
                // Source table name plus "_obsolete"; the same string goes to the create call and
                // to all nine purge calls, so it must change in one place only.
                string tableName = "OpenDrains_obsolete";
                PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, tableName, "OpenDrains");
                // Calls run in the order listed; if one throws, the remaining columns and the
                // whole archived block are skipped.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "OpenDrains", "FairValueClass", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "OpenDrains", "Recurrence", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "OpenDrains", "ValMethod", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "OpenDrains", "HighBest", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "OpenDrains", "FairValueHierarchy", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "OpenDrains", "networkMeasure1", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "OpenDrains", "networkUnit1", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "OpenDrains", "networkMeasure2", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "OpenDrains", "networkUnit2", tableName);


                // The archived table gets its own target instead of reusing tableName, e.g.
                // "OpenDrains_archived" pairs with "OpenDrains_archived_obsolete".
                string tableName2 = "OpenDrains_archived_obsolete";
                // Reached only when all nine live-table calls returned without throwing.
                PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, tableName2, "OpenDrains_archived");
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "OpenDrains_archived", "FairValueClass", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "OpenDrains_archived", "Recurrence", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "OpenDrains_archived", "ValMethod", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "OpenDrains_archived", "HighBest", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "OpenDrains_archived", "FairValueHierarchy", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "OpenDrains_archived", "networkMeasure1", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "OpenDrains_archived", "networkUnit1", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "OpenDrains_archived", "networkMeasure2", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "OpenDrains_archived", "networkUnit2", tableName2);
            }
            catch (Exception ex)
            {
                // Logged through the static Logger on SqlPatch and not rethrown, so construction
                // completes and callers never see the failure; calls that already ran are not
                // undone here.
                SqlPatch.Logger.Error(ex);
            }
        }

    }
}

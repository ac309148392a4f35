/*
 * Builds a SqlPatch whose constructor runs helper calls on Instrumentation and then on
 * Instrumentation_archived, passing the SqlQueryCommand inherited from the base class to each.
 * Each table starts with PatchHelper.CreateObsoleteAssetTable, given a target name ending in
 * _obsolete. Fourteen PatchHelperOneShot.PurgeObsoleteColumn calls follow, each passing one column
 * name and that target. The archived table uses the same column list in the same order.
 */
using System;
using System.Linq;
using MyData.Components.Patch;
using System.Data.SqlClient;
using MyData.Data;
using MyData.Components;
using MyData.Admin.Helpers;

namespace MyData.Admin.AutoPatches.PurgeObsoletePatches
{
    class PurgeObsoleteColumns036_Instrumentation : SqlPatch
    {
        /// <summary>
        /// The same literal is parsed on every read, so each read gives an equal Guid.
        /// </summary>
        public override Guid ID
        {
            get
            {
                return new Guid("82332596-00cf-4b82-9d38-ace5d680b3b6");
            }
        }

        /// <summary>
        /// Fixed text, independent of what the constructor managed to do.
        /// </summary>
        public override string Description
        {
            get
            {
                return "Purge obsolete columns from Instrumentation";
            }
        }
        public PurgeObsoleteColumns036_Instrumentation()
        {
            // Assigned before the try, so it is set even when a helper call inside throws.
            IgnoreError = false;
            try
            {
                // A single variable supplies the target for the create call and all fourteen
                // live-table purges, keeping them consistent.
                string tableName = "Instrumentation_obsolete";
                PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, tableName, "Instrumentation");
                // Main group: five main-prefixed names with the suffixes FairValueClass,
                // Recurrence, ValMethod, HighBest and FairValueHierarchy.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Instrumentation", "mainFairValueClass", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Instrumentation", "mainRecurrence", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Instrumentation", "mainValMethod", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Instrumentation", "mainHighBest", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Instrumentation", "mainFairValueHierarchy", tableName);
                // Misc group: the same five suffixes under the misc prefix.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Instrumentation", "miscFairValueClass", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Instrumentation", "miscRecurrence", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Instrumentation", "miscValMethod", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Instrumentation", "miscHighBest", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Instrumentation", "miscFairValueHierarchy", tableName);
                // The networkMeasure/networkUnit pairs 1 and 2 close the list, for fourteen names
                // in total.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Instrumentation", "networkMeasure1", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Instrumentation", "networkUnit1", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Instrumentation", "networkMeasure2", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Instrumentation", "networkUnit2", tableName);

                // The archived target is named by appending _obsolete to Instrumentation_archived.
                string tableName_archived = "Instrumentation_archived_obsolete";
                PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, tableName_archived, "Instrumentation_archived");
                // Mirrors the fourteen live-table names in the same order; the two lists have to
                // be edited together to stay matched.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Instrumentation_archived", "mainFairValueClass", tableName_archived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Instrumentation_archived", "mainRecurrence", tableName_archived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Instrumentation_archived", "mainValMethod", tableName_archived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Instrumentation_archived", "mainHighBest", tableName_archived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Instrumentation_archived", "mainFairValueHierarchy", tableName_archived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Instrumentation_archived", "miscFairValueClass", tableName_archived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Instrumentation_archived", "miscRecurrence", tableName_archived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Instrumentation_archived", "miscValMethod", tableName_archived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Instrumentation_archived", "miscHighBest", tableName_archived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Instrumentation_archived", "miscFairValueHierarchy", tableName_archived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Instrumentation_archived", "networkMeasure1", tableName_archived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Instrumentation_archived", "networkUnit1", tableName_archived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Instrumentation_archived", "networkMeasure2", tableName_archived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Instrumentation_archived", "networkUnit2", tableName_archived);
            }
            catch (Exception e)
            {
                // Errors are logged and swallowed, so the object is still constructed. Any call
                // after the failing one is skipped, and a failure on the live table leaves the
                // archived table untouched by these calls.
                Logger.Error(e);
            }
        }
    }
}

/*
 * Purges fourteen columns from ParkFormalAssets and from ParkFormalAssets_archived in one fixed
 * sequence. For each table, CreateObsoleteAssetTable is called with the source name and a target
 * named by appending "_obsolete". PurgeObsoleteColumn then runs once per column with the source
 * table, the column and that target. The columns come in three groups: five prefixed
 * "formalAsset", five prefixed "misc", and two network measure/unit pairs. The constructor does
 * all of this through the inherited SqlQueryCommand, live table first. Any exception halts the
 * rest and is only logged.
 */
using System;
using DevExpress.Xpo;
using MyData.Components.Patch;
using MyData.Admin.Helpers;

namespace MyData.Admin.AutoPatches.PurgeObsoletePatches
{
    /// <summary>
    /// Internal because no modifier is written; a SqlPatch subclass overriding ID and Description.
    /// </summary>
    class PurgeObsoleteColumns055_ParkFormalAssets : SqlPatch
    {
        /// <summary>
        /// Parsed from a constant on each read, so the value is stable and unique among patches 049
        /// to 055.
        /// </summary>
        public override Guid ID { get { return new Guid("bcd38136-ebb5-4fcb-a3c6-06e1d51faa44"); } }
        /// <summary>
        /// Mentions only the live table, though the archived table is also purged below.
        /// </summary>
        public override string Description
        {
            get { return "Purge obsolete columns from ParkFormalAssets"; }
        }

        public PurgeObsoleteColumns055_ParkFormalAssets()
        {
            // Set before the try block, so the flag holds even if a helper call throws.
            IgnoreError = false;
            try
            {
                // "ParkFormalAssets" plus "_obsolete"; the create call and all fourteen live-table
                // purge calls receive this same string.
                string tableName = "ParkFormalAssets_obsolete";
                PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, tableName, "ParkFormalAssets");
                // First group: five "formalAsset"-prefixed columns; an exception in any call skips
                // all later ones, archived block included.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ParkFormalAssets", "formalAssetFairValueClass", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ParkFormalAssets", "formalAssetRecurrence", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ParkFormalAssets", "formalAssetValMethod", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ParkFormalAssets", "formalAssetHighBest", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ParkFormalAssets", "formalAssetFairValueHierarchy", tableName);
                // Second group: the same five suffixes with a "misc" prefix, making ten prefixed
                // columns before the network ones.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ParkFormalAssets", "miscFairValueClass", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ParkFormalAssets", "miscRecurrence", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ParkFormalAssets", "miscValMethod", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ParkFormalAssets", "miscHighBest", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ParkFormalAssets", "miscFairValueHierarchy", tableName);
                // Third group: measure/unit pairs 1 and 2, for 5 + 5 + 4 = 14 columns per table.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ParkFormalAssets", "networkMeasure1", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ParkFormalAssets", "networkUnit1", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ParkFormalAssets", "networkMeasure2", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ParkFormalAssets", "networkUnit2", tableName);


                // Separate target for the archived table: "ParkFormalAssets_archived" pairs with
                // "ParkFormalAssets_archived_obsolete", not with tableName.
                string tableName2 = "ParkFormalAssets_archived_obsolete";
                // Reached only once all fourteen live-table calls have returned without throwing;
                // the same columns then follow in the same order.
                PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, tableName2, "ParkFormalAssets_archived");
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ParkFormalAssets_archived", "formalAssetFairValueClass", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ParkFormalAssets_archived", "formalAssetRecurrence", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ParkFormalAssets_archived", "formalAssetValMethod", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ParkFormalAssets_archived", "formalAssetHighBest", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ParkFormalAssets_archived", "formalAssetFairValueHierarchy", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ParkFormalAssets_archived", "miscFairValueClass", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ParkFormalAssets_archived", "miscRecurrence", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ParkFormalAssets_archived", "miscValMethod", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ParkFormalAssets_archived", "miscHighBest", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ParkFormalAssets_archived", "miscFairValueHierarchy", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ParkFormalAssets_archived", "networkMeasure1", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ParkFormalAssets_archived", "networkUnit1", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ParkFormalAssets_archived", "networkMeasure2", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ParkFormalAssets_archived", "networkUnit2", tableName2);
            }
            catch (Exception ex)
            {
                // Logged through SqlPatch's static logger and not rethrown, so the constructor
                // completes and the caller sees no failure; calls already made are not reverted
                // here.
                SqlPatch.Logger.Error(ex);
            }
        }

    }
}

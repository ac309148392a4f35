/*
 * Builds a SqlPatch whose constructor runs all of its helper calls through the inherited
 * SqlQueryCommand. RetainingWalls is handled first and RetainingWalls_archived second. For each
 * table, PatchHelper.CreateObsoleteAssetTable is called with an _obsolete table name. Nineteen
 * PatchHelperOneShot.PurgeObsoleteColumn calls follow, each naming one column and that obsolete
 * table. The lists for the two tables are identical. Any exception ends the sequence at the
 * failing call and is logged, not rethrown.
 */
using MyData.Admin.Helpers;
using MyData.Components.Patch;
using System;
using System.Linq;

namespace MyData.Admin.AutoPatches.PurgeObsoletePatches
{
    class PurgeObsoleteColumns063_RetainingWalls : SqlPatch
    {
        public override Guid ID
        {
            // The Guid is rebuilt from this constant string on every read, so the returned value
            // is always the same; altering the string changes the patch identity.
            get { return new Guid("d00a7b58-1af3-484e-98f1-200fe2890343"); }
        }

        public override string Description
        {
            get { return "Purge obsolete columns from RetainingWalls"; }
        }

        /// <summary>
        /// base() completes before this body runs, which is what lets the calls below use the
        /// SqlQueryCommand that SqlPatch provides.
        /// </summary>
        public PurgeObsoleteColumns063_RetainingWalls()
            : base()
        {
            // Assigned before any helper call, so it is already set even if the first call throws.
            IgnoreError = false;

            try
            {
                // Passed to the create call and to all nineteen purge calls that follow; each of
                // them must use this one value.
                string tableName = "RetainingWalls_obsolete";
                // Comes before the purge calls that name tableName, so the table they are given is
                // created first.
                PatchHelper.CreateObsoleteAssetTable(this.SqlQueryCommand, tableName, "RetainingWalls");

                // Columns are grouped by prefix: wall*, footing* and misc* each carry the same
                // five suffixes (fifteen calls), then four network* columns, nineteen in total.
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "RetainingWalls", "wallFairValueClass", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "RetainingWalls", "wallRecurrence", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "RetainingWalls", "wallValMethod", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "RetainingWalls", "wallHighBest", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "RetainingWalls", "wallFairValueHierarchy", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "RetainingWalls", "footingFairValueClass", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "RetainingWalls", "footingRecurrence", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "RetainingWalls", "footingValMethod", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "RetainingWalls", "footingHighBest", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "RetainingWalls", "footingFairValueHierarchy", tableName);
                // Third group of five, with the same suffixes as the wall* and footing* groups
                // above.
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "RetainingWalls", "miscFairValueClass", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "RetainingWalls", "miscRecurrence", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "RetainingWalls", "miscValMethod", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "RetainingWalls", "miscHighBest", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "RetainingWalls", "miscFairValueHierarchy", tableName);
                // The network* columns close each list: measure and unit for 1, then measure and
                // unit for 2.
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "RetainingWalls", "networkMeasure1", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "RetainingWalls", "networkUnit1", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "RetainingWalls", "networkMeasure2", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "RetainingWalls", "networkUnit2", tableName);


                // The archived table is treated exactly like the live one, with its own obsolete
                // table; the nineteen calls below must stay in step with the list above.
                string tableNameArchived = "RetainingWalls_archived_obsolete";
                PatchHelper.CreateObsoleteAssetTable(this.SqlQueryCommand, tableNameArchived, "RetainingWalls_archived");

                // Example: this call passes RetainingWalls_archived, wallFairValueClass and
                // RetainingWalls_archived_obsolete, matching the first call of the previous block.
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "RetainingWalls_archived", "wallFairValueClass", tableNameArchived);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "RetainingWalls_archived", "wallRecurrence", tableNameArchived);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "RetainingWalls_archived", "wallValMethod", tableNameArchived);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "RetainingWalls_archived", "wallHighBest", tableNameArchived);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "RetainingWalls_archived", "wallFairValueHierarchy", tableNameArchived);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "RetainingWalls_archived", "footingFairValueClass", tableNameArchived);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "RetainingWalls_archived", "footingRecurrence", tableNameArchived);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "RetainingWalls_archived", "footingValMethod", tableNameArchived);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "RetainingWalls_archived", "footingHighBest", tableNameArchived);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "RetainingWalls_archived", "footingFairValueHierarchy", tableNameArchived);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "RetainingWalls_archived", "miscFairValueClass", tableNameArchived);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "RetainingWalls_archived", "miscRecurrence", tableNameArchived);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "RetainingWalls_archived", "miscValMethod", tableNameArchived);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "RetainingWalls_archived", "miscHighBest", tableNameArchived);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "RetainingWalls_archived", "miscFairValueHierarchy", tableNameArchived);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "RetainingWalls_archived", "networkMeasure1", tableNameArchived);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "RetainingWalls_archived", "networkUnit1", tableNameArchived);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "RetainingWalls_archived", "networkMeasure2", tableNameArchived);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "RetainingWalls_archived", "networkUnit2", tableNameArchived);
            }
            catch (Exception ex)
            {
                // The catch logs the exception and lets the constructor finish; because one try
                // covers both blocks, a failure on the live table also skips every archived call.
                Logger.Error(ex);
            }
        }
    }
}

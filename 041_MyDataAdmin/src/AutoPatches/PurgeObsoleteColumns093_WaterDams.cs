/*
 * Defines a SQL patch whose constructor sets up an obsolete table for WaterDams and one for
 * WaterDams_archived. It then passes nine columns of each to
 * PatchHelperOneShot.PurgeObsoleteColumn, with the matching obsolete table as target. The
 * inherited SqlQueryCommand goes to every helper call. Each obsolete table is created before any
 * purge names it, and the main table is handled before the archived one. An exception from any
 * call stops the sequence at that point and is passed to Logger.Error.
 */
using System;
using MyData.Admin.Helpers;

namespace MyData.Admin.AutoPatches
{
    namespace PurgeObsoletePatches
    {
        /// <summary>
        /// Derives from Components.Patch.SqlPatch, which supplies the IgnoreError, SqlQueryCommand
        /// and Logger members used below.
        /// </summary>
        class PurgeObsoleteColumns093_WaterDams : Components.Patch.SqlPatch
        {
            /// <summary>
            /// Purge obsolete columns from WaterDams
            /// </summary>
            public override Guid ID
            {
                // Parsed from the same literal on each read, so the Guid never varies; it is
                // distinct from the IDs of the neighbouring purge patches.
                get { return new Guid("9C49905A-1135-49F6-9EEF-D4673088DEC4"); }
            }

            public override string Description
            {
                get { return "Purge obsolete columns from WaterDams"; }
            }

            /// <summary>
            /// All work runs inside the constructor: creating an instance performs two create calls
            /// and eighteen purge calls immediately, in the order written.
            /// </summary>
            public PurgeObsoleteColumns093_WaterDams()
            {
                IgnoreError = false;
                // Any exception jumps to the catch, so every call after the failing one is
                // skipped, possibly including the whole archived section.
                try
                {
                    // WaterDams plus _obsolete gives WaterDams_obsolete, the target for the main
                    // table.
                    string obsoleteSWPropertyTableName = "WaterDams_obsolete";

                    // Create the obsolete table
                    PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, obsoleteSWPropertyTableName, "WaterDams");

                    // Nine main-table columns: five main-prefixed valuation columns, from
                    // mainFairValueClass to mainFairValueHierarchy, then four network columns (5 +
                    // 4 = 9).
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterDams", "mainFairValueClass", obsoleteSWPropertyTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterDams", "mainRecurrence", obsoleteSWPropertyTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterDams", "mainValMethod", obsoleteSWPropertyTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterDams", "mainHighBest", obsoleteSWPropertyTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterDams", "mainFairValueHierarchy", obsoleteSWPropertyTableName);
                    // The network columns form two measure/unit pairs, numbered 1 and 2.
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterDams", "networkMeasure1", obsoleteSWPropertyTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterDams", "networkUnit1", obsoleteSWPropertyTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterDams", "networkMeasure2", obsoleteSWPropertyTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterDams", "networkUnit2", obsoleteSWPropertyTableName);
                    
                    // WaterDams_archived plus _obsolete; this point is reached only after all nine
                    // main-table calls have returned.
                    string obseleteSWPropertyConnectionArchivedTableName = "WaterDams_archived_obsolete";

                    // Create the obsolete table
                    PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, obseleteSWPropertyConnectionArchivedTableName,
                                                         "WaterDams_archived");

                    // The archived table gets the same nine columns in the same order, matching
                    // the main list one for one.
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterDams_archived", "mainFairValueClass", obseleteSWPropertyConnectionArchivedTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterDams_archived", "mainRecurrence", obseleteSWPropertyConnectionArchivedTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterDams_archived", "mainValMethod", obseleteSWPropertyConnectionArchivedTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterDams_archived", "mainHighBest", obseleteSWPropertyConnectionArchivedTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterDams_archived", "mainFairValueHierarchy", obseleteSWPropertyConnectionArchivedTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterDams_archived", "networkMeasure1", obseleteSWPropertyConnectionArchivedTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterDams_archived", "networkUnit1", obseleteSWPropertyConnectionArchivedTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterDams_archived", "networkMeasure2", obseleteSWPropertyConnectionArchivedTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterDams_archived", "networkUnit2", obseleteSWPropertyConnectionArchivedTableName);
                }
                catch (Exception exception)
                {
                    Logger.Error(exception);
                }
            }
        }
    }
}

/*
 * Defines a SQL patch whose constructor sets up an obsolete table for Structures and one for
 * Structures_archived. It then passes nine columns of each to
 * PatchHelperOneShot.PurgeObsoleteColumn, with the matching obsolete table as target. The
 * inherited SqlQueryCommand is shared by every helper call. Each obsolete table is created before
 * any purge names it, and the main table is handled before the archived one. An exception from any
 * call stops the sequence there and is passed to Logger.Error.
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
        class PurgeObsoleteColumns091_Structures : Components.Patch.SqlPatch
        {
            /// <summary>
            /// Purge obsolete columns from Structures
            /// </summary>
            public override Guid ID
            {
                // Parsed from the same literal on each read, so the Guid never varies; it differs
                // from the IDs of the neighbouring purge patches.
                get { return new Guid("A455C942-55D8-4D3C-AB5B-FCD4B367034F"); }
            }

            public override string Description
            {
                get { return "Purge obsolete columns from Structures"; }
            }

            /// <summary>
            /// All work runs inside the constructor: creating an instance performs two create calls
            /// and eighteen purge calls immediately, in the order written.
            /// </summary>
            public PurgeObsoleteColumns091_Structures()
            {
                IgnoreError = false;
                // Any exception jumps to the catch, so every call after the failing one is
                // skipped, possibly including the whole archived section.
                try
                {
                    // Structures plus _obsolete gives Structures_obsolete, the target for the main
                    // table.
                    string obsoleteSWPropertyTableName = "Structures_obsolete";

                    // Create the obsolete table
                    PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, obsoleteSWPropertyTableName, "Structures");

                    // Nine main-table columns: five main-prefixed valuation columns, from
                    // mainFairValueClass to mainFairValueHierarchy, then four network columns (5 +
                    // 4 = 9).
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Structures", "mainFairValueClass", obsoleteSWPropertyTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Structures", "mainRecurrence", obsoleteSWPropertyTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Structures", "mainValMethod", obsoleteSWPropertyTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Structures", "mainHighBest", obsoleteSWPropertyTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Structures", "mainFairValueHierarchy", obsoleteSWPropertyTableName);
                    // The network columns form two measure/unit pairs, numbered 1 and 2.
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Structures", "networkMeasure1", obsoleteSWPropertyTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Structures", "networkUnit1", obsoleteSWPropertyTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Structures", "networkMeasure2", obsoleteSWPropertyTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Structures", "networkUnit2", obsoleteSWPropertyTableName);
                    
                    // Structures_archived plus _obsolete; this point is reached only after all
                    // nine main-table calls have returned.
                    string obseleteSWPropertyConnectionArchivedTableName = "Structures_archived_obsolete";

                    // Create the obsolete table
                    PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, obseleteSWPropertyConnectionArchivedTableName,
                                                         "Structures_archived");

                    // The archived table gets the same nine columns in the same order, one for one
                    // with the main list.
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Structures_archived", "mainFairValueClass", obseleteSWPropertyConnectionArchivedTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Structures_archived", "mainRecurrence", obseleteSWPropertyConnectionArchivedTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Structures_archived", "mainValMethod", obseleteSWPropertyConnectionArchivedTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Structures_archived", "mainHighBest", obseleteSWPropertyConnectionArchivedTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Structures_archived", "mainFairValueHierarchy", obseleteSWPropertyConnectionArchivedTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Structures_archived", "networkMeasure1", obseleteSWPropertyConnectionArchivedTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Structures_archived", "networkUnit1", obseleteSWPropertyConnectionArchivedTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Structures_archived", "networkMeasure2", obseleteSWPropertyConnectionArchivedTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Structures_archived", "networkUnit2", obseleteSWPropertyConnectionArchivedTableName);
                }
                catch (Exception exception)
                {
                    Logger.Error(exception);
                }
            }
        }
    }
}

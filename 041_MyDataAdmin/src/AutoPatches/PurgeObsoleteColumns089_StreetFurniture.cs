/*
 * Defines a SQL patch whose constructor sets up an obsolete table for StreetFurniture and one for
 * StreetFurniture_archived. It then passes nine columns of each to
 * PatchHelperOneShot.PurgeObsoleteColumn, with the matching obsolete table as target. Every helper
 * call receives the inherited SqlQueryCommand. Each obsolete table is created before any purge
 * names it, and the main table is done before the archived one. Any exception is logged and
 * rethrown, so a failure stops the remaining calls.
 */
using System;
using MyData.Admin.Helpers;

namespace MyData.Admin.AutoPatches
{
    namespace PurgeObsoletePatches
    {
        /// <summary>
        /// Derives from Components.Patch.SqlPatch, the source of the IgnoreError, SqlQueryCommand
        /// and Logger members used below.
        /// </summary>
        class PurgeObsoleteColumns089_StreetFurniture : Components.Patch.SqlPatch
        {
            /// <summary>
            /// Purge obsolete columns from StreetFurniture
            /// </summary>
            public override Guid ID
            {
                // Parsed from a fixed literal on each read, so the value never changes; it is
                // distinct from the IDs of the neighbouring purge patches.
                get { return new Guid("474D4DC3-DBB4-4600-9D38-9A7BD7085B56"); }
            }

            public override string Description
            {
                get { return "Purge obsolete columns from StreetFurniture"; }
            }

            /// <summary>
            /// The constructor does all the work, so creating an instance runs two create calls and
            /// eighteen purge calls straight away, in the order written.
            /// </summary>
            public PurgeObsoleteColumns089_StreetFurniture()
            {
                // Any error is caught below, logged and then passed on to the caller.
                IgnoreError = false;
                try
                {
                    // Target for the main table: StreetFurniture plus the suffix _obsolete gives
                    // StreetFurniture_obsolete.
                    string obsoleteSWPropertyTableName = "StreetFurniture_obsolete";

                    // Create the obsolete table
                    PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, obsoleteSWPropertyTableName, "StreetFurniture");

                    // Nine main-table columns: five unprefixed valuation columns, from
                    // FairValueClass to FairValueHierarchy, then four network columns (5 + 4 = 9).
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "StreetFurniture", "FairValueClass", obsoleteSWPropertyTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "StreetFurniture", "Recurrence", obsoleteSWPropertyTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "StreetFurniture", "ValMethod", obsoleteSWPropertyTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "StreetFurniture", "HighBest", obsoleteSWPropertyTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "StreetFurniture", "FairValueHierarchy", obsoleteSWPropertyTableName);
                    // Two measure/unit pairs numbered 1 and 2; each of the neighbouring purge
                    // patches passes these same four network columns to the purge helper.
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "StreetFurniture", "networkMeasure1", obsoleteSWPropertyTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "StreetFurniture", "networkUnit1", obsoleteSWPropertyTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "StreetFurniture", "networkMeasure2", obsoleteSWPropertyTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "StreetFurniture", "networkUnit2", obsoleteSWPropertyTableName);
                    
                    // StreetFurniture_archived plus _obsolete; this point is reached only if all
                    // nine main-table calls returned without throwing.
                    string obseleteSWPropertyConnectionArchivedTableName = "StreetFurniture_archived_obsolete";

                    // Create the obsolete table
                    PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, obseleteSWPropertyConnectionArchivedTableName,
                                                         "StreetFurniture_archived");

                    // The archived table gets the same nine columns in the same order, matching
                    // the main list one for one.
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "StreetFurniture_archived", "FairValueClass", obseleteSWPropertyConnectionArchivedTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "StreetFurniture_archived", "Recurrence", obseleteSWPropertyConnectionArchivedTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "StreetFurniture_archived", "ValMethod", obseleteSWPropertyConnectionArchivedTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "StreetFurniture_archived", "HighBest", obseleteSWPropertyConnectionArchivedTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "StreetFurniture_archived", "FairValueHierarchy", obseleteSWPropertyConnectionArchivedTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "StreetFurniture_archived", "networkMeasure1", obseleteSWPropertyConnectionArchivedTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "StreetFurniture_archived", "networkUnit1", obseleteSWPropertyConnectionArchivedTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "StreetFurniture_archived", "networkMeasure2", obseleteSWPropertyConnectionArchivedTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "StreetFurniture_archived", "networkUnit2", obseleteSWPropertyConnectionArchivedTableName);
                }
                catch (Exception exception)
                {
                    Logger.Error(exception);
                    // The bare throw keeps the original stack trace, and no call after the failing
                    // one is made.
                    throw;
                }
            }
        }
    }
}

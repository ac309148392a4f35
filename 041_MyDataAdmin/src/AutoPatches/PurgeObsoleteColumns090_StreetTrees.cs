/*
 * Defines a SQL patch whose constructor sets up an obsolete table for StreetTrees and one for
 * StreetTrees_archived. It then passes the same nine columns of each to
 * PatchHelperOneShot.PurgeObsoleteColumn, with the matching obsolete table as target. The
 * inherited SqlQueryCommand goes to every helper call. Each obsolete table is created before any
 * purge names it, and the main table is finished before the archived one. An exception from any
 * call ends the sequence at that point and is passed to Logger.Error.
 */
using System;
using MyData.Admin.Helpers;

namespace MyData.Admin.AutoPatches
{
    namespace PurgeObsoletePatches
    {
        /// <summary>
        /// Derives from Components.Patch.SqlPatch, which provides the IgnoreError, SqlQueryCommand
        /// and Logger members used below.
        /// </summary>
        class PurgeObsoleteColumns090_StreetTrees : Components.Patch.SqlPatch
        {
            /// <summary>
            /// Purge obsolete columns from StreetTrees
            /// </summary>
            public override Guid ID
            {
                // A fixed literal parsed on each read, so every read yields an equal Guid,
                // distinct from those of the neighbouring purge patches.
                get { return new Guid("42E71D35-844F-4666-93CC-CBB5D045A2BC"); }
            }

            public override string Description
            {
                get { return "Purge obsolete columns from StreetTrees"; }
            }

            /// <summary>
            /// The constructor holds all the work: building an instance runs two create calls and
            /// eighteen purge calls at once, top to bottom.
            /// </summary>
            public PurgeObsoleteColumns090_StreetTrees()
            {
                IgnoreError = false;
                // An exception from any call jumps straight to the catch, so every later call is
                // skipped, which may include the whole archived section.
                try
                {
                    // StreetTrees plus the suffix _obsolete gives StreetTrees_obsolete, the target
                    // for the main table.
                    string obsoleteSWPropertyTableName = "StreetTrees_obsolete";

                    // Create the obsolete table
                    PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, obsoleteSWPropertyTableName, "StreetTrees");

                    // Nine main-table columns: five unprefixed valuation columns followed by the
                    // two network measure/unit pairs (5 + 4 = 9), all aimed at the table created
                    // just above.
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "StreetTrees", "FairValueClass", obsoleteSWPropertyTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "StreetTrees", "Recurrence", obsoleteSWPropertyTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "StreetTrees", "ValMethod", obsoleteSWPropertyTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "StreetTrees", "HighBest", obsoleteSWPropertyTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "StreetTrees", "FairValueHierarchy", obsoleteSWPropertyTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "StreetTrees", "networkMeasure1", obsoleteSWPropertyTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "StreetTrees", "networkUnit1", obsoleteSWPropertyTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "StreetTrees", "networkMeasure2", obsoleteSWPropertyTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "StreetTrees", "networkUnit2", obsoleteSWPropertyTableName);
                    
                    // StreetTrees_archived plus _obsolete; this point is reached only once all
                    // nine main-table calls have returned.
                    string obseleteSWPropertyConnectionArchivedTableName = "StreetTrees_archived_obsolete";

                    // Create the obsolete table
                    PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, obseleteSWPropertyConnectionArchivedTableName,
                                                         "StreetTrees_archived");

                    // Same nine columns in the same order as the main list, so the two match one
                    // for one.
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "StreetTrees_archived", "FairValueClass", obseleteSWPropertyConnectionArchivedTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "StreetTrees_archived", "Recurrence", obseleteSWPropertyConnectionArchivedTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "StreetTrees_archived", "ValMethod", obseleteSWPropertyConnectionArchivedTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "StreetTrees_archived", "HighBest", obseleteSWPropertyConnectionArchivedTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "StreetTrees_archived", "FairValueHierarchy", obseleteSWPropertyConnectionArchivedTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "StreetTrees_archived", "networkMeasure1", obseleteSWPropertyConnectionArchivedTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "StreetTrees_archived", "networkUnit1", obseleteSWPropertyConnectionArchivedTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "StreetTrees_archived", "networkMeasure2", obseleteSWPropertyConnectionArchivedTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "StreetTrees_archived", "networkUnit2", obseleteSWPropertyConnectionArchivedTableName);
                }
                catch (Exception exception)
                {
                    Logger.Error(exception);
                }
            }
        }
    }
}

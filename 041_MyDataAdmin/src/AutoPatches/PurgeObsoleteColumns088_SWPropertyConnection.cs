/*
 * Defines a SQL patch whose constructor sets up an obsolete table for SWPropertyConnection and
 * another for SWPropertyConnection_archived. It then passes fourteen named columns of each table
 * to PatchHelperOneShot.PurgeObsoleteColumn, with the matching obsolete table as target. The
 * inherited SqlQueryCommand is handed to every helper call, so all thirty calls (two creates plus
 * 14 + 14 purges) share it. Order is fixed: each obsolete table is created before any purge names
 * it, and the main table is finished before the archived one begins. Any failure is logged and
 * rethrown, which ends the sequence.
 */
using System;
using System.Data.SqlClient;
using MyData.Admin.Helpers;

namespace MyData.Admin.AutoPatches
{
    namespace PurgeObsoletePatches
    {
        /// <summary>
        /// Derives from Components.Patch.SqlPatch, which supplies the IgnoreError, SqlQueryCommand
        /// and Logger members used below.
        /// </summary>
        class PurgeObsoleteColumns088_SWPropertyConnection : Components.Patch.SqlPatch
        {
            /// <summary>
            /// Purge obsolete columns from SWPropertyConnection
            /// </summary>
            public override Guid ID
            {
                // A new Guid is parsed from the same literal on each read, so every read returns
                // an equal value; it differs from the IDs of the other purge patches here.
                get { return new Guid("9E438CC1-B4EF-4423-9D57-11FC34DFCC7F"); }
            }

            public override string Description
            {
                // Constant text that names only the main table, although the constructor also
                // handles SWPropertyConnection_archived.
                get { return "Purge obsolete columns from SWPropertyConnection"; }
            }

            /// <summary>
            /// All work happens here: creating an instance immediately runs the create and purge
            /// calls, one after another in the order written.
            /// </summary>
            public PurgeObsoleteColumns088_SWPropertyConnection()
            {
                // IgnoreError is false, so any exception thrown below is logged and then passed on
                // to the caller.
                IgnoreError = false;
                try
                {
                    // Target name for the main table, formed as the source name plus _obsolete:
                    // SWPropertyConnection gives SWPropertyConnection_obsolete.
                    string obsoleteSWPropertyTableName = "SWPropertyConnection_obsolete";

                    // Create the obsolete table
                    PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, obsoleteSWPropertyTableName, "SWPropertyConnection");

                                        // First of fourteen main-table purges: five pipe-prefixed
                                        // columns, five misc-prefixed ones and four network ones
                                        // (5 + 5 + 4 = 14), each naming the obsolete table created
                                        // just above as its target.
                                        PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SWPropertyConnection", "pipeFairValueClass", obsoleteSWPropertyTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SWPropertyConnection", "pipeRecurrence", obsoleteSWPropertyTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SWPropertyConnection", "pipeValMethod", obsoleteSWPropertyTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SWPropertyConnection", "pipeHighBest", obsoleteSWPropertyTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SWPropertyConnection", "pipeFairValueHierarchy", obsoleteSWPropertyTableName);
                    // The misc group repeats the pipe group's five suffixes in the same order:
                    // FairValueClass, Recurrence, ValMethod, HighBest, FairValueHierarchy.
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SWPropertyConnection", "miscFairValueClass", obsoleteSWPropertyTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SWPropertyConnection", "miscRecurrence", obsoleteSWPropertyTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SWPropertyConnection", "miscValMethod", obsoleteSWPropertyTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SWPropertyConnection", "miscHighBest", obsoleteSWPropertyTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SWPropertyConnection", "miscFairValueHierarchy", obsoleteSWPropertyTableName);
                    // The network columns come as two measure/unit pairs, numbered 1 and 2.
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SWPropertyConnection", "networkMeasure1", obsoleteSWPropertyTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SWPropertyConnection", "networkUnit1", obsoleteSWPropertyTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SWPropertyConnection", "networkMeasure2", obsoleteSWPropertyTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SWPropertyConnection", "networkUnit2", obsoleteSWPropertyTableName);
                    
                    // Same naming rule applied to SWPropertyConnection_archived, giving
                    // SWPropertyConnection_archived_obsolete; this point is reached only if every
                    // main-table call returned without throwing.
                    string obseleteSWPropertyConnectionArchivedTableName = "SWPropertyConnection_archived_obsolete";

                    // Create the obsolete table
                    PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, obseleteSWPropertyConnectionArchivedTableName,
                                                         "SWPropertyConnection_archived");

                                                          // The archived table gets the same fourteen columns
                                                          // in the same order as the main table, so the two
                                                          // lists match one for one.
                                                          PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SWPropertyConnection_archived", "pipeFairValueClass", obseleteSWPropertyConnectionArchivedTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SWPropertyConnection_archived", "pipeRecurrence", obseleteSWPropertyConnectionArchivedTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SWPropertyConnection_archived", "pipeValMethod", obseleteSWPropertyConnectionArchivedTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SWPropertyConnection_archived", "pipeHighBest", obseleteSWPropertyConnectionArchivedTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SWPropertyConnection_archived", "pipeFairValueHierarchy", obseleteSWPropertyConnectionArchivedTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SWPropertyConnection_archived", "miscFairValueClass", obseleteSWPropertyConnectionArchivedTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SWPropertyConnection_archived", "miscRecurrence", obseleteSWPropertyConnectionArchivedTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SWPropertyConnection_archived", "miscValMethod", obseleteSWPropertyConnectionArchivedTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SWPropertyConnection_archived", "miscHighBest", obseleteSWPropertyConnectionArchivedTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SWPropertyConnection_archived", "miscFairValueHierarchy", obseleteSWPropertyConnectionArchivedTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SWPropertyConnection_archived", "networkMeasure1", obseleteSWPropertyConnectionArchivedTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SWPropertyConnection_archived", "networkUnit1", obseleteSWPropertyConnectionArchivedTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SWPropertyConnection_archived", "networkMeasure2", obseleteSWPropertyConnectionArchivedTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SWPropertyConnection_archived", "networkUnit2", obseleteSWPropertyConnectionArchivedTableName);
                }
                catch (Exception exception)
                {
                    Logger.Error(exception);
                    // A bare throw rethrows the original exception with its stack trace intact,
                    // and none of the calls after the failing one are made.
                    throw;
                }
            }
        }
    }
}

/*
 * Defines a SQL patch whose constructor sets up an obsolete table for TrafficMgmtDevices and one
 * for TrafficMgmtDevices_archived. It then passes twenty-four columns of each to
 * PatchHelperOneShot.PurgeObsoleteColumn, with the matching obsolete table as target. The columns
 * follow one pattern: five valuation suffixes used bare and again under the kerb, apron and infill
 * prefixes, plus four network columns, so 4 × 5 + 4 = 24 per table. Every helper call shares the
 * inherited SqlQueryCommand. Each obsolete table is created before any purge names it, and the
 * main table is finished before the archived one. An exception from any call ends the sequence and
 * is logged.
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
        class PurgeObsoleteColumns092_TrafficMgmtDevices : Components.Patch.SqlPatch
        {
            /// <summary>
            /// Purge obsolete columns from TrafficMgmtDevices
            /// </summary>
            public override Guid ID
            {
                // Parsed from a fixed literal on each read, so every read gives an equal Guid; it
                // is distinct from the IDs of the neighbouring purge patches.
                get { return new Guid("70E1CCD3-A260-414C-942D-180D63A45B58"); }
            }

            public override string Description
            {
                // Constant text naming only the main table, although the archived table is handled
                // as well.
                get { return "Purge obsolete columns from TrafficMgmtDevices"; }
            }

            /// <summary>
            /// The constructor holds all the work: creating an instance runs two create calls and
            /// forty-eight purge calls (24 + 24) at once, top to bottom.
            /// </summary>
            public PurgeObsoleteColumns092_TrafficMgmtDevices()
            {
                IgnoreError = false;
                // An exception from any call jumps straight to the catch, so every later call is
                // skipped; a failure early in the main list leaves the whole archived section
                // unrun.
                try
                {
                    // TrafficMgmtDevices plus the suffix _obsolete gives
                    // TrafficMgmtDevices_obsolete, the target for the main table.
                    string obsoleteSWPropertyTableName = "TrafficMgmtDevices_obsolete";

                    // Create the obsolete table
                    PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, obsoleteSWPropertyTableName, "TrafficMgmtDevices");

                    // First of twenty-four main-table purges: the five unprefixed valuation
                    // columns, FairValueClass, Recurrence, ValMethod, HighBest and
                    // FairValueHierarchy, each aimed at the table created just above.
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "TrafficMgmtDevices", "FairValueClass", obsoleteSWPropertyTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "TrafficMgmtDevices", "Recurrence", obsoleteSWPropertyTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "TrafficMgmtDevices", "ValMethod", obsoleteSWPropertyTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "TrafficMgmtDevices", "HighBest", obsoleteSWPropertyTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "TrafficMgmtDevices", "FairValueHierarchy", obsoleteSWPropertyTableName);
                    // The kerb group repeats the same five suffixes in the same order.
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "TrafficMgmtDevices", "kerbFairValueClass", obsoleteSWPropertyTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "TrafficMgmtDevices", "kerbRecurrence", obsoleteSWPropertyTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "TrafficMgmtDevices", "kerbValMethod", obsoleteSWPropertyTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "TrafficMgmtDevices", "kerbHighBest", obsoleteSWPropertyTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "TrafficMgmtDevices", "kerbFairValueHierarchy", obsoleteSWPropertyTableName);
                    // The apron group uses the same five suffixes, again in the same order.
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "TrafficMgmtDevices", "apronFairValueClass", obsoleteSWPropertyTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "TrafficMgmtDevices", "apronRecurrence", obsoleteSWPropertyTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "TrafficMgmtDevices", "apronValMethod", obsoleteSWPropertyTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "TrafficMgmtDevices", "apronHighBest", obsoleteSWPropertyTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "TrafficMgmtDevices", "apronFairValueHierarchy", obsoleteSWPropertyTableName);
                    // The infill group is the last of the four five-column groups (4 × 5 = 20
                    // columns so far).
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "TrafficMgmtDevices", "infillFairValueClass", obsoleteSWPropertyTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "TrafficMgmtDevices", "infillRecurrence", obsoleteSWPropertyTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "TrafficMgmtDevices", "infillValMethod", obsoleteSWPropertyTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "TrafficMgmtDevices", "infillHighBest", obsoleteSWPropertyTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "TrafficMgmtDevices", "infillFairValueHierarchy", obsoleteSWPropertyTableName);
                    // Two network measure/unit pairs numbered 1 and 2 bring the main-table total
                    // to 24.
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "TrafficMgmtDevices", "networkMeasure1", obsoleteSWPropertyTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "TrafficMgmtDevices", "networkUnit1", obsoleteSWPropertyTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "TrafficMgmtDevices", "networkMeasure2", obsoleteSWPropertyTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "TrafficMgmtDevices", "networkUnit2", obsoleteSWPropertyTableName);
                    
                    // TrafficMgmtDevices_archived plus _obsolete; this point is reached only if
                    // all twenty-four main-table calls returned without throwing.
                    string obseleteSWPropertyConnectionArchivedTableName = "TrafficMgmtDevices_archived_obsolete";

                    // Create the obsolete table
                    PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, obseleteSWPropertyConnectionArchivedTableName,
                                                         "TrafficMgmtDevices_archived");

                    // The archived table gets the same twenty-four columns in the same order as
                    // the main list, starting with the five unprefixed valuation columns.
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "TrafficMgmtDevices_archived", "FairValueClass", obseleteSWPropertyConnectionArchivedTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "TrafficMgmtDevices_archived", "Recurrence", obseleteSWPropertyConnectionArchivedTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "TrafficMgmtDevices_archived", "ValMethod", obseleteSWPropertyConnectionArchivedTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "TrafficMgmtDevices_archived", "HighBest", obseleteSWPropertyConnectionArchivedTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "TrafficMgmtDevices_archived", "FairValueHierarchy", obseleteSWPropertyConnectionArchivedTableName);
                    // The kerb group, matching the main list one for one.
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "TrafficMgmtDevices_archived", "kerbFairValueClass", obseleteSWPropertyConnectionArchivedTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "TrafficMgmtDevices_archived", "kerbRecurrence", obseleteSWPropertyConnectionArchivedTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "TrafficMgmtDevices_archived", "kerbValMethod", obseleteSWPropertyConnectionArchivedTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "TrafficMgmtDevices_archived", "kerbHighBest", obseleteSWPropertyConnectionArchivedTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "TrafficMgmtDevices_archived", "kerbFairValueHierarchy", obseleteSWPropertyConnectionArchivedTableName);
                    // The apron group, in the same position as in the main list.
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "TrafficMgmtDevices_archived", "apronFairValueClass", obseleteSWPropertyConnectionArchivedTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "TrafficMgmtDevices_archived", "apronRecurrence", obseleteSWPropertyConnectionArchivedTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "TrafficMgmtDevices_archived", "apronValMethod", obseleteSWPropertyConnectionArchivedTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "TrafficMgmtDevices_archived", "apronHighBest", obseleteSWPropertyConnectionArchivedTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "TrafficMgmtDevices_archived", "apronFairValueHierarchy", obseleteSWPropertyConnectionArchivedTableName);
                    // The infill group, completing the four five-column groups.
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "TrafficMgmtDevices_archived", "infillFairValueClass", obseleteSWPropertyConnectionArchivedTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "TrafficMgmtDevices_archived", "infillRecurrence", obseleteSWPropertyConnectionArchivedTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "TrafficMgmtDevices_archived", "infillValMethod", obseleteSWPropertyConnectionArchivedTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "TrafficMgmtDevices_archived", "infillHighBest", obseleteSWPropertyConnectionArchivedTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "TrafficMgmtDevices_archived", "infillFairValueHierarchy", obseleteSWPropertyConnectionArchivedTableName);
                    // The two network measure/unit pairs close the archived list at 24 columns.
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "TrafficMgmtDevices_archived", "networkMeasure1", obseleteSWPropertyConnectionArchivedTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "TrafficMgmtDevices_archived", "networkUnit1", obseleteSWPropertyConnectionArchivedTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "TrafficMgmtDevices_archived", "networkMeasure2", obseleteSWPropertyConnectionArchivedTableName);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "TrafficMgmtDevices_archived", "networkUnit2", obseleteSWPropertyConnectionArchivedTableName);
                }
                catch (Exception exception)
                {
                    Logger.Error(exception);
                }
            }
        }
    }
}

/*
 * Declares a SqlPatch whose constructor targets 29 columns in HousingFunctionalSpaces and the same
 * 29 in HousingFunctionalSpaces_archived. The work runs in two passes, live table first, then
 * archived. Each pass first calls PatchHelper.CreateObsoleteAssetTable with a paired "_obsolete"
 * table name. It then calls PatchHelperOneShot.PurgeObsoleteColumn once per column, passing the
 * table, the column and that paired table. Every call receives the inherited SqlQueryCommand, so
 * whatever the patch does comes through the helpers' use of that one shared object.
 */
using MyData.Admin.Helpers;
using MyData.Components.Patch;
using System;

namespace MyData.Admin.AutoPatches.PurgeObsoletePatches
{
    /// <summary>
    /// Overrides only ID and Description; its remaining behaviour sits in the constructor, which
    /// uses the inherited SqlQueryCommand and IgnoreError members and the Logger.
    /// </summary>
    class PurgeObsoleteColumns028_HousingFunctionalSpaces : SqlPatch
    {
        /// <summary>
        /// Builds a new Guid from the same constant string on every read, so every read returns an
        /// equal value; each of the five patches here uses a different string.
        /// </summary>
        public override Guid ID { get { return new Guid("cfe1965b-bbec-4129-8d61-b17e372987eb"); } }
        /// <summary>
        /// Returns fixed text that names only the live table, although the constructor also targets
        /// HousingFunctionalSpaces_archived.
        /// </summary>
        public override string Description { get { return "Purge obsolete columns from HousingFunctionalSpaces"; } }

        /// <summary>
        /// Does all of the patch's work at construction, in a fixed order: the live table's setup
        /// call and 29 column calls, then the archived table's setup call and the same 29 column
        /// calls.
        /// </summary>
        public PurgeObsoleteColumns028_HousingFunctionalSpaces()
        {                        
            // IgnoreError is set to false, and every exception thrown inside this constructor is
            // logged below and then rethrown, so a failed step here stops construction.
            IgnoreError = false;

            // One try block covers both passes, so an exception from any helper call skips every
            // call after it, including the whole archived pass if it comes from the first half.
            try
            {
                // Name of the paired table for the live table; the same variable goes to the
                // creation call and to every column call, so the names cannot drift apart.
                string sourceTable = "HousingFunctionalSpaces_obsolete";
                // Argument order here is SqlQueryCommand, the paired table, then the live table,
                // while PurgeObsoleteColumn takes the live table before the paired one; swapping
                // the two in either call would pass each name in the other's place.
                PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand,sourceTable, "HousingFunctionalSpaces");
                // Each column call passes the live table, one column and the paired table named
                // just above; these first five cover the floor group, with the suffixes
                // FairValueClass, Recurrence, ValMethod, HighBest and FairValueHierarchy.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingFunctionalSpaces", "floorFairValueClass", sourceTable);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingFunctionalSpaces", "floorRecurrence", sourceTable);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingFunctionalSpaces", "floorValMethod", sourceTable);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingFunctionalSpaces", "floorHighBest", sourceTable);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingFunctionalSpaces", "floorFairValueHierarchy", sourceTable);
                // The same five suffixes repeat for ceiling, intWall, kitchen and wetArea, giving
                // 5 x 5 = 25 calls before the network columns.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingFunctionalSpaces", "ceilingFairValueClass", sourceTable);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingFunctionalSpaces", "ceilingRecurrence", sourceTable);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingFunctionalSpaces", "ceilingValMethod", sourceTable);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingFunctionalSpaces", "ceilingHighBest", sourceTable);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingFunctionalSpaces", "ceilingFairValueHierarchy", sourceTable);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingFunctionalSpaces", "intWallFairValueClass", sourceTable);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingFunctionalSpaces", "intWallRecurrence", sourceTable);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingFunctionalSpaces", "intWallValMethod", sourceTable);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingFunctionalSpaces", "intWallHighBest", sourceTable);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingFunctionalSpaces", "intWallFairValueHierarchy", sourceTable);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingFunctionalSpaces", "kitchenFairValueClass", sourceTable);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingFunctionalSpaces", "kitchenRecurrence", sourceTable);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingFunctionalSpaces", "kitchenValMethod", sourceTable);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingFunctionalSpaces", "kitchenHighBest", sourceTable);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingFunctionalSpaces", "kitchenFairValueHierarchy", sourceTable);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingFunctionalSpaces", "wetAreaFairValueClass", sourceTable);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingFunctionalSpaces", "wetAreaRecurrence", sourceTable);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingFunctionalSpaces", "wetAreaValMethod", sourceTable);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingFunctionalSpaces", "wetAreaHighBest", sourceTable);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingFunctionalSpaces", "wetAreaFairValueHierarchy", sourceTable);
                // The last four calls cover the two networkMeasure/networkUnit pairs, bringing the
                // live-table total to 25 + 4 = 29.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingFunctionalSpaces", "networkMeasure1", sourceTable);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingFunctionalSpaces", "networkUnit1", sourceTable);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingFunctionalSpaces", "networkMeasure2", sourceTable);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingFunctionalSpaces", "networkUnit2", sourceTable);


                // Second pass, with the same shape as the first, for the archived table and its
                // own paired name.
                string sourceTable_archived = "HousingFunctionalSpaces_archived_obsolete";
                // As in the first pass, the paired name comes first and the archived table's name
                // second.
                PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, sourceTable_archived, "HousingFunctionalSpaces_archived");
                // This list mirrors the live-table list entry for entry and in the same order; a
                // column added to or removed from one list is not carried over to the other by
                // anything in this code.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingFunctionalSpaces_archived", "floorFairValueClass", sourceTable_archived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingFunctionalSpaces_archived", "floorRecurrence", sourceTable_archived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingFunctionalSpaces_archived", "floorValMethod", sourceTable_archived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingFunctionalSpaces_archived", "floorHighBest", sourceTable_archived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingFunctionalSpaces_archived", "floorFairValueHierarchy", sourceTable_archived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingFunctionalSpaces_archived", "ceilingFairValueClass", sourceTable_archived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingFunctionalSpaces_archived", "ceilingRecurrence", sourceTable_archived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingFunctionalSpaces_archived", "ceilingValMethod", sourceTable_archived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingFunctionalSpaces_archived", "ceilingHighBest", sourceTable_archived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingFunctionalSpaces_archived", "ceilingFairValueHierarchy", sourceTable_archived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingFunctionalSpaces_archived", "intWallFairValueClass", sourceTable_archived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingFunctionalSpaces_archived", "intWallRecurrence", sourceTable_archived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingFunctionalSpaces_archived", "intWallValMethod", sourceTable_archived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingFunctionalSpaces_archived", "intWallHighBest", sourceTable_archived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingFunctionalSpaces_archived", "intWallFairValueHierarchy", sourceTable_archived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingFunctionalSpaces_archived", "kitchenFairValueClass", sourceTable_archived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingFunctionalSpaces_archived", "kitchenRecurrence", sourceTable_archived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingFunctionalSpaces_archived", "kitchenValMethod", sourceTable_archived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingFunctionalSpaces_archived", "kitchenHighBest", sourceTable_archived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingFunctionalSpaces_archived", "kitchenFairValueHierarchy", sourceTable_archived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingFunctionalSpaces_archived", "wetAreaFairValueClass", sourceTable_archived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingFunctionalSpaces_archived", "wetAreaRecurrence", sourceTable_archived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingFunctionalSpaces_archived", "wetAreaValMethod", sourceTable_archived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingFunctionalSpaces_archived", "wetAreaHighBest", sourceTable_archived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingFunctionalSpaces_archived", "wetAreaFairValueHierarchy", sourceTable_archived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingFunctionalSpaces_archived", "networkMeasure1", sourceTable_archived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingFunctionalSpaces_archived", "networkUnit1", sourceTable_archived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingFunctionalSpaces_archived", "networkMeasure2", sourceTable_archived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingFunctionalSpaces_archived", "networkUnit2", sourceTable_archived);
            }
            catch (Exception e)
            {
                // A failure is logged and rethrown, so none of the steps queued so far runs.
                Logger.Error(e);
                // A bare throw keeps the original stack trace of e for the caller, where throw e
                // would reset it to this line.
                throw;
            }

        }
    }
}

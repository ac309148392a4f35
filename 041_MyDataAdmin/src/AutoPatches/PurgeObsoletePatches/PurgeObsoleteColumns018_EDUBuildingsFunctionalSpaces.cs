/*
 * Runs a fixed sequence of schema helper calls against the EDUBuildingsFunctionalSpaces table and
 * then against the EDUBuildingsFunctionalSpaces_archived table, packaged as a SqlPatch with a
 * fixed Guid ID and a description string. The constructor does all the work. For each table it
 * first calls PatchHelper.CreateObsoleteAssetTable with an _obsolete table name and the source
 * table name. It then passes 29 column names, one at a time, to
 * PatchHelperOneShot.PurgeObsoleteColumn, each time with that same obsolete table name. Every call
 * goes through the SqlQueryCommand inherited from SqlPatch, and the first exception ends the
 * sequence, is logged and is not passed on to the caller.
 */
using System;
using log4net;
using MyData.Admin.Helpers;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.PurgeObsoletePatches
{
    /// <summary>
    /// Has no fields of its own; the only state it touches is inherited from SqlPatch: IgnoreError,
    /// SqlQueryCommand and the Logger reached through the SqlPatch type. With no access modifier,
    /// the class is internal to its assembly.
    /// </summary>
    class PurgeObsoleteColumns018_EDUBuildingsFunctionalSpaces : SqlPatch
    {
        /// <summary>
        /// Parses the same fixed string into a new Guid on every read, so all instances report
        /// equal IDs; the patches numbered 019 to 022 each use a different string.
        /// </summary>
        public override Guid ID
        {
            get { return new Guid("3ec47c2b-bfec-4d53-95a9-e710c839f4ca"); }
        }

        /// <summary>
        /// Returns a constant that names only the main table, although the constructor also works
        /// on the _archived table.
        /// </summary>
        public override string Description
        {
            get { return "Purge obsolete columns from EDUBuildingsFunctionalSpaces"; }
        }

        /// <summary>
        /// Does the whole job at construction time rather than in an overridden method, so merely
        /// creating an instance issues up to 60 helper calls in the order written: two table setups
        /// and 58 column calls.
        /// </summary>
        public PurgeObsoleteColumns018_EDUBuildingsFunctionalSpaces()
        {
            // Assigned before the try block, so it already holds false when the first helper call
            // runs; the constructor itself never reads it.
            IgnoreError = false;

            // A single try covers both tables, so a failure anywhere skips everything after it.
            // For example, if the call for floorValMethod throws, the calls before it have already
            // run. The 26 later column calls on the main table, the archive table setup and all 29
            // archive column calls are skipped.
            try
            {
                //EDUBuildingsFunctionalSpaces
                //Create Obsolete Table
                string obsoleteAssetTableName = "EDUBuildingsFunctionalSpaces_obsolete";
                // Placed before the column calls because every one of them passes
                // obsoleteAssetTableName as its last argument; the source table named here matches
                // the table named in those calls.
                PatchHelper.CreateObsoleteAssetTable(this.SqlQueryCommand, obsoleteAssetTableName, "EDUBuildingsFunctionalSpaces");

                //Purge columns from EDUBuildingsFunctionalSpaces
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EDUBuildingsFunctionalSpaces", "floorFairValueClass", obsoleteAssetTableName);
                // The names come in prefixed groups: floor, ceiling, intWall, kitchen and wetArea
                // each take the same five suffixes (FairValueClass, Recurrence, ValMethod,
                // HighBest, FairValueHierarchy) in that order, giving 25 calls before the network
                // columns.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EDUBuildingsFunctionalSpaces", "floorRecurrence", obsoleteAssetTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EDUBuildingsFunctionalSpaces", "floorValMethod", obsoleteAssetTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EDUBuildingsFunctionalSpaces", "floorHighBest", obsoleteAssetTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EDUBuildingsFunctionalSpaces", "floorFairValueHierarchy", obsoleteAssetTableName);
                // Ceiling group, same five suffixes in the same order as floor.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EDUBuildingsFunctionalSpaces", "ceilingFairValueClass", obsoleteAssetTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EDUBuildingsFunctionalSpaces", "ceilingRecurrence", obsoleteAssetTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EDUBuildingsFunctionalSpaces", "ceilingValMethod", obsoleteAssetTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EDUBuildingsFunctionalSpaces", "ceilingHighBest", obsoleteAssetTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EDUBuildingsFunctionalSpaces", "ceilingFairValueHierarchy", obsoleteAssetTableName);
                // IntWall group, again the same five suffixes.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EDUBuildingsFunctionalSpaces", "intWallFairValueClass", obsoleteAssetTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EDUBuildingsFunctionalSpaces", "intWallRecurrence", obsoleteAssetTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EDUBuildingsFunctionalSpaces", "intWallValMethod", obsoleteAssetTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EDUBuildingsFunctionalSpaces", "intWallHighBest", obsoleteAssetTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EDUBuildingsFunctionalSpaces", "intWallFairValueHierarchy", obsoleteAssetTableName);
                // Kitchen group, same five suffixes.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EDUBuildingsFunctionalSpaces", "kitchenFairValueClass", obsoleteAssetTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EDUBuildingsFunctionalSpaces", "kitchenRecurrence", obsoleteAssetTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EDUBuildingsFunctionalSpaces", "kitchenValMethod", obsoleteAssetTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EDUBuildingsFunctionalSpaces", "kitchenHighBest", obsoleteAssetTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EDUBuildingsFunctionalSpaces", "kitchenFairValueHierarchy", obsoleteAssetTableName);
                // WetArea group, the last of the five prefixed groups.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EDUBuildingsFunctionalSpaces", "wetAreaFairValueClass", obsoleteAssetTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EDUBuildingsFunctionalSpaces", "wetAreaRecurrence", obsoleteAssetTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EDUBuildingsFunctionalSpaces", "wetAreaValMethod", obsoleteAssetTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EDUBuildingsFunctionalSpaces", "wetAreaHighBest", obsoleteAssetTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EDUBuildingsFunctionalSpaces", "wetAreaFairValueHierarchy", obsoleteAssetTableName);
                // Four network columns close the list, as two measure and unit pairs numbered 1
                // and 2, bringing this table's count to 29.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EDUBuildingsFunctionalSpaces", "networkMeasure1", obsoleteAssetTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EDUBuildingsFunctionalSpaces", "networkUnit1", obsoleteAssetTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EDUBuildingsFunctionalSpaces", "networkMeasure2", obsoleteAssetTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EDUBuildingsFunctionalSpaces", "networkUnit2", obsoleteAssetTableName);

                //EDUBuildingsFunctionalSpaces_archived
                //Create Obsolete Table
                string obsoleteAssetTableArchiveName = "EDUBuildingsFunctionalSpaces_archived_obsolete";
                // Sets up a second, separate obsolete table under its own name, so the archive
                // columns are given a different target from the main table's columns. It is
                // reached only when every main-table call finished without an exception.
                PatchHelper.CreateObsoleteAssetTable(this.SqlQueryCommand, obsoleteAssetTableArchiveName, "EDUBuildingsFunctionalSpaces_archived");

                //Purge columns from EDUBuildingsFunctionalSpaces_archived
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EDUBuildingsFunctionalSpaces_archived", "floorFairValueClass", obsoleteAssetTableArchiveName);
                // The archived block repeats the main table's 29 names in the same order. A column
                // added to or removed from one list but not the other leaves the two tables
                // handled differently by this patch.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EDUBuildingsFunctionalSpaces_archived", "floorRecurrence", obsoleteAssetTableArchiveName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EDUBuildingsFunctionalSpaces_archived", "floorValMethod", obsoleteAssetTableArchiveName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EDUBuildingsFunctionalSpaces_archived", "floorHighBest", obsoleteAssetTableArchiveName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EDUBuildingsFunctionalSpaces_archived", "floorFairValueHierarchy", obsoleteAssetTableArchiveName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EDUBuildingsFunctionalSpaces_archived", "ceilingFairValueClass", obsoleteAssetTableArchiveName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EDUBuildingsFunctionalSpaces_archived", "ceilingRecurrence", obsoleteAssetTableArchiveName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EDUBuildingsFunctionalSpaces_archived", "ceilingValMethod", obsoleteAssetTableArchiveName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EDUBuildingsFunctionalSpaces_archived", "ceilingHighBest", obsoleteAssetTableArchiveName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EDUBuildingsFunctionalSpaces_archived", "ceilingFairValueHierarchy", obsoleteAssetTableArchiveName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EDUBuildingsFunctionalSpaces_archived", "intWallFairValueClass", obsoleteAssetTableArchiveName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EDUBuildingsFunctionalSpaces_archived", "intWallRecurrence", obsoleteAssetTableArchiveName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EDUBuildingsFunctionalSpaces_archived", "intWallValMethod", obsoleteAssetTableArchiveName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EDUBuildingsFunctionalSpaces_archived", "intWallHighBest", obsoleteAssetTableArchiveName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EDUBuildingsFunctionalSpaces_archived", "intWallFairValueHierarchy", obsoleteAssetTableArchiveName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EDUBuildingsFunctionalSpaces_archived", "kitchenFairValueClass", obsoleteAssetTableArchiveName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EDUBuildingsFunctionalSpaces_archived", "kitchenRecurrence", obsoleteAssetTableArchiveName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EDUBuildingsFunctionalSpaces_archived", "kitchenValMethod", obsoleteAssetTableArchiveName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EDUBuildingsFunctionalSpaces_archived", "kitchenHighBest", obsoleteAssetTableArchiveName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EDUBuildingsFunctionalSpaces_archived", "kitchenFairValueHierarchy", obsoleteAssetTableArchiveName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EDUBuildingsFunctionalSpaces_archived", "wetAreaFairValueClass", obsoleteAssetTableArchiveName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EDUBuildingsFunctionalSpaces_archived", "wetAreaRecurrence", obsoleteAssetTableArchiveName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EDUBuildingsFunctionalSpaces_archived", "wetAreaValMethod", obsoleteAssetTableArchiveName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EDUBuildingsFunctionalSpaces_archived", "wetAreaHighBest", obsoleteAssetTableArchiveName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EDUBuildingsFunctionalSpaces_archived", "wetAreaFairValueHierarchy", obsoleteAssetTableArchiveName);
                // Same four network columns as the main table; these end the 58 column calls.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EDUBuildingsFunctionalSpaces_archived", "networkMeasure1", obsoleteAssetTableArchiveName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EDUBuildingsFunctionalSpaces_archived", "networkUnit1", obsoleteAssetTableArchiveName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EDUBuildingsFunctionalSpaces_archived", "networkMeasure2", obsoleteAssetTableArchiveName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EDUBuildingsFunctionalSpaces_archived", "networkUnit2", obsoleteAssetTableArchiveName);
            }
            catch (Exception ex)
            {
                // Logs the exception and lets the constructor return normally. The caller gets a
                // constructed patch with no sign of which calls were skipped apart from the log
                // entry.
                MyData.Components.Patch.SqlPatch.Logger.Error(ex);
            }
        }
    }
}

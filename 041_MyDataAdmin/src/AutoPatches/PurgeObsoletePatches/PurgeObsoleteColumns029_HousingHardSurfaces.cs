/*
 * Declares a SqlPatch whose constructor targets nine columns in HousingHardSurfaces and the same
 * nine in HousingHardSurfaces_archived. For each table it first calls
 * PatchHelper.CreateObsoleteAssetTable with a paired "_obsolete" table name. It then calls
 * PatchHelperOneShot.PurgeObsoleteColumn once per column, passing the table, the column and that
 * paired table, all through the inherited SqlQueryCommand. Its catch only logs, so a failing
 * helper call does not stop construction.
 */
using MyData.Admin.Helpers;
using MyData.Components.Patch;
using System;

namespace MyData.Admin.AutoPatches.PurgeObsoletePatches
{
    class PurgeObsoleteColumns029_HousingHardSurfaces : SqlPatch
    {
        /// <summary>
        /// The constant string yields an equal Guid on every read and differs from the other four
        /// patches shown.
        /// </summary>
        public override Guid ID { get { return new Guid("97ad6d49-b543-4a78-be8d-08d229d39113"); } }
        public override string Description { get { return "Purge obsolete columns from HousingHardSurfaces"; } }

        public PurgeObsoleteColumns029_HousingHardSurfaces()
        {                        
            // This is set to false, yet the catch below does not rethrow, so an exception from a
            // helper still lets the constructor finish.
            IgnoreError = false;

            try
            {
                string sourceTable = "HousingHardSurfaces_obsolete";
                PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, sourceTable, "HousingHardSurfaces");
                // Five main-prefixed columns, then four network columns, make 5 + 4 = 9 calls per
                // table.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingHardSurfaces", "mainFairValueClass", sourceTable);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingHardSurfaces", "mainRecurrence", sourceTable);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingHardSurfaces", "mainValMethod", sourceTable);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingHardSurfaces", "mainHighBest", sourceTable);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingHardSurfaces", "mainFairValueHierarchy", sourceTable);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingHardSurfaces", "networkMeasure1", sourceTable);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingHardSurfaces", "networkUnit1", sourceTable);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingHardSurfaces", "networkMeasure2", sourceTable);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingHardSurfaces", "networkUnit2", sourceTable);


                // The archived pass repeats the live pass with its own paired name and the
                // identical nine-column list in the same order.
                string sourceTable_archived = "HousingHardSurfaces_archived_obsolete";
                PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, sourceTable_archived, "HousingHardSurfaces_archived");
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingHardSurfaces_archived", "mainFairValueClass", sourceTable_archived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingHardSurfaces_archived", "mainRecurrence", sourceTable_archived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingHardSurfaces_archived", "mainValMethod", sourceTable_archived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingHardSurfaces_archived", "mainHighBest", sourceTable_archived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingHardSurfaces_archived", "mainFairValueHierarchy", sourceTable_archived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingHardSurfaces_archived", "networkMeasure1", sourceTable_archived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingHardSurfaces_archived", "networkUnit1", sourceTable_archived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingHardSurfaces_archived", "networkMeasure2", sourceTable_archived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingHardSurfaces_archived", "networkUnit2", sourceTable_archived);
            }
            catch (Exception e)
            {
                // The exception is logged and swallowed; every helper call after the failing one
                // is skipped, including the archived pass if the failure came from the live-table
                // half.
                Logger.Error(e);
            }

        }
    }
}

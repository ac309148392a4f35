/*
 * Declares a SqlPatch whose constructor targets nine columns in HousingOtherStructures and the
 * same nine in HousingOtherStructures_archived. For each table it first calls
 * PatchHelper.CreateObsoleteAssetTable with a paired "_obsolete" table name. It then calls
 * PatchHelperOneShot.PurgeObsoleteColumn once per column, passing the table, the column and that
 * paired table, all through the inherited SqlQueryCommand. Its column list matches the
 * HardSurfaces patch, and its catch likewise only logs.
 */
using MyData.Admin.Helpers;
using MyData.Components.Patch;
using System;

namespace MyData.Admin.AutoPatches.PurgeObsoletePatches
{
    class PurgeObsoleteColumns031_HousingOtherStructures : SqlPatch
    {
        /// <summary>
        /// The constant string yields an equal Guid on every read and differs from the other four
        /// patches shown.
        /// </summary>
        public override Guid ID { get { return new Guid("384db4bd-689b-408f-977f-976d95bc0c12"); } }
        public override string Description { get { return "Purge obsolete columns from HousingOtherStructures"; } }

        public PurgeObsoleteColumns031_HousingOtherStructures()
        {                        
            // This is set to false, yet the catch below does not rethrow, so an exception from a
            // helper lets construction finish anyway.
            IgnoreError = false;

            try
            {
                string sourceTable = "HousingOtherStructures_obsolete";
                // The paired table is named first and the live table second, the reverse of the
                // order PurgeObsoleteColumn uses below.
                PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, sourceTable, "HousingOtherStructures");
                // Five main-prefixed columns, then the two networkMeasure/networkUnit pairs, make
                // 5 + 4 = 9 calls for this table.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingOtherStructures", "mainFairValueClass", sourceTable);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingOtherStructures", "mainRecurrence", sourceTable);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingOtherStructures", "mainValMethod", sourceTable);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingOtherStructures", "mainHighBest", sourceTable);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingOtherStructures", "mainFairValueHierarchy", sourceTable);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingOtherStructures", "networkMeasure1", sourceTable);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingOtherStructures", "networkUnit1", sourceTable);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingOtherStructures", "networkMeasure2", sourceTable);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingOtherStructures", "networkUnit2", sourceTable);


                // Same nine columns in the same order for the archived table, under its own paired
                // name.
                string sourceTable_archived = "HousingOtherStructures_archived_obsolete";
                PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, sourceTable_archived, "HousingOtherStructures_archived");
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingOtherStructures_archived", "mainFairValueClass", sourceTable_archived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingOtherStructures_archived", "mainRecurrence", sourceTable_archived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingOtherStructures_archived", "mainValMethod", sourceTable_archived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingOtherStructures_archived", "mainHighBest", sourceTable_archived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingOtherStructures_archived", "mainFairValueHierarchy", sourceTable_archived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingOtherStructures_archived", "networkMeasure1", sourceTable_archived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingOtherStructures_archived", "networkUnit1", sourceTable_archived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingOtherStructures_archived", "networkMeasure2", sourceTable_archived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingOtherStructures_archived", "networkUnit2", sourceTable_archived);
            }
            catch (Exception e)
            {
                // Logs and swallows the exception; every helper call after the failing one is
                // skipped, including the archived pass if the failure came from the first half.
                Logger.Error(e);
            }

        }
    }
}

/*
 * Declares a SqlPatch whose constructor targets nine columns in HousingPlantAndEquipment and the
 * same nine in HousingPlantAndEquipment_archived. For each table it first calls
 * PatchHelper.CreateObsoleteAssetTable with a paired "_obsolete" table name. It then calls
 * PatchHelperOneShot.PurgeObsoleteColumn once per column, passing the table, the column and that
 * paired table, all through the inherited SqlQueryCommand. Its column list matches the
 * HardSurfaces and OtherStructures patches, and a helper exception is logged without being
 * rethrown.
 */
using MyData.Admin.Helpers;
using MyData.Components.Patch;
using System;

namespace MyData.Admin.AutoPatches.PurgeObsoletePatches
{
    class PurgeObsoleteColumns032_HousingPlantAndEquipment : SqlPatch
    {
        /// <summary>
        /// The constant string yields an equal Guid on every read and differs from the other four
        /// patches shown.
        /// </summary>
        public override Guid ID { get { return new Guid("a6221244-b872-4b48-9e97-ec7ab6b0ebff"); } }
        public override string Description { get { return "Purge obsolete columns from HousingPlantAndEquipment"; } }

        public PurgeObsoleteColumns032_HousingPlantAndEquipment()
        {                        
            // This is set to false, yet the catch below swallows exceptions, so a helper failure
            // does not stop construction.
            IgnoreError = false;

            try
            {
                // The paired name is the live name plus "_obsolete"; one variable feeds the
                // creation call and all nine column calls, keeping them in step.
                string sourceTable = "HousingPlantAndEquipment_obsolete";
                PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, sourceTable, "HousingPlantAndEquipment");
                // Five main-prefixed columns, then four network columns, make 5 + 4 = 9 calls for
                // this table.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingPlantAndEquipment", "mainFairValueClass", sourceTable);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingPlantAndEquipment", "mainRecurrence", sourceTable);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingPlantAndEquipment", "mainValMethod", sourceTable);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingPlantAndEquipment", "mainHighBest", sourceTable);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingPlantAndEquipment", "mainFairValueHierarchy", sourceTable);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingPlantAndEquipment", "networkMeasure1", sourceTable);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingPlantAndEquipment", "networkUnit1", sourceTable);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingPlantAndEquipment", "networkMeasure2", sourceTable);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingPlantAndEquipment", "networkUnit2", sourceTable);


                // The archived pass repeats the live pass under its own paired name, with the nine
                // columns in the same order.
                string sourceTable_archived = "HousingPlantAndEquipment_archived_obsolete";
                PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, sourceTable_archived, "HousingPlantAndEquipment_archived");
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingPlantAndEquipment_archived", "mainFairValueClass", sourceTable_archived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingPlantAndEquipment_archived", "mainRecurrence", sourceTable_archived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingPlantAndEquipment_archived", "mainValMethod", sourceTable_archived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingPlantAndEquipment_archived", "mainHighBest", sourceTable_archived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingPlantAndEquipment_archived", "mainFairValueHierarchy", sourceTable_archived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingPlantAndEquipment_archived", "networkMeasure1", sourceTable_archived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingPlantAndEquipment_archived", "networkUnit1", sourceTable_archived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingPlantAndEquipment_archived", "networkMeasure2", sourceTable_archived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingPlantAndEquipment_archived", "networkUnit2", sourceTable_archived);
            }
            catch (Exception e)
            {
                // Logs and swallows the exception; the remaining helper calls are skipped,
                // including the whole archived pass if the failure is in the live-table half.
                Logger.Error(e);
            }

        }
    }
}

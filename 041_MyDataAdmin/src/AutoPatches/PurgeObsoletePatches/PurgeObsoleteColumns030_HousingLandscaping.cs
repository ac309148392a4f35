/*
 * Declares a SqlPatch whose constructor targets nine columns in HousingLandscaping and the same
 * nine in HousingLandscaping_archived. For each table it first calls
 * PatchHelper.CreateObsoleteAssetTable with a paired "_obsolete" table name. It then calls
 * PatchHelperOneShot.PurgeObsoleteColumn once per column, passing the table, the column and that
 * paired table, all through the inherited SqlQueryCommand. A helper exception is logged and not
 * rethrown.
 */
using MyData.Admin.Helpers;
using MyData.Components.Patch;
using System;

namespace MyData.Admin.AutoPatches.PurgeObsoletePatches
{
    class PurgeObsoleteColumns030_HousingLandscaping : SqlPatch
    {
        /// <summary>
        /// The constant string yields an equal Guid on every read and differs from the other four
        /// patches shown.
        /// </summary>
        public override Guid ID { get { return new Guid("914f8cd3-b354-4743-949c-2330449d8a42"); } }
        public override string Description { get { return "Purge obsolete columns from HousingLandscaping"; } }

        public PurgeObsoleteColumns030_HousingLandscaping()
        {                        
            // This is set to false, yet the catch below swallows exceptions, so construction still
            // completes when a helper throws.
            IgnoreError = false;

            try
            {
                // The paired name is the live table name plus "_obsolete"; the same variable feeds
                // the creation call and all nine column calls.
                string sourceTable = "HousingLandscaping_obsolete";
                PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, sourceTable, "HousingLandscaping");
                // Unlike the other patches here, these five column names carry no prefix:
                // FairValueClass, Recurrence, ValMethod, HighBest and FairValueHierarchy, followed
                // by four network columns, for 9 calls in all.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingLandscaping", "FairValueClass", sourceTable);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingLandscaping", "Recurrence", sourceTable);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingLandscaping", "ValMethod", sourceTable);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingLandscaping", "HighBest", sourceTable);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingLandscaping", "FairValueHierarchy", sourceTable);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingLandscaping", "networkMeasure1", sourceTable);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingLandscaping", "networkUnit1", sourceTable);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingLandscaping", "networkMeasure2", sourceTable);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingLandscaping", "networkUnit2", sourceTable);


                // The archived pass uses its own paired name and the identical nine-column list,
                // so an edit to one list must be repeated in the other.
                string sourceTable_archived = "HousingLandscaping_archived_obsolete";
                PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, sourceTable_archived, "HousingLandscaping_archived");
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingLandscaping_archived", "FairValueClass", sourceTable_archived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingLandscaping_archived", "Recurrence", sourceTable_archived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingLandscaping_archived", "ValMethod", sourceTable_archived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingLandscaping_archived", "HighBest", sourceTable_archived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingLandscaping_archived", "FairValueHierarchy", sourceTable_archived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingLandscaping_archived", "networkMeasure1", sourceTable_archived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingLandscaping_archived", "networkUnit1", sourceTable_archived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingLandscaping_archived", "networkMeasure2", sourceTable_archived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingLandscaping_archived", "networkUnit2", sourceTable_archived);
            }
            catch (Exception e)
            {
                // Logs and swallows the exception, which skips every later helper call, including
                // the whole archived pass when the failure is in the live-table half.
                Logger.Error(e);
            }

        }
    }
}

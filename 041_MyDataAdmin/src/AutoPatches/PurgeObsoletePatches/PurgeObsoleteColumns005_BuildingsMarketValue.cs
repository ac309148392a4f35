/*
 * Applies the Buildings patch's approach to BuildingsMarketValue and
 * BuildingsMarketValue_archived, with a shorter column list. In the constructor, each table first
 * gets a companion obsolete table from PatchHelper.CreateObsoleteAssetTable. It then gets nine
 * PatchHelperOneShot.PurgeObsoleteColumn calls, each passing the shared SqlQueryCommand and that
 * companion's name. The live table goes first, and one catch logs any exception, ending the
 * sequence where it was raised.
 */
using System;
using MyData.Admin.Helpers;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.PurgeObsoletePatches
{
    class PurgeObsoleteColumns005_BuildingsMarketValue : SqlPatch
    {
        /// <summary>
        /// Differs from the Buildings patch's literal. It is parsed anew on each read but always
        /// yields the same value.
        /// </summary>
        public override Guid ID { get { return new Guid("3c7a5a1c-5572-4068-9bff-26a9e750bdcf"); } }
        public override string Description { get { return "Purge obsolete columns from BuildingsMarketValue"; } }

        public PurgeObsoleteColumns005_BuildingsMarketValue()
        {
            // Set before the try. The single try below spans both tables, so a throw in the live
            // section also skips the whole archived section.
            IgnoreError = false;
            try
            {
                const string assetTable = "BuildingsMarketValue";
                const string obsoleteTable1 = "BuildingsMarketValue_obsolete";
                // Creates BuildingsMarketValue_obsolete before any purge call names it.
                PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, obsoleteTable1, assetTable);
                // One five-suffix block with the marketValue prefix, in the same suffix order as
                // the Buildings patch, is followed by the four network columns, giving nine calls
                // per table.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTable, "marketValueFairValueClass", obsoleteTable1);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTable, "marketValueRecurrence", obsoleteTable1);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTable, "marketValueValMethod", obsoleteTable1);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTable, "marketValueHighBest", obsoleteTable1);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTable, "marketValueFairValueHierarchy", obsoleteTable1);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTable, "networkMeasure1", obsoleteTable1);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTable, "networkUnit1", obsoleteTable1);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTable, "networkMeasure2", obsoleteTable1);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTable, "networkUnit2", obsoleteTable1);

                const string assetTableArchived = "BuildingsMarketValue_archived";
                const string obsoleteTable2 = "BuildingsMarketValue_archived_obsolete";
                // The archived companion is BuildingsMarketValue_archived_obsolete, separate from
                // the live table's companion.
                PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, obsoleteTable2, assetTableArchived);
                // The archived list uses the same nine names in the same order as the live list.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTableArchived, "marketValueFairValueClass", obsoleteTable2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTableArchived, "marketValueRecurrence", obsoleteTable2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTableArchived, "marketValueValMethod", obsoleteTable2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTableArchived, "marketValueHighBest", obsoleteTable2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTableArchived, "marketValueFairValueHierarchy", obsoleteTable2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTableArchived, "networkMeasure1", obsoleteTable2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTableArchived, "networkUnit1", obsoleteTable2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTableArchived, "networkMeasure2", obsoleteTable2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTableArchived, "networkUnit2", obsoleteTable2);

            }
            catch (Exception ex)
            {
                // Logs and swallows the exception, so the constructor still returns normally.
                Logger.Error(ex);
            }
        }
    }
}

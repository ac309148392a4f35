/*
 * Purges nine obsolete columns from EquipmentSewerage and from EquipmentSewerage_archived, and
 * runs entirely in the constructor of a SqlPatch. Each table gets a side table from
 * PatchHelper.CreateObsoleteAssetTable first. Then comes one
 * PatchHelperOneShot.PurgeObsoleteColumn call per column that names that side table, with the
 * inherited SqlQueryCommand passed to all twenty helper calls. Live-table work finishes before
 * archive work starts. The single try/catch logs any exception, and the calls that would have
 * followed it are skipped.
 */
using System;
using log4net;
using MyData.Admin.Helpers;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.PurgeObsoletePatches
{
    class PurgeObsoleteColumns081_EquipmentSewerage : SqlPatch
    {
        /// <summary>
        /// Parsed from a constant on every read, so the value never varies, and it differs from
        /// each sibling patch's literal.
        /// </summary>
        public override Guid ID { get { return new Guid("1cfb55eb-9c9f-4968-b353-689202a26f9d"); } }
        public override string Description { get { return "Purge obsolete columns from EquipmentSewerage"; } }

        public PurgeObsoleteColumns081_EquipmentSewerage()
        {
            // Outside the try, so this assignment always takes effect before any helper call runs.
            IgnoreError = false;
            try
            {
                // create an obsolete asset table and move old fair value data to it
                var obsoleteTableName = "EquipmentSewerage_obsolete";
                // Has to precede the purge calls, which each pass this side table's name.
                PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, obsoleteTableName, "EquipmentSewerage");
                // The column order is the five main* fair-value columns, then
                // networkMeasure1/networkUnit1 and networkMeasure2/networkUnit2. A throw partway
                // through leaves the earlier columns purged and the later ones in place.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EquipmentSewerage", "mainFairValueClass", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EquipmentSewerage", "mainRecurrence", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EquipmentSewerage", "mainValMethod", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EquipmentSewerage", "mainHighBest", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EquipmentSewerage", "mainFairValueHierarchy", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EquipmentSewerage", "networkMeasure1", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EquipmentSewerage", "networkUnit1", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EquipmentSewerage", "networkMeasure2", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EquipmentSewerage", "networkUnit2", obsoleteTableName);

                // then Purge the Archive Table
                obsoleteTableName = "EquipmentSewerage_archived_obsolete";
                PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, obsoleteTableName, "EquipmentSewerage_archived");
                // The same nine names as above. The live and archived tables only stay aligned if
                // both lists are edited together.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EquipmentSewerage_archived", "mainFairValueClass", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EquipmentSewerage_archived", "mainRecurrence", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EquipmentSewerage_archived", "mainValMethod", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EquipmentSewerage_archived", "mainHighBest", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EquipmentSewerage_archived", "mainFairValueHierarchy", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EquipmentSewerage_archived", "networkMeasure1", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EquipmentSewerage_archived", "networkUnit1", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EquipmentSewerage_archived", "networkMeasure2", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EquipmentSewerage_archived", "networkUnit2", obsoleteTableName);
            }
            catch (Exception e)
            {
                // Not rethrown. For example, a failure creating
                // EquipmentSewerage_archived_obsolete leaves the live table already purged and
                // none of the archive's nine columns touched.
                Logger.Error(e);
            }
        }
    }
}

/*
 * Builds a SqlPatch whose constructor runs a fixed series of helper calls on HousingProperty and
 * then on HousingProperty_archived, passing the SqlQueryCommand inherited from the base class to
 * each. For each table, PatchHelper.CreateObsoleteAssetTable is called first with a target name
 * ending in _obsolete. PatchHelperOneShot.PurgeObsoleteColumn is then called once per column with
 * that same target name. Both tables get the same nine column names.
 */
using System;
using System.Linq;
using MyData.Components.Patch;
using System.Data.SqlClient;
using MyData.Data;
using MyData.Components;
using MyData.Admin.Helpers;

namespace MyData.Admin.AutoPatches.PurgeObsoletePatches
{
    class PurgeObsoleteColumns033_HousingProperty : SqlPatch
    {
        /// <summary>
        /// Parses the same literal on every read, so each read returns an equal Guid.
        /// </summary>
        public override Guid ID
        {
            get
            {
                return new Guid("132cf3d3-8ed9-47fa-9797-36091291d30e");
            }
        }

        public override string Description
        {
            get
            {
                return "Purge obsolete columns from HousingProperty";
            }
        }
        public PurgeObsoleteColumns033_HousingProperty()
        {
            // Set before the try block, so it is already assigned even if a helper call below
            // throws.
            IgnoreError = false;
            try
            {
                // One variable feeds both the create call and every live-table purge call, which
                // keeps all of them on the same target name.
                string tableName = "HousingProperty_obsolete";
                PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, tableName, "HousingProperty");
                // Nine names in two groups: five land-prefixed names, then the
                // networkMeasure/networkUnit pairs numbered 1 and 2.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingProperty", "landFairValueClass", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingProperty", "landRecurrence", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingProperty", "landValMethod", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingProperty", "landHighBest", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingProperty", "landFairValueHierarchy", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingProperty", "networkMeasure1", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingProperty", "networkUnit1", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingProperty", "networkMeasure2", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingProperty", "networkUnit2", tableName);
                // Formed the same way as the live target: the source table name followed by
                // _obsolete.
                string tableName_archived = "HousingProperty_archived_obsolete";
                PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, tableName_archived, "HousingProperty_archived");
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingProperty_archived", "landFairValueClass", tableName_archived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingProperty_archived", "landRecurrence", tableName_archived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingProperty_archived", "landValMethod", tableName_archived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingProperty_archived", "landHighBest", tableName_archived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingProperty_archived", "landFairValueHierarchy", tableName_archived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingProperty_archived", "networkMeasure1", tableName_archived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingProperty_archived", "networkUnit1", tableName_archived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingProperty_archived", "networkMeasure2", tableName_archived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingProperty_archived", "networkUnit2", tableName_archived);
            }
            catch (Exception e)
            {
                // The exception is logged and swallowed, so construction still completes. Every
                // call after the failing one is skipped, including all archived-table steps if a
                // live-table step fails.
                Logger.Error(e);
            }
        }
    }
}

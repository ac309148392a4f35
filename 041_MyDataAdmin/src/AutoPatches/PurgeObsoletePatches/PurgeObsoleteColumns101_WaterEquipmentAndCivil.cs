/*
 * Prepares the patch that purges nine named columns from the WaterEquipmentAndCivil table and then
 * from its archived table. All the work happens in the constructor. Each pass first calls
 * CreateObsoleteAssetTable with the shared SqlQueryCommand and a holding-table name. It then calls
 * PurgeObsoleteColumn once per column, passing that same holding-table name. One tableName
 * variable carries the name through both passes. Any exception is logged and swallowed, so
 * construction never fails.
 */
using MyData.Admin.Helpers;
using MyData.Components.Patch;
using System;
using System.Linq;

namespace MyData.Admin.AutoPatches.PurgeObsoletePatches
{
    class PurgeObsoleteColumns101_WaterEquipmentAndCivil : SqlPatch
    {

        /// <summary>
        /// The Guid is parsed from a fixed string on every read, so each read yields an equal value
        /// that differs from the ID of every other patch shown here.
        /// </summary>
        public override Guid ID
        {
            get { return new Guid("179bf294-7a0c-4c9c-aafb-c9f72104f89c"); }
        }

        public override string Description
        {
            get { return "Purge obsolete columns from WaterEquipmentAndCivil"; }
        }

        public PurgeObsoleteColumns101_WaterEquipmentAndCivil()
            : base()
        {
            try
            {
                // This is assigned before any helper runs, so it is already set even if a later
                // call throws and skips the rest of the constructor.
                IgnoreError = false;

                // This variable is reused by both passes. Each pass reassigns it just before its
                // CreateObsoleteAssetTable call, so every purge call gets the holding table
                // created above it.
                string tableName = null;


                // OBSOLETE COLUMNS      
                // run for WaterEquipmentAndCivil
                tableName = "WaterEquipmentAndCivil_obsolete";
                // This must come before the purge calls below, which name this holding table as
                // their last argument. It is built from ClassName, while the purge calls name the
                // live table with a string literal.
                PatchHelper.CreateObsoleteAssetTable(base.SqlQueryCommand, tableName, MyData.Data.Infos.WaterEquipmentAndCivilInfo.ClassName);

                // There is one call per column, nine in all, against the live table. The same nine
                // names are repeated for the archived table, so a column change means editing both
                // blocks.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterEquipmentAndCivil", "mainFairValueClass", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterEquipmentAndCivil", "mainRecurrence", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterEquipmentAndCivil", "mainValMethod", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterEquipmentAndCivil", "mainHighBest", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterEquipmentAndCivil", "mainFairValueHierarchy", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterEquipmentAndCivil", "networkMeasure1", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterEquipmentAndCivil", "networkUnit1", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterEquipmentAndCivil", "networkMeasure2", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterEquipmentAndCivil", "networkUnit2", tableName);


                // run for WaterEquipmentAndCivil_archived
                tableName = "WaterEquipmentAndCivil_archived_obsolete";
                // The archived holding table is built from ArchivedClassName, not ClassName, to
                // pair with the archived table named in the calls below.
                PatchHelper.CreateObsoleteAssetTable(base.SqlQueryCommand, tableName, MyData.Data.Infos.WaterEquipmentAndCivilInfo.ArchivedClassName);

                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterEquipmentAndCivil_archived", "mainFairValueClass", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterEquipmentAndCivil_archived", "mainRecurrence", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterEquipmentAndCivil_archived", "mainValMethod", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterEquipmentAndCivil_archived", "mainHighBest", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterEquipmentAndCivil_archived", "mainFairValueHierarchy", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterEquipmentAndCivil_archived", "networkMeasure1", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterEquipmentAndCivil_archived", "networkUnit1", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterEquipmentAndCivil_archived", "networkMeasure2", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterEquipmentAndCivil_archived", "networkUnit2", tableName);

                return;
            }
            catch (Exception ex)
            {
                // The exception is logged but not rethrown, so the object is still constructed.
                // Whatever earlier helper calls did with SqlQueryCommand stays in place, and the
                // remaining calls are skipped.
                Logger.Error(ex);
            }
        }

    }
}

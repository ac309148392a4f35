/*
 * Prepares the patch that purges nine named columns from WaterReservoirs and then from
 * WaterReservoirs_archived, all from the constructor. For each table it first creates a holding
 * table through CreateObsoleteAssetTable on the shared SqlQueryCommand. It then passes each
 * column, together with that holding-table name, to PurgeObsoleteColumn. The archived pass repeats
 * the live pass with a different table and holding table. Exceptions are caught and logged, not
 * propagated.
 */
using MyData.Admin.Helpers;
using MyData.Components.Patch;
using System;
using System.Linq;

namespace MyData.Admin.AutoPatches.PurgeObsoletePatches
{
    class PurgeObsoleteColumns102_WaterReservoirs : SqlPatch
    {

        /// <summary>
        /// The value is built from a constant string on each get, so repeated reads compare equal.
        /// It is unique among the patch IDs shown here.
        /// </summary>
        public override Guid ID
        {
            get { return new Guid("b9f0673a-8b63-45d7-acd9-bf95533069bc"); }
        }

        public override string Description
        {
            get { return "Purge obsolete columns from WaterReservoirs"; }
        }

        public PurgeObsoleteColumns102_WaterReservoirs()
            : base()
        {
            try
            {
                // This is set first, before any helper call, so it holds even if a later call
                // throws.
                IgnoreError = false;

                // The two passes share this variable. It is reassigned before each
                // CreateObsoleteAssetTable call, so the purge calls always name the holding table
                // made just before them.
                string tableName = null;


                // OBSOLETE COLUMNS      
                // run for WaterReservoirs
                tableName = "WaterReservoirs_obsolete";
                // This runs ahead of the nine purge calls that pass this holding-table name. It
                // uses ClassName, whereas the live table below is given as the literal
                // "WaterReservoirs".
                PatchHelper.CreateObsoleteAssetTable(base.SqlQueryCommand, tableName, MyData.Data.Infos.WaterReservoirsInfo.ClassName);

                // These nine calls handle the live table only. The archived block repeats the same
                // column list, so both lists have to change together.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterReservoirs", "mainFairValueClass", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterReservoirs", "mainRecurrence", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterReservoirs", "mainValMethod", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterReservoirs", "mainHighBest", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterReservoirs", "mainFairValueHierarchy", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterReservoirs", "networkMeasure1", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterReservoirs", "networkUnit1", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterReservoirs", "networkMeasure2", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterReservoirs", "networkUnit2", tableName);

                // run for WaterReservoirs_archived
                tableName = "WaterReservoirs_archived_obsolete";
                // For the archived pass, the holding table comes from ArchivedClassName, matching
                // the archived table named in the calls below.
                PatchHelper.CreateObsoleteAssetTable(base.SqlQueryCommand, tableName, MyData.Data.Infos.WaterReservoirsInfo.ArchivedClassName);

                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterReservoirs_archived", "mainFairValueClass", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterReservoirs_archived", "mainRecurrence", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterReservoirs_archived", "mainValMethod", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterReservoirs_archived", "mainHighBest", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterReservoirs_archived", "mainFairValueHierarchy", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterReservoirs_archived", "networkMeasure1", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterReservoirs_archived", "networkUnit1", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterReservoirs_archived", "networkMeasure2", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterReservoirs_archived", "networkUnit2", tableName);
                
                return;
            }
            catch (Exception ex)
            {
                // The exception is only logged, so construction completes. Work already handed to
                // SqlQueryCommand by earlier calls remains, and every call after the failing one
                // is skipped.
                Logger.Error(ex);
            }
        }

    }
}

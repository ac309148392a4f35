/*
 * Prepares the patch that purges nine named columns from the WaterTreatmentSystems table and its
 * archived table, with all steps in the constructor. Each table is handled in turn. First,
 * CreateObsoleteAssetTable is called with the shared SqlQueryCommand, a holding-table name and the
 * matching class name. Then PurgeObsoleteColumn is called once per column, with the same
 * holding-table name. The live table is handled before the archived one, and exceptions are logged
 * rather than thrown.
 */
using MyData.Admin.Helpers;
using MyData.Components.Patch;
using System;
using System.Linq;

namespace MyData.Admin.AutoPatches.PurgeObsoletePatches
{
    class PurgeObsoleteColumns104_WaterTreatmentSystems : SqlPatch
    {

        /// <summary>
        /// The Guid is rebuilt from a constant string on every read, so it always yields an equal
        /// value that differs from every other patch ID shown here.
        /// </summary>
        public override Guid ID
        {
            get { return new Guid("c8924c96-f50d-4942-8512-6415e644dff7"); }
        }

        public override string Description
        {
            get { return "Purge obsolete columns from WaterTreatmentSystems"; }
        }

        public PurgeObsoleteColumns104_WaterTreatmentSystems()
            : base()
        {
            try
            {
                // This is assigned before any helper call, so it applies whether or not a later
                // step throws.
                IgnoreError = false;

                // This variable is shared by both passes. Each pass overwrites it before its
                // CreateObsoleteAssetTable call, so each purge call names the holding table
                // created immediately before.
                string tableName = null;


                // OBSOLETE COLUMNS       
                // run for WaterTreatmentSystems
                tableName = "WaterTreatmentSystems_obsolete";
                // This comes ahead of the purge calls, which all pass this holding-table name. It
                // is derived from ClassName, while the live table below is written as the literal
                // "WaterTreatmentSystems".
                PatchHelper.CreateObsoleteAssetTable(base.SqlQueryCommand, tableName, MyData.Data.Infos.WaterTreatmentSystemsInfo.ClassName);

                // These nine per-column calls target the live table. The archived block carries
                // the identical column list, so the two lists must be kept in step.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterTreatmentSystems", "mainFairValueClass", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterTreatmentSystems", "mainRecurrence", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterTreatmentSystems", "mainValMethod", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterTreatmentSystems", "mainHighBest", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterTreatmentSystems", "mainFairValueHierarchy", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterTreatmentSystems", "networkMeasure1", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterTreatmentSystems", "networkUnit1", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterTreatmentSystems", "networkMeasure2", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterTreatmentSystems", "networkUnit2", tableName);


                // run for WaterTreatmentSystems_archived
                tableName = "WaterTreatmentSystems_archived_obsolete";
                // The archived holding table is built from ArchivedClassName so that it
                // corresponds to WaterTreatmentSystems_archived in the calls below.
                PatchHelper.CreateObsoleteAssetTable(base.SqlQueryCommand, tableName, MyData.Data.Infos.WaterTreatmentSystemsInfo.ArchivedClassName);

                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterTreatmentSystems_archived", "mainFairValueClass", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterTreatmentSystems_archived", "mainRecurrence", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterTreatmentSystems_archived", "mainValMethod", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterTreatmentSystems_archived", "mainHighBest", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterTreatmentSystems_archived", "mainFairValueHierarchy", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterTreatmentSystems_archived", "networkMeasure1", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterTreatmentSystems_archived", "networkUnit1", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterTreatmentSystems_archived", "networkMeasure2", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterTreatmentSystems_archived", "networkUnit2", tableName);
                
                return;
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, so construction succeeds anyway.
                // Earlier calls' effects on SqlQueryCommand remain, and later calls are skipped.
                Logger.Error(ex);
            }
        }

    }

}

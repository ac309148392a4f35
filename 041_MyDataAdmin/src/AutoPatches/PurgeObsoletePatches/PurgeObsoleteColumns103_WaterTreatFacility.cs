/*
 * Prepares the patch that purges nine named columns from WaterTreatFacility and from
 * WaterTreatFacility_archived, doing all the work in its constructor. Each pass opens with
 * CreateObsoleteAssetTable, which receives the shared SqlQueryCommand, a holding-table name and a
 * class name from WaterTreatFacilityInfo. It follows with one PurgeObsoleteColumn call per column,
 * naming the same holding table. The live pass runs first, then the archived pass. A failure
 * anywhere is logged and does not escape.
 */
using MyData.Admin.Helpers;
using MyData.Components.Patch;
using System;
using System.Linq;

namespace MyData.Admin.AutoPatches.PurgeObsoletePatches
{
    class PurgeObsoleteColumns103_WaterTreatFacility : SqlPatch
    {

        /// <summary>
        /// The Guid is parsed from a literal each time the property is read, so each read returns
        /// an equal value, distinct from the IDs of the other patches shown.
        /// </summary>
        public override Guid ID
        {
            get { return new Guid("5995b928-9186-49ce-afb3-0bc5c0da7379"); }
        }

        public override string Description
        {
            get { return "Purge obsolete columns from WaterTreatFacility"; }
        }

        public PurgeObsoleteColumns103_WaterTreatFacility()
            : base()
        {
            try
            {
                // This is assigned at the start of the try block, so it is in effect before any
                // helper work and survives a later exception.
                IgnoreError = false;

                // A single variable serves both passes. It is reassigned ahead of each
                // CreateObsoleteAssetTable call, so every purge call receives the holding table
                // set up just above it.
                string tableName = null;


                // OBSOLETE COLUMNS      
                // run for WaterTreatFacility
                tableName = "WaterTreatFacility_obsolete";
                // This must precede the purge calls below, since each of them names this holding
                // table. It is created from ClassName, while the live table is named by the
                // literal "WaterTreatFacility".
                PatchHelper.CreateObsoleteAssetTable(base.SqlQueryCommand, tableName, MyData.Data.Infos.WaterTreatFacilityInfo.ClassName);

                // There are nine calls, one per column, for the live table. The archived pass
                // lists the same nine columns, so an edit to one list must be mirrored in the
                // other.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterTreatFacility", "mainFairValueClass", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterTreatFacility", "mainRecurrence", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterTreatFacility", "mainValMethod", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterTreatFacility", "mainHighBest", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterTreatFacility", "mainFairValueHierarchy", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterTreatFacility", "networkMeasure1", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterTreatFacility", "networkUnit1", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterTreatFacility", "networkMeasure2", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterTreatFacility", "networkUnit2", tableName);     

                // run for WaterTreatFacility_archived
                tableName = "WaterTreatFacility_archived_obsolete";
                // The archived holding table is created from ArchivedClassName to pair with
                // WaterTreatFacility_archived in the calls that follow.
                PatchHelper.CreateObsoleteAssetTable(base.SqlQueryCommand, tableName, MyData.Data.Infos.WaterTreatFacilityInfo.ArchivedClassName);

                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterTreatFacility_archived", "mainFairValueClass", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterTreatFacility_archived", "mainRecurrence", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterTreatFacility_archived", "mainValMethod", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterTreatFacility_archived", "mainHighBest", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterTreatFacility_archived", "mainFairValueHierarchy", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterTreatFacility_archived", "networkMeasure1", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterTreatFacility_archived", "networkUnit1", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterTreatFacility_archived", "networkMeasure2", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterTreatFacility_archived", "networkUnit2", tableName);
               
                return;
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, so the constructor returns normally.
                // Anything earlier calls already did with SqlQueryCommand is kept, and the calls
                // after the failure do not run.
                Logger.Error(ex);
            }
        }

    }
}

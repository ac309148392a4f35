/*
 * Builds a SqlPatch whose constructor runs helper calls on the ICT table and then on ICT_archived,
 * passing the inherited SqlQueryCommand to each. Each table first goes through
 * PatchHelper.CreateObsoleteAssetTable with a target name ending in _obsolete. It then gets
 * fourteen PatchHelperOneShot.PurgeObsoleteColumn calls, each naming one column and that same
 * target. The archived table receives exactly the same column list in the same order, so the two
 * halves mirror each other.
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
    class PurgeObsoleteColumns034_ICT : SqlPatch
    {
        /// <summary>
        /// Built from a constant string on each read, so the value is equal every time it is read.
        /// </summary>
        public override Guid ID
        {
            get
            {
                return new Guid("f3e0d828-7a94-4eb2-9748-77562b675fec");
            }
        }

        /// <summary>
        /// Constant text; it does not reflect whether the constructor's steps succeeded.
        /// </summary>
        public override string Description
        {
            get
            {
                return "Purge obsolete columns from ICT";
            }
        }
        public PurgeObsoleteColumns034_ICT()
        {
            // Assigned outside the try, so the value holds even when a later helper call throws.
            IgnoreError = false;
            try
            {
                // Shared by the create call and every live-table purge below; changing it here
                // moves all of them together.
                string tableName = "ICT_obsolete";
                PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, tableName, "ICT");
                // First group: five main-prefixed names covering FairValueClass, Recurrence,
                // ValMethod, HighBest and FairValueHierarchy.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ICT", "mainFairValueClass", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ICT", "mainRecurrence", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ICT", "mainValMethod", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ICT", "mainHighBest", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ICT", "mainFairValueHierarchy", tableName);
                // Second group: the same five suffixes with the misc prefix.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ICT", "miscFairValueClass", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ICT", "miscRecurrence", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ICT", "miscValMethod", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ICT", "miscHighBest", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ICT", "miscFairValueHierarchy", tableName);
                // Last four: networkMeasure and networkUnit, numbered 1 and 2, which brings the
                // list to fourteen names.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ICT", "networkMeasure1", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ICT", "networkUnit1", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ICT", "networkMeasure2", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ICT", "networkUnit2", tableName);
                // The archived table gets its own target, named by appending _obsolete to
                // ICT_archived.
                string tableName_archived = "ICT_archived_obsolete";
                PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, tableName_archived, "ICT_archived");
                // Same fourteen names as the live-table list; adding a column to one list without
                // the other makes the two tables diverge.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ICT_archived", "mainFairValueClass", tableName_archived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ICT_archived", "mainRecurrence", tableName_archived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ICT_archived", "mainValMethod", tableName_archived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ICT_archived", "mainHighBest", tableName_archived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ICT_archived", "mainFairValueHierarchy", tableName_archived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ICT_archived", "miscFairValueClass", tableName_archived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ICT_archived", "miscRecurrence", tableName_archived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ICT_archived", "miscValMethod", tableName_archived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ICT_archived", "miscHighBest", tableName_archived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ICT_archived", "miscFairValueHierarchy", tableName_archived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ICT_archived", "networkMeasure1", tableName_archived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ICT_archived", "networkUnit1", tableName_archived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ICT_archived", "networkMeasure2", tableName_archived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ICT_archived", "networkUnit2", tableName_archived);
            }
            catch (Exception e)
            {
                // Any failure is only logged, so the constructor returns normally. Calls after the
                // failing one are not made, and a live-table failure skips every archived-table
                // call.
                Logger.Error(e);
            }
        }
    }
}

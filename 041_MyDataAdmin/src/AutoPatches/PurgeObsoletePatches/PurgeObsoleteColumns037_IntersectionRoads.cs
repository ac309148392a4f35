/*
 * Builds a SqlPatch whose constructor runs helper calls on IntersectionRoads and then on
 * IntersectionRoads_archived, passing the inherited SqlQueryCommand to every call. Each table
 * first goes through PatchHelper.CreateObsoleteAssetTable with a target name ending in _obsolete.
 * It then gets nineteen PatchHelperOneShot.PurgeObsoleteColumn calls naming that target. The
 * nineteen names are three five-name groups, main, apron and infill, each sharing the same
 * suffixes, followed by two network measure/unit pairs. The archived half repeats the list
 * exactly.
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
    class PurgeObsoleteColumns037_IntersectionRoads : SqlPatch
    {
        /// <summary>
        /// Parses one constant literal on each read, so the Guid is equal on every read.
        /// </summary>
        public override Guid ID
        {
            get
            {
                return new Guid("7e3bcc0d-951f-493b-b758-03b0894370a9");
            }
        }

        /// <summary>
        /// Constant text; it stays the same whatever the constructor's calls did.
        /// </summary>
        public override string Description
        {
            get
            {
                return "Purge obsolete columns from IntersectionRoads";
            }
        }
        public PurgeObsoleteColumns037_IntersectionRoads()
        {
            // Set before the try, so the value holds even if one of the helper calls throws.
            IgnoreError = false;
            try
            {
                // Used by the create call and, as the last argument, by every live-table purge
                // below, so a change here updates them all at once.
                string tableName = "IntersectionRoads_obsolete";
                PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, tableName, "IntersectionRoads");
                // Main group: main prefix with the suffixes FairValueClass, Recurrence, ValMethod,
                // HighBest and FairValueHierarchy.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "IntersectionRoads", "mainFairValueClass", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "IntersectionRoads", "mainRecurrence", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "IntersectionRoads", "mainValMethod", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "IntersectionRoads", "mainHighBest", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "IntersectionRoads", "mainFairValueHierarchy", tableName);
                // Apron group: the same five suffixes with the apron prefix.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "IntersectionRoads", "apronFairValueClass", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "IntersectionRoads", "apronRecurrence", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "IntersectionRoads", "apronValMethod", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "IntersectionRoads", "apronHighBest", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "IntersectionRoads", "apronFairValueHierarchy", tableName);
                // Infill group: the same five suffixes again, under the infill prefix.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "IntersectionRoads", "infillFairValueClass", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "IntersectionRoads", "infillRecurrence", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "IntersectionRoads", "infillValMethod", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "IntersectionRoads", "infillHighBest", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "IntersectionRoads", "infillFairValueHierarchy", tableName);
                // The networkMeasure/networkUnit pairs 1 and 2 finish the list. Five names in each
                // of the three groups plus these four gives nineteen.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "IntersectionRoads", "networkMeasure1", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "IntersectionRoads", "networkUnit1", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "IntersectionRoads", "networkMeasure2", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "IntersectionRoads", "networkUnit2", tableName);
                // Archived target, named by appending _obsolete to IntersectionRoads_archived.
                string tableName_archived = "IntersectionRoads_archived_obsolete";
                PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, tableName_archived, "IntersectionRoads_archived");
                // Same nineteen names as the live table, in the same order; adding or dropping a
                // name on only one side makes the tables differ.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "IntersectionRoads_archived", "mainFairValueClass", tableName_archived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "IntersectionRoads_archived", "mainRecurrence", tableName_archived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "IntersectionRoads_archived", "mainValMethod", tableName_archived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "IntersectionRoads_archived", "mainHighBest", tableName_archived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "IntersectionRoads_archived", "mainFairValueHierarchy", tableName_archived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "IntersectionRoads_archived", "apronFairValueClass", tableName_archived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "IntersectionRoads_archived", "apronRecurrence", tableName_archived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "IntersectionRoads_archived", "apronValMethod", tableName_archived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "IntersectionRoads_archived", "apronHighBest", tableName_archived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "IntersectionRoads_archived", "apronFairValueHierarchy", tableName_archived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "IntersectionRoads_archived", "infillFairValueClass", tableName_archived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "IntersectionRoads_archived", "infillRecurrence", tableName_archived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "IntersectionRoads_archived", "infillValMethod", tableName_archived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "IntersectionRoads_archived", "infillHighBest", tableName_archived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "IntersectionRoads_archived", "infillFairValueHierarchy", tableName_archived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "IntersectionRoads_archived", "networkMeasure1", tableName_archived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "IntersectionRoads_archived", "networkUnit1", tableName_archived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "IntersectionRoads_archived", "networkMeasure2", tableName_archived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "IntersectionRoads_archived", "networkUnit2", tableName_archived);
            }
            catch (Exception e)
            {
                // Only logs, so construction finishes normally. Every call after the failing one
                // is skipped, so a live-table failure means none of the archived-table calls run.
                Logger.Error(e);
            }
        }
    }
}

/*
 * Purges twenty-nine named columns from CarParks and then the same twenty-nine from
 * CarParks_archived, all inside the patch constructor. For each table,
 * PatchHelper.CreateObsoleteAssetTable runs once with the derived "_obsolete" name before
 * PatchHelperOneShot.PurgeObsoleteColumn is called for each column with that name. The columns
 * fall into five prefixed groups of five (pavement, pavSubbase, surface, formation, land) plus
 * four network columns, so 5 × 5 + 4 = 29. Every call shares the inherited SqlQueryCommand, and
 * the catch logs a failure without rethrowing, so construction still completes.
 */
using System;
using System.Linq;
using MyData.Components.Patch;
using System.Data.SqlClient;
using MyData.Admin.Helpers;

namespace MyData.Admin.AutoPatches.PurgeObsoletePatches
{
    /// <summary>
    /// No access modifier, so the class is internal to its assembly.
    /// </summary>
    class PurgeObsoleteColumns012_CarParks : SqlPatch
    {        
        public override Guid ID
        {
            // Parsed from the same literal on each read, so the ID never varies between reads.
            get { return new Guid("50cb216d-40ec-46a1-af54-06cbcd8ae6a4"); }
        }
        public override string Description
        {
            get { return "Purge obsolete columns from CarParks"; }
        }

        /// <summary>
        /// Each construction runs the whole sequence again: two create calls and fifty-eight purge
        /// calls.
        /// </summary>
        public PurgeObsoleteColumns012_CarParks()
        {
            // Assigned ahead of the try, so it is in place even when the first helper call fails.
            IgnoreError = false;
            // Any exception from the helper calls is caught below and not rethrown.
            try
            {
                // Evaluates to "CarParks_obsolete", the last argument for every call up to the
                // reassignment.
                string tableName = string.Format("{0}_obsolete", "CarParks");
                // Comes first because the twenty-nine purge calls that follow all pass this
                // table's name.
                PatchHelper.CreateObsoleteAssetTable(this.SqlQueryCommand, tableName, "CarParks");
                // Pavement group; the first call passes ("CarParks", "pavementFairValueClass",
                // "CarParks_obsolete"), and the suffix order FairValueClass, Recurrence,
                // ValMethod, HighBest, FairValueHierarchy repeats for each prefixed group.
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "CarParks", "pavementFairValueClass", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "CarParks", "pavementRecurrence", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "CarParks", "pavementValMethod", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "CarParks", "pavementHighBest", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "CarParks", "pavementFairValueHierarchy", tableName);
                // pavSubbase group, with the same five suffixes.
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "CarParks", "pavSubbaseFairValueClass", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "CarParks", "pavSubbaseRecurrence", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "CarParks", "pavSubbaseValMethod", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "CarParks", "pavSubbaseHighBest", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "CarParks", "pavSubbaseFairValueHierarchy", tableName);
                // Surface group, with the same five suffixes.
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "CarParks", "surfaceFairValueClass", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "CarParks", "surfaceRecurrence", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "CarParks", "surfaceValMethod", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "CarParks", "surfaceHighBest", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "CarParks", "surfaceFairValueHierarchy", tableName);
                // Formation group, with the same five suffixes.
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "CarParks", "formationFairValueClass", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "CarParks", "formationRecurrence", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "CarParks", "formationValMethod", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "CarParks", "formationHighBest", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "CarParks", "formationFairValueHierarchy", tableName);
                // Land group, the last of the five prefixed groups.
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "CarParks", "landFairValueClass", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "CarParks", "landRecurrence", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "CarParks", "landValMethod", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "CarParks", "landHighBest", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "CarParks", "landFairValueHierarchy", tableName);
                // Two unprefixed measure and unit pairs close the live list, bringing it to
                // twenty-nine columns.
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "CarParks", "networkMeasure1", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "CarParks", "networkUnit1", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "CarParks", "networkMeasure2", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "CarParks", "networkUnit2", tableName);
                
                // Rebinding gives "CarParks_archived_obsolete"; the live block's calls already
                // used the earlier value, so only the calls below see the new name.
                tableName = string.Format("{0}_obsolete", "CarParks_archived");
                // Created before any archived purge call, for the same reason as the live table.
                PatchHelper.CreateObsoleteAssetTable(this.SqlQueryCommand, tableName, "CarParks_archived");
                // The archived list mirrors the live list column for column; changing one without
                // the other leaves the two tables purged of different columns.
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "CarParks_archived", "pavementFairValueClass", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "CarParks_archived", "pavementRecurrence", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "CarParks_archived", "pavementValMethod", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "CarParks_archived", "pavementHighBest", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "CarParks_archived", "pavementFairValueHierarchy", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "CarParks_archived", "pavSubbaseFairValueClass", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "CarParks_archived", "pavSubbaseRecurrence", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "CarParks_archived", "pavSubbaseValMethod", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "CarParks_archived", "pavSubbaseHighBest", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "CarParks_archived", "pavSubbaseFairValueHierarchy", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "CarParks_archived", "surfaceFairValueClass", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "CarParks_archived", "surfaceRecurrence", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "CarParks_archived", "surfaceValMethod", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "CarParks_archived", "surfaceHighBest", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "CarParks_archived", "surfaceFairValueHierarchy", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "CarParks_archived", "formationFairValueClass", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "CarParks_archived", "formationRecurrence", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "CarParks_archived", "formationValMethod", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "CarParks_archived", "formationHighBest", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "CarParks_archived", "formationFairValueHierarchy", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "CarParks_archived", "landFairValueClass", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "CarParks_archived", "landRecurrence", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "CarParks_archived", "landValMethod", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "CarParks_archived", "landHighBest", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "CarParks_archived", "landFairValueHierarchy", tableName);
                // The archived network pairs, ending the work in the try block.
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "CarParks_archived", "networkMeasure1", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "CarParks_archived", "networkUnit1", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "CarParks_archived", "networkMeasure2", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "CarParks_archived", "networkUnit2", tableName);
            }
            catch (Exception exc)
            {
                // Logged but not rethrown, so the constructor returns normally. Calls after the
                // one that threw are skipped, which leaves the archived table untouched when the
                // failure is in the live block.
                Logger.Error(exc);
            }
        }
    }
}

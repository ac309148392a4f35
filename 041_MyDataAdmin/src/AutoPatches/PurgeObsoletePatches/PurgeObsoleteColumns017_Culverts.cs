/*
 * Builds a schema patch that creates obsolete tables for Culverts and Culverts_archived and purges
 * twenty-four named columns from each into the matching obsolete table, the largest list in this
 * set. The constructor reads SqlQueryCommand once and shares it across one creation call and
 * twenty-four purges per table: current table first, then archived. The columns form five named
 * groups, and the archived list repeats the current one exactly. The catch logs and then rethrows,
 * so a failure in any helper surfaces from the constructor itself.
 */
using System;
using System.Linq;
using MyData.Components.Patch;
using MyData.Admin.Helpers;

namespace MyData.Admin.AutoPatches.PurgeObsoletePatches
{
    /// <summary>
    /// Carries no fields; it relies on SqlPatch for IgnoreError, SqlQueryCommand and the ID and
    /// Description it overrides.
    /// </summary>
    class PurgeObsoleteColumns017_Culverts : SqlPatch
    {
        public override Guid ID
        {
            // Parsed from one fixed literal on each get, so all reads are equal; the literal
            // differs from every other patch here.
            get { return new Guid("4d1ff358-7ade-4e2d-8d75-ba3a69ecdf50"); }
        }

        public override string Description
        {
            // Returned as a constant string on each read; the text names only the current table,
            // though the constructor also purges Culverts_archived.
            get { return "Purge obsolete columns from Culverts"; }
        }

        public PurgeObsoleteColumns017_Culverts()
        {
            // Set to false; the catch below logs every exception and rethrows it, so a failure
            // stops the upgrade.
            IgnoreError = false;

            // The command instance is read once, so all fifty creation and purge calls share it
            // and reach the helpers in source order.
            var sql = SqlQueryCommand;

            try
            {
                #region Create obsoleted table, purge column and save to this table, then purge column from Culverts
                // "Culverts" plus "_obsolete". Every purge in this block names this string, so it
                // has to stay identical to the one passed when the table is created.
                string current_obsoleted_table = "Culverts_obsolete";
                PatchHelper.CreateObsoleteAssetTable(sql,current_obsoleted_table,"Culverts"); //Create table for obsoleted columns to be purged from current stable asset table
                // First group of five: the main-prefixed columns. Every group below uses the same
                // five suffixes in the same order.
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "Culverts", "mainFairValueClass", current_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "Culverts", "mainRecurrence", current_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "Culverts", "mainValMethod", current_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "Culverts", "mainHighBest", current_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "Culverts", "mainFairValueHierarchy", current_obsoleted_table);
                // Second group: the same five suffixes with a wingwall prefix. The
                // ChemicalStructures and ControlSystems patches have no wingwall or headwall
                // groups.
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "Culverts", "wingwallFairValueClass", current_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "Culverts", "wingwallRecurrence", current_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "Culverts", "wingwallValMethod", current_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "Culverts", "wingwallHighBest", current_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "Culverts", "wingwallFairValueHierarchy", current_obsoleted_table);
                // Third group: the same suffixes with a headwall prefix.
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "Culverts", "headwallFairValueClass", current_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "Culverts", "headwallRecurrence", current_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "Culverts", "headwallValMethod", current_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "Culverts", "headwallHighBest", current_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "Culverts", "headwallFairValueHierarchy", current_obsoleted_table);
                // Fourth group: the misc-prefixed five. With the three groups above, that makes
                // twenty prefixed columns.
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "Culverts", "miscFairValueClass", current_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "Culverts", "miscRecurrence", current_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "Culverts", "miscValMethod", current_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "Culverts", "miscHighBest", current_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "Culverts", "miscFairValueHierarchy", current_obsoleted_table);
                // Last are the two network measure/unit pairs, bringing the count to 5 × 4 + 4 =
                // 24 columns for this table.
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "Culverts", "networkMeasure1", current_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "Culverts", "networkUnit1", current_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "Culverts", "networkMeasure2", current_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "Culverts", "networkUnit2", current_obsoleted_table);
                //Culverts_archived
                string archived_obsoleted_table = "Culverts_archived_obsolete";
                // The archived obsolete table is "Culverts_archived" plus "_obsolete". It is
                // created only once all twenty-four current-table purges have returned without
                // throwing.
                PatchHelper.CreateObsoleteAssetTable(sql, archived_obsoleted_table, "Culverts_archived"); //Create table for obsoleted columns to be purged from archived asset table
                // The archived block repeats the same twenty-four columns in the same group order,
                // so both tables are asked to drop an identical set.
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "Culverts_archived", "mainFairValueClass", archived_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "Culverts_archived", "mainRecurrence", archived_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "Culverts_archived", "mainValMethod", archived_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "Culverts_archived", "mainHighBest", archived_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "Culverts_archived", "mainFairValueHierarchy", archived_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "Culverts_archived", "wingwallFairValueClass", archived_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "Culverts_archived", "wingwallRecurrence", archived_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "Culverts_archived", "wingwallValMethod", archived_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "Culverts_archived", "wingwallHighBest", archived_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "Culverts_archived", "wingwallFairValueHierarchy", archived_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "Culverts_archived", "headwallFairValueClass", archived_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "Culverts_archived", "headwallRecurrence", archived_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "Culverts_archived", "headwallValMethod", archived_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "Culverts_archived", "headwallHighBest", archived_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "Culverts_archived", "headwallFairValueHierarchy", archived_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "Culverts_archived", "miscFairValueClass", archived_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "Culverts_archived", "miscRecurrence", archived_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "Culverts_archived", "miscValMethod", archived_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "Culverts_archived", "miscHighBest", archived_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "Culverts_archived", "miscFairValueHierarchy", archived_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "Culverts_archived", "networkMeasure1", archived_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "Culverts_archived", "networkUnit1", archived_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "Culverts_archived", "networkMeasure2", archived_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "Culverts_archived", "networkUnit2", archived_obsoleted_table);
                #endregion

               
            }
            catch (Exception e)
            {
                // Logged, then rethrown, so a partly built command list never runs.
                Logger.Error(e);
                // A bare throw rethrows the caught exception with its original stack trace. Calls
                // after the failing one are skipped; for example, a failure on headwallRecurrence
                // leaves eleven current-table purges made and the archived block not started.
                throw;
            }

        }
    }
}

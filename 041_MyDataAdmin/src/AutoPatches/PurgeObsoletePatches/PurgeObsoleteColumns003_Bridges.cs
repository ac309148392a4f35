/*
 * Defines an SqlPatch that follows the Artworks and Bores pattern for Bridges, with a much longer
 * column list. Its constructor calls PatchHelper.CreateObsoleteAssetTable for Bridges with
 * Bridges_obsolete, then PatchHelperOneShot.PurgeObsoleteColumn once per name. It then repeats
 * both steps for Bridges_archived with Bridges_archived_obsolete. Each table gets thirty-four
 * names: six prefixes (superStr, subStr, culvert, rail, surface, misc) times five suffixes, plus
 * four network names. All calls share the inherited SqlQueryCommand and run in order during
 * construction. An exception is logged and not rethrown, so the object is still created and later
 * calls are skipped.
 */
namespace MyData.Admin.AutoPatches.PurgeObsoletePatches
{
    using System;
    using System.Data.SqlClient;
    using System.Windows.Forms;

    using Cysalix.Common;
    using Cysalix.Controls;

    using MyData.Admin.Helpers;
    using MyData.Components.Patch;
    using MyData.Data;

    /// <summary>
    /// Only the ID, Description and constructor are declared, so adding a column means adding one
    /// call in each of the two lists in the constructor.
    /// </summary>
    internal class PurgeObsoleteColumns003_Bridges : SqlPatch
    {
        /// <summary>
        /// A fixed literal, so every read returns an equal Guid, distinct from the two sibling
        /// patches.
        /// </summary>
        public override Guid ID
        {
            get { return new Guid("667c92d6-1014-4dcf-b112-66a1e5395bff"); }
        }

        /// <summary>
        /// Constant text, the same on every read.
        /// </summary>
        public override string Description
        {
            get { return "Purge obsolete columns from Bridges"; }
        }

        /// <summary>
        /// Creating an instance runs all sixty-eight purge calls and both create calls, as long as
        /// none of them throws.
        /// </summary>
        public PurgeObsoleteColumns003_Bridges()
        {
            // Assigned before the try block, so it is set before any helper call can fail.
            IgnoreError = false;

            try
            {
                // One variable feeds the create call and all thirty-four live purge calls, so the
                // companion name cannot drift between them.
                var obsTable = "Bridges_obsolete";

                // Runs first, so every purge call for Bridges receives a companion name already
                // passed to this create call.
                PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, obsTable, "Bridges");
                
                // Remove old columns.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Bridges", "superStrFairValueClass", obsTable);
                // Each prefix group lists the same five suffixes in the same order:
                // FairValueClass, Recurrence, ValMethod, HighBest and FairValueHierarchy; superStr
                // is the first of six such groups.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Bridges", "superStrRecurrence", obsTable);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Bridges", "superStrValMethod", obsTable);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Bridges", "superStrHighBest", obsTable);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Bridges", "superStrFairValueHierarchy", obsTable);
                
                // subStr is the second prefix group, and it follows the same five-suffix order as
                // superStr.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Bridges", "subStrFairValueClass", obsTable);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Bridges", "subStrRecurrence", obsTable);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Bridges", "subStrValMethod", obsTable);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Bridges", "subStrHighBest", obsTable);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Bridges", "subStrFairValueHierarchy", obsTable);

                // The culvert group, third of six, follows the same five suffixes.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Bridges", "culvertFairValueClass", obsTable);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Bridges", "culvertRecurrence", obsTable);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Bridges", "culvertValMethod", obsTable);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Bridges", "culvertHighBest", obsTable);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Bridges", "culvertFairValueHierarchy", obsTable);

                // The rail group, fourth of six, follows the same five suffixes.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Bridges", "railFairValueClass", obsTable);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Bridges", "railRecurrence", obsTable);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Bridges", "railValMethod", obsTable);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Bridges", "railHighBest", obsTable);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Bridges", "railFairValueHierarchy", obsTable);

                // The surface group, fifth of six, follows the same five suffixes.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Bridges", "surfaceFairValueClass", obsTable);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Bridges", "surfaceRecurrence", obsTable);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Bridges", "surfaceValMethod", obsTable);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Bridges", "surfaceHighBest", obsTable);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Bridges", "surfaceFairValueHierarchy", obsTable);
                
                // misc is the last prefix group and the only prefix shared with the Artworks and
                // Bores patches.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Bridges", "miscFairValueClass", obsTable);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Bridges", "miscRecurrence", obsTable);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Bridges", "miscValMethod", obsTable);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Bridges", "miscHighBest", obsTable);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Bridges", "miscFairValueHierarchy", obsTable);

                // The network group has four names, as two numbered measure and unit pairs,
                // matching the network group in the sibling patches.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Bridges", "networkMeasure1", obsTable);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Bridges", "networkUnit1", obsTable);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Bridges", "networkMeasure2", obsTable);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Bridges", "networkUnit2", obsTable);

                // The archived table gets its own companion name, and this pass is reached only
                // after every live call above has returned without throwing.
                var obsTableArchived = "Bridges_archived_obsolete";
                // Called before the archived purge calls that are passed the same companion name.
                PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, obsTableArchived, "Bridges_archived");
                // The archived list repeats the live list group by group: 6 × 5 + 4 = 34 names.
                // Nothing checks the two lists against each other, so an edit must be made in
                // both.
                PatchHelperOneShot.PurgeObsoleteColumn(
                    SqlQueryCommand, "Bridges_archived", "superStrFairValueClass", obsTableArchived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Bridges_archived", "superStrRecurrence", obsTableArchived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Bridges_archived", "superStrValMethod", obsTableArchived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Bridges_archived", "superStrHighBest", obsTableArchived);
                PatchHelperOneShot.PurgeObsoleteColumn(
                    SqlQueryCommand, "Bridges_archived", "superStrFairValueHierarchy", obsTableArchived);
                
                // subStr group for the archived table, in the same suffix order as the live list.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Bridges_archived", "subStrFairValueClass", obsTableArchived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Bridges_archived", "subStrRecurrence", obsTableArchived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Bridges_archived", "subStrValMethod", obsTableArchived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Bridges_archived", "subStrHighBest", obsTableArchived);
                PatchHelperOneShot.PurgeObsoleteColumn(
                    SqlQueryCommand, "Bridges_archived", "subStrFairValueHierarchy", obsTableArchived);

                // culvert group for the archived table.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Bridges_archived", "culvertFairValueClass", obsTableArchived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Bridges_archived", "culvertRecurrence", obsTableArchived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Bridges_archived", "culvertValMethod", obsTableArchived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Bridges_archived", "culvertHighBest", obsTableArchived);
                PatchHelperOneShot.PurgeObsoleteColumn(
                    SqlQueryCommand, "Bridges_archived", "culvertFairValueHierarchy", obsTableArchived);

                // rail group for the archived table.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Bridges_archived", "railFairValueClass", obsTableArchived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Bridges_archived", "railRecurrence", obsTableArchived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Bridges_archived", "railValMethod", obsTableArchived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Bridges_archived", "railHighBest", obsTableArchived);
                PatchHelperOneShot.PurgeObsoleteColumn(
                    SqlQueryCommand, "Bridges_archived", "railFairValueHierarchy", obsTableArchived);

                // surface group for the archived table.
                PatchHelperOneShot.PurgeObsoleteColumn(
                    SqlQueryCommand, "Bridges_archived", "surfaceFairValueClass", obsTableArchived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Bridges_archived", "surfaceRecurrence", obsTableArchived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Bridges_archived", "surfaceValMethod", obsTableArchived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Bridges_archived", "surfaceHighBest", obsTableArchived);
                PatchHelperOneShot.PurgeObsoleteColumn(
                    SqlQueryCommand, "Bridges_archived", "surfaceFairValueHierarchy", obsTableArchived);

                // misc group for the archived table.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Bridges_archived", "miscFairValueClass", obsTableArchived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Bridges_archived", "miscRecurrence", obsTableArchived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Bridges_archived", "miscValMethod", obsTableArchived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Bridges_archived", "miscHighBest", obsTableArchived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Bridges_archived", "miscFairValueHierarchy", obsTableArchived);

                // The four network names end the archived list, as they end the live list.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Bridges_archived", "networkMeasure1", obsTableArchived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Bridges_archived", "networkUnit1", obsTableArchived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Bridges_archived", "networkMeasure2", obsTableArchived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Bridges_archived", "networkUnit2", obsTableArchived);
            }
            catch (Exception e)
            {
                // The exception is only logged: the constructor returns normally, and any calls
                // after the failing one, including the whole archived pass if the live pass
                // failed, do not run.
                Logger.Error(e);
            }
        }
    }
}

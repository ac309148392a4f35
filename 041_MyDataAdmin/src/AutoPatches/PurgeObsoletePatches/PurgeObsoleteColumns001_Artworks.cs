/*
 * Defines an SqlPatch whose constructor works through two tables in turn, Artworks and then
 * Artworks_archived. For each table it first calls PatchHelper.CreateObsoleteAssetTable with a
 * companion table name. It then calls PatchHelperOneShot.PurgeObsoleteColumn once per listed
 * column, passing that same companion name. Both tables get the same fourteen names: five with the
 * artwork prefix, five with the misc prefix and four network measure and unit names. All calls
 * share the inherited SqlQueryCommand and run in source order, so a throw stops every later call
 * and nothing here undoes the calls that already ran.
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
    /// Besides the ID and Description overrides, the class has only its constructor, so all of its
    /// behaviour is in the fixed call sequence there.
    /// </summary>
    internal class PurgeObsoleteColumns001_Artworks : SqlPatch
    {
        /// <summary>
        /// Each read parses the same literal, so every read and every instance yield an equal Guid;
        /// the Bores and Bridges patches use different literals.
        /// </summary>
        public override Guid ID
        {
            get { return new Guid("5f8ac76f-92da-4ae8-903c-fca776a35402"); }
        }

        /// <summary>
        /// Constant text, returned unchanged on every read.
        /// </summary>
        public override string Description
        {
            get { return "Purge obsolete columns from Artworks"; }
        }

        /// <summary>
        /// All database calls happen here, so they all run as soon as an instance is constructed;
        /// no other method in this class runs them.
        /// </summary>
        public PurgeObsoleteColumns001_Artworks()
        {
            // Set to false here, so the catch below logs every exception raised in this
            // constructor and then passes it on.
            IgnoreError = false;

            try
            {
                // One variable holds the companion name, so the create call and all fourteen purge
                // calls for Artworks are guaranteed to receive the same string.
                var obsTable = "Artworks_obsolete";

                // Runs before any purge call, so every PurgeObsoleteColumn below receives a
                // companion name that has already been passed to this create call.
                PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, obsTable, "Artworks");

                // Remove old columns.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Artworks", "artworkFairValueClass", obsTable);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Artworks", "artworkRecurrence", obsTable);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Artworks", "artworkValMethod", obsTable);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Artworks", "artworkHighBest", obsTable);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Artworks", "artworkFairValueHierarchy", obsTable);
                
                // The misc group reuses the five suffixes of the artwork group above:
                // FairValueClass, Recurrence, ValMethod, HighBest and FairValueHierarchy.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Artworks", "miscFairValueClass", obsTable);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Artworks", "miscRecurrence", obsTable);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Artworks", "miscValMethod", obsTable);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Artworks", "miscHighBest", obsTable);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Artworks", "miscFairValueHierarchy", obsTable);

                // The network group breaks the pattern: four names, as two numbered measure and
                // unit pairs, with no fair-value suffixes.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Artworks", "networkMeasure1", obsTable);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Artworks", "networkUnit1", obsTable);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Artworks", "networkMeasure2", obsTable);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Artworks", "networkUnit2", obsTable);

                // The archived table gets its own companion name and create call rather than
                // reusing obsTable. These calls run only if every live-table call above returned
                // without throwing.
                var obsTableArchived = "Artworks_archived_obsolete";
                PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, obsTableArchived, "Artworks_archived");
                // This list is kept in step with the live list by hand, with the same fourteen
                // names in the same groups; a name added above but not here is never passed for
                // Artworks_archived.
                PatchHelperOneShot.PurgeObsoleteColumn(
                    SqlQueryCommand, "Artworks_archived", "artworkFairValueClass", obsTableArchived);
                PatchHelperOneShot.PurgeObsoleteColumn(
                    SqlQueryCommand, "Artworks_archived", "artworkRecurrence", obsTableArchived);
                PatchHelperOneShot.PurgeObsoleteColumn(
                    SqlQueryCommand, "Artworks_archived", "artworkValMethod", obsTableArchived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Artworks_archived", "artworkHighBest", obsTableArchived);
                PatchHelperOneShot.PurgeObsoleteColumn(
                    SqlQueryCommand, "Artworks_archived", "artworkFairValueHierarchy", obsTableArchived);
                
                PatchHelperOneShot.PurgeObsoleteColumn(
                    SqlQueryCommand, "Artworks_archived", "miscFairValueClass", obsTableArchived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Artworks_archived", "miscRecurrence", obsTableArchived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Artworks_archived", "miscValMethod", obsTableArchived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Artworks_archived", "miscHighBest", obsTableArchived);
                PatchHelperOneShot.PurgeObsoleteColumn(
                    SqlQueryCommand, "Artworks_archived", "miscFairValueHierarchy", obsTableArchived);

                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Artworks_archived", "networkMeasure1", obsTableArchived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Artworks_archived", "networkUnit1", obsTableArchived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Artworks_archived", "networkMeasure2", obsTableArchived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Artworks_archived", "networkUnit2", obsTableArchived);
                
            }
            catch (Exception e)
            {
                // The failure is logged and then rethrown, so the upgrade does not treat this
                // patch as applied.
                Logger.Error(e);
                // A bare throw keeps the original stack trace, which would be lost with throw e.
                throw;
            }
        }
    }
}

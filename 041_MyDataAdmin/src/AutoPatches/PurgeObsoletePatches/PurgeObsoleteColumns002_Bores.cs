/*
 * Defines an SqlPatch that follows the Artworks patch pattern for Bores. Its constructor calls
 * PatchHelper.CreateObsoleteAssetTable for Bores with Bores_obsolete, then
 * PatchHelperOneShot.PurgeObsoleteColumn for fourteen names, then does the same for Bores_archived
 * with Bores_archived_obsolete. The fourteen names are identical on both tables: five with the
 * bore prefix, five with the misc prefix and four network measure and unit names. Calls run in
 * order on the inherited SqlQueryCommand during construction. Unlike the Artworks patch, an
 * exception is logged and not rethrown, so construction still completes after a failure.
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

    internal class PurgeObsoleteColumns002_Bores : SqlPatch
    {
        /// <summary>
        /// Each read parses the same literal, so the value never varies; it differs from the
        /// Artworks and Bridges literals.
        /// </summary>
        public override Guid ID
        {
            get { return new Guid("5e5a4f1e-7323-4918-9f42-778becc4f6fd"); }
        }

        public override string Description
        {
            get { return "Purge obsolete columns from Bores"; }
        }

        /// <summary>
        /// Construction alone runs every helper call below, in the order written.
        /// </summary>
        public PurgeObsoleteColumns002_Bores()
        {
            // It is assigned before the try block, so it is already false when the first helper
            // call runs.
            IgnoreError = false;

            try
            {
                // Shared by the create call and all fourteen live-table purge calls.
                var obsTable = "Bores_obsolete";

                // Called before any purge call that is passed the same companion name.
                PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, obsTable, "Bores");

                // Remove old columns.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Bores", "boreFairValueClass", obsTable);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Bores", "boreRecurrence", obsTable);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Bores", "boreValMethod", obsTable);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Bores", "boreHighBest", obsTable);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Bores", "boreFairValueHierarchy", obsTable);
                
                // The misc group reuses the five suffixes of the bore group: FairValueClass,
                // Recurrence, ValMethod, HighBest and FairValueHierarchy.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Bores", "miscFairValueClass", obsTable);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Bores", "miscRecurrence", obsTable);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Bores", "miscValMethod", obsTable);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Bores", "miscHighBest", obsTable);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Bores", "miscFairValueHierarchy", obsTable);

                // The network group has four names, two numbered measure and unit pairs, and no
                // fair-value suffixes.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Bores", "networkMeasure1", obsTable);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Bores", "networkUnit1", obsTable);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Bores", "networkMeasure2", obsTable);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Bores", "networkUnit2", obsTable);

                // The archived pass starts only after all fourteen live calls return without
                // throwing, and it uses its own companion name.
                var obsTableArchived = "Bores_archived_obsolete";
                PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, obsTableArchived, "Bores_archived");
                // This list must match the live list name for name, since nothing derives one list
                // from the other.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Bores_archived", "boreFairValueClass", obsTableArchived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Bores_archived", "boreRecurrence", obsTableArchived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Bores_archived", "boreValMethod", obsTableArchived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Bores_archived", "boreHighBest", obsTableArchived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Bores_archived", "boreFairValueHierarchy", obsTableArchived);
                
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Bores_archived", "miscFairValueClass", obsTableArchived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Bores_archived", "miscRecurrence", obsTableArchived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Bores_archived", "miscValMethod", obsTableArchived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Bores_archived", "miscHighBest", obsTableArchived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Bores_archived", "miscFairValueHierarchy", obsTableArchived);

                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Bores_archived", "networkMeasure1", obsTableArchived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Bores_archived", "networkUnit1", obsTableArchived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Bores_archived", "networkMeasure2", obsTableArchived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Bores_archived", "networkUnit2", obsTableArchived);
            }
            catch (Exception e)
            {
                // The exception is logged but not rethrown, so the constructor returns normally
                // and every call after the failing one is skipped.
                Logger.Error(e);
            }
        }
    }
}

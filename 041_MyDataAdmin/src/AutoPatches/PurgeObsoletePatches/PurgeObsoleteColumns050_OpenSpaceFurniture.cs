/*
 * Purges the same nine columns from OpenSpaceFurniture and from OpenSpaceFurniture_archived. For
 * each table, CreateObsoleteAssetTable is first called with a target name built by appending
 * "_obsolete". PurgeObsoleteColumn then receives the source table, one column name and that
 * target, once per column. Everything runs inside the constructor through the inherited
 * SqlQueryCommand, live table first and archived table second. A thrown exception stops the
 * remaining calls and is written to the log instead of propagating.
 */
using System;
using DevExpress.Xpo;
using MyData.Components.Patch;
using MyData.Admin.Helpers;

namespace MyData.Admin.AutoPatches.PurgeObsoletePatches
{
    /// <summary>
    /// Internal by default; it derives from SqlPatch and supplies its own ID and Description.
    /// </summary>
    class PurgeObsoleteColumns050_OpenSpaceFurniture : SqlPatch
    {
        /// <summary>
        /// Built from a constant string each time, so the value never varies between reads and
        /// differs from the IDs of the neighbouring purge patches.
        /// </summary>
        public override Guid ID { get { return new Guid("615f73d8-f7a0-442c-bbe3-f118726cca4f"); } }
        /// <summary>
        /// Mentions only OpenSpaceFurniture, while the constructor also works on the _archived
        /// table.
        /// </summary>
        public override string Description
        {
            get { return "Purge obsolete columns from OpenSpaceFurniture"; }
        }

        public PurgeObsoleteColumns050_OpenSpaceFurniture()
        {
            // Assigned outside the try block, so the value stays set even if a later helper call
            // fails.
            IgnoreError = false;
            try
            {
                // Shared by the create call and all nine purge calls for the live table; keeping
                // it in one variable keeps those ten calls aimed at the same target.
                string tableName = "OpenSpaceFurniture_obsolete";
                PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, tableName, "OpenSpaceFurniture");
                // Order is significant only for failure: a throw here skips every later column and
                // the archived section.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "OpenSpaceFurniture", "FairValueClass", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "OpenSpaceFurniture", "Recurrence", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "OpenSpaceFurniture", "ValMethod", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "OpenSpaceFurniture", "HighBest", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "OpenSpaceFurniture", "FairValueHierarchy", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "OpenSpaceFurniture", "networkMeasure1", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "OpenSpaceFurniture", "networkUnit1", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "OpenSpaceFurniture", "networkMeasure2", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "OpenSpaceFurniture", "networkUnit2", tableName);


                // A separate target for the archived table, e.g. "OpenSpaceFurniture_archived"
                // maps to "OpenSpaceFurniture_archived_obsolete", so the two sets of columns do
                // not share a table.
                string tableName2 = "OpenSpaceFurniture_archived_obsolete";
                // Executes only after every live-table call has returned normally.
                PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, tableName2, "OpenSpaceFurniture_archived");
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "OpenSpaceFurniture_archived", "FairValueClass", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "OpenSpaceFurniture_archived", "Recurrence", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "OpenSpaceFurniture_archived", "ValMethod", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "OpenSpaceFurniture_archived", "HighBest", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "OpenSpaceFurniture_archived", "FairValueHierarchy", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "OpenSpaceFurniture_archived", "networkMeasure1", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "OpenSpaceFurniture_archived", "networkUnit1", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "OpenSpaceFurniture_archived", "networkMeasure2", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "OpenSpaceFurniture_archived", "networkUnit2", tableName2);
            }
            catch (Exception ex)
            {
                // The static SqlPatch logger records the exception and it is swallowed, so the
                // constructor finishes normally; earlier calls in the sequence are not reverted by
                // this code.
                SqlPatch.Logger.Error(ex);
            }
        }

    }
}

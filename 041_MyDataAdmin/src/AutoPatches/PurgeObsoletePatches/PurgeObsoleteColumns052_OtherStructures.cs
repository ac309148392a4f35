/*
 * Purges nine columns from OtherStructures and from OtherStructures_archived, the live table
 * first. For each table, CreateObsoleteAssetTable is called with the source name and a target
 * named by appending "_obsolete". PurgeObsoleteColumn is then called for each column with the
 * source, the column and that target. The sequence runs in the constructor over the
 * SqlQueryCommand inherited from SqlPatch. An exception at any step stops the rest and is only
 * logged.
 */
using System;
using DevExpress.Xpo;
using MyData.Components.Patch;
using MyData.Admin.Helpers;

namespace MyData.Admin.AutoPatches.PurgeObsoletePatches
{
    /// <summary>
    /// No access modifier, so internal; derives from SqlPatch and overrides ID and Description.
    /// </summary>
    class PurgeObsoleteColumns052_OtherStructures : SqlPatch
    {
        /// <summary>
        /// Parsed from a constant on each access, giving the same value every time and one distinct
        /// from the other purge patches' IDs.
        /// </summary>
        public override Guid ID { get { return new Guid("0b5b31d2-2126-435f-906c-4f6cfc72da88"); } }
        /// <summary>
        /// Describes only the live table, though the archived table is handled by the same
        /// constructor.
        /// </summary>
        public override string Description
        {
            get { return "Purge obsolete columns from OtherStructures"; }
        }

        public PurgeObsoleteColumns052_OtherStructures()
        {
            // Set before the try, so it holds even if the helper calls throw.
            IgnoreError = false;
            try
            {
                // "OtherStructures" plus "_obsolete"; one variable feeds the create call and every
                // live-table purge call so they all use the same target.
                string tableName = "OtherStructures_obsolete";
                PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, tableName, "OtherStructures");
                // Executed in listed order; a throw here or later skips all following columns and
                // the archived section.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "OtherStructures", "FairValueClass", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "OtherStructures", "Recurrence", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "OtherStructures", "ValMethod", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "OtherStructures", "HighBest", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "OtherStructures", "FairValueHierarchy", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "OtherStructures", "networkMeasure1", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "OtherStructures", "networkUnit1", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "OtherStructures", "networkMeasure2", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "OtherStructures", "networkUnit2", tableName);


                // A distinct target per table, e.g. "OtherStructures_archived" goes to
                // "OtherStructures_archived_obsolete" rather than to tableName.
                string tableName2 = "OtherStructures_archived_obsolete";
                // Runs only if all nine live-table purge calls returned without an exception.
                PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, tableName2, "OtherStructures_archived");
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "OtherStructures_archived", "FairValueClass", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "OtherStructures_archived", "Recurrence", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "OtherStructures_archived", "ValMethod", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "OtherStructures_archived", "HighBest", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "OtherStructures_archived", "FairValueHierarchy", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "OtherStructures_archived", "networkMeasure1", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "OtherStructures_archived", "networkUnit1", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "OtherStructures_archived", "networkMeasure2", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "OtherStructures_archived", "networkUnit2", tableName2);
            }
            catch (Exception ex)
            {
                // Swallowed after logging through SqlPatch's static logger, so the constructor
                // returns normally and the caller cannot tell the sequence stopped early;
                // completed calls are not rolled back here.
                SqlPatch.Logger.Error(ex);
            }
        }

    }
}

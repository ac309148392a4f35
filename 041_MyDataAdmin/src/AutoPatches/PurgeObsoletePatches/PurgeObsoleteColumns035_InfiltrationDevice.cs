/*
 * Builds a SqlPatch whose constructor handles InfiltrationDevice and then
 * InfiltrationDevice_archived, passing the inherited SqlQueryCommand to every helper. For each
 * table it calls PatchHelper.CreateObsoleteAssetTable with a target name ending in _obsolete. It
 * then makes nine PatchHelperOneShot.PurgeObsoleteColumn calls that name that target.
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
    class PurgeObsoleteColumns035_InfiltrationDevice : SqlPatch
    {
        /// <summary>
        /// The literal is parsed on each read, so every read returns an equal Guid.
        /// </summary>
        public override Guid ID
        {
            get
            {
                return new Guid("aa00298c-92c1-4d75-8e11-c154ece25633");
            }

        }

        public override string Description
        {
            get
            {
                return "Purge obsolete columns from InfiltrationDevice";
            }
        }
        public PurgeObsoleteColumns035_InfiltrationDevice()
        {
            // Set ahead of the try, so it is assigned even if a helper below throws.
            IgnoreError = false;
            try
            {
                // Passed to the create call and as the last argument of each live-table purge, so
                // all of them share one target name.
                string tableName = "InfiltrationDevice_obsolete";
                PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, tableName, "InfiltrationDevice");
                // The first five names carry no prefix: FairValueClass, Recurrence, ValMethod,
                // HighBest and FairValueHierarchy. The network measure/unit pairs 1 and 2 follow.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "InfiltrationDevice", "FairValueClass", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "InfiltrationDevice", "Recurrence", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "InfiltrationDevice", "ValMethod", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "InfiltrationDevice", "HighBest", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "InfiltrationDevice", "FairValueHierarchy", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "InfiltrationDevice", "networkMeasure1", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "InfiltrationDevice", "networkUnit1", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "InfiltrationDevice", "networkMeasure2", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "InfiltrationDevice", "networkUnit2", tableName);
                // Target for the archived table, built by adding _obsolete to
                // InfiltrationDevice_archived.
                string tableName_archived = "InfiltrationDevice_archived_obsolete";
                PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, tableName_archived, "InfiltrationDevice_archived");
                // Repeats the nine live-table names in the same order.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "InfiltrationDevice_archived", "FairValueClass", tableName_archived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "InfiltrationDevice_archived", "Recurrence", tableName_archived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "InfiltrationDevice_archived", "ValMethod", tableName_archived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "InfiltrationDevice_archived", "HighBest", tableName_archived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "InfiltrationDevice_archived", "FairValueHierarchy", tableName_archived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "InfiltrationDevice_archived", "networkMeasure1", tableName_archived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "InfiltrationDevice_archived", "networkUnit1", tableName_archived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "InfiltrationDevice_archived", "networkMeasure2", tableName_archived);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "InfiltrationDevice_archived", "networkUnit2", tableName_archived);
            }
            catch (Exception e)
            {
                // Exceptions are logged and not rethrown, so construction succeeds. Calls after
                // the failing one are skipped, including the whole archived half when a live-table
                // step fails.
                Logger.Error(e);
            }
        }
    }
}

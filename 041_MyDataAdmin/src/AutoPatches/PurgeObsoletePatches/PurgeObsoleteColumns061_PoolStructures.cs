/*
 * Builds a SqlPatch whose constructor does all of its work through the inherited SqlQueryCommand.
 * The work covers PoolStructures first and then PoolStructures_archived. For each table it first
 * calls PatchHelper.CreateObsoleteAssetTable with a matching _obsolete table name. It then calls
 * PatchHelperOneShot.PurgeObsoleteColumn once for each of fourteen columns, passing that name as
 * the last argument. ID and Description return constants, and any exception from the helper calls
 * is caught and passed to Logger.Error.
 */
using MyData.Admin.Helpers;
using MyData.Components.Patch;
using System;
using System.Linq;

namespace MyData.Admin.AutoPatches.PurgeObsoletePatches
{
    class PurgeObsoleteColumns061_PoolStructures : SqlPatch
    {
        /// <summary>
        /// A new Guid is parsed from the same constant string on every read, so the value never
        /// changes between reads; editing the string gives the patch a different identity.
        /// </summary>
        public override Guid ID
        {
            get { return new Guid("aac4846e-db25-443d-9148-720b819b34e0"); }
        }

        public override string Description
        {
            get { return "Purge obsolete columns from PoolStructures"; }
        }

        /// <summary>
        /// base() runs before this body, so whatever SqlPatch prepares, SqlQueryCommand included,
        /// is in place before the helper calls below use it.
        /// </summary>
        public PurgeObsoleteColumns061_PoolStructures()
            : base()
        {
            // Assigned before the try block, so it is set even when a later helper call throws.
            IgnoreError = false;

            try
            {
                // One name serves the create call and all fourteen purge calls below; changing it
                // in one place only would point them at different tables.
                string tableName = "PoolStructures_obsolete";
                // Runs before the purge calls that take tableName as their last argument.
                PatchHelper.CreateObsoleteAssetTable(this.SqlQueryCommand, tableName, "PoolStructures");

                // The columns come in three groups: five structure* and five lining* columns with
                // matching suffixes, then four network* columns, fourteen in all.
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "PoolStructures", "structureFairValueClass", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "PoolStructures", "structureRecurrence", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "PoolStructures", "structureValMethod", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "PoolStructures", "structureHighBest", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "PoolStructures", "structureFairValueHierarchy", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "PoolStructures", "liningFairValueClass", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "PoolStructures", "liningRecurrence", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "PoolStructures", "liningValMethod", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "PoolStructures", "liningHighBest", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "PoolStructures", "liningFairValueHierarchy", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "PoolStructures", "networkMeasure1", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "PoolStructures", "networkUnit1", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "PoolStructures", "networkMeasure2", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "PoolStructures", "networkUnit2", tableName);


                // The archived table gets its own obsolete table, built the same way; the fourteen
                // calls below repeat the column list above in the same order.
                string tableNameArchived = "PoolStructures_archived_obsolete";
                PatchHelper.CreateObsoleteAssetTable(this.SqlQueryCommand, tableNameArchived, "PoolStructures_archived");

                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "PoolStructures_archived", "structureFairValueClass", tableNameArchived);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "PoolStructures_archived", "structureRecurrence", tableNameArchived);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "PoolStructures_archived", "structureValMethod", tableNameArchived);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "PoolStructures_archived", "structureHighBest", tableNameArchived);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "PoolStructures_archived", "structureFairValueHierarchy", tableNameArchived);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "PoolStructures_archived", "liningFairValueClass", tableNameArchived);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "PoolStructures_archived", "liningRecurrence", tableNameArchived);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "PoolStructures_archived", "liningValMethod", tableNameArchived);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "PoolStructures_archived", "liningHighBest", tableNameArchived);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "PoolStructures_archived", "liningFairValueHierarchy", tableNameArchived);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "PoolStructures_archived", "networkMeasure1", tableNameArchived);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "PoolStructures_archived", "networkUnit1", tableNameArchived);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "PoolStructures_archived", "networkMeasure2", tableNameArchived);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "PoolStructures_archived", "networkUnit2", tableNameArchived);
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, so construction still completes. Calls
                // after the one that threw are skipped, so a failure in the first block also skips
                // the whole archived block.
                Logger.Error(ex);
            }
        }
    }
}

/*
 * Builds a SqlPatch that does its work in the constructor, first for Property and then for
 * Property_archived. For each table it calls PatchHelper.CreateObsoleteAssetTable with an
 * _obsolete table name. It then makes fourteen PatchHelperOneShot.PurgeObsoleteColumn calls that
 * all use the inherited SqlQueryCommand and that same name. Exceptions from any of these calls are
 * caught and logged instead of leaving the constructor.
 */
using MyData.Admin.Helpers;
using MyData.Components.Patch;
using System;
using System.Linq;

namespace MyData.Admin.AutoPatches.PurgeObsoletePatches
{
    class PurgeObsoleteColumns062_Property : SqlPatch
    {
        /// <summary>
        /// Parsed from a constant string on each get, so every read yields the same identifier; a
        /// different string would identify a different patch.
        /// </summary>
        public override Guid ID
        {
            get { return new Guid("932f1173-5ba1-4865-8a29-021d3fa871da"); }
        }

        public override string Description
        {
            get { return "Purge obsolete columns from Property"; }
        }

        /// <summary>
        /// The base constructor runs first, so SqlQueryCommand comes from SqlPatch before any
        /// helper call below receives it.
        /// </summary>
        public PurgeObsoleteColumns062_Property()
            : base()
        {
            // Set outside the try, so the assignment holds whether or not the calls below throw.
            IgnoreError = false;

            try
            {
                // Reused by the create call and every purge call in this block; all fifteen calls
                // must agree on it.
                string tableName = "Property_obsolete";
                PatchHelper.CreateObsoleteAssetTable(this.SqlQueryCommand, tableName, "Property");

                // Five main* columns and five land* columns share the same five suffixes, followed
                // by four network* columns, fourteen per table.
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "Property", "mainFairValueClass", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "Property", "mainRecurrence", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "Property", "mainValMethod", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "Property", "mainHighBest", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "Property", "mainFairValueHierarchy", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "Property", "landFairValueClass", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "Property", "landRecurrence", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "Property", "landValMethod", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "Property", "landHighBest", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "Property", "landFairValueHierarchy", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "Property", "networkMeasure1", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "Property", "networkUnit1", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "Property", "networkMeasure2", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "Property", "networkUnit2", tableName);


                // The archived table gets a separate obsolete table, and the calls below list the
                // same fourteen columns in the same order as above.
                string tableNameArchived = "Property_archived_obsolete";
                PatchHelper.CreateObsoleteAssetTable(this.SqlQueryCommand, tableNameArchived, "Property_archived");

                // Example: this call passes Property_archived, mainFairValueClass and
                // Property_archived_obsolete, mirroring the first call of the previous block.
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "Property_archived", "mainFairValueClass", tableNameArchived);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "Property_archived", "mainRecurrence", tableNameArchived);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "Property_archived", "mainValMethod", tableNameArchived);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "Property_archived", "mainHighBest", tableNameArchived);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "Property_archived", "mainFairValueHierarchy", tableNameArchived);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "Property_archived", "landFairValueClass", tableNameArchived);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "Property_archived", "landRecurrence", tableNameArchived);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "Property_archived", "landValMethod", tableNameArchived);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "Property_archived", "landHighBest", tableNameArchived);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "Property_archived", "landFairValueHierarchy", tableNameArchived);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "Property_archived", "networkMeasure1", tableNameArchived);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "Property_archived", "networkUnit1", tableNameArchived);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "Property_archived", "networkMeasure2", tableNameArchived);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "Property_archived", "networkUnit2", tableNameArchived);
            }
            catch (Exception ex)
            {
                // Logged, not rethrown: the constructor returns normally, and every call after the
                // one that failed is left unmade, including the archived block when the failure is
                // earlier.
                Logger.Error(ex);
            }
        }
    }
}

/*
 * Builds a SqlPatch whose constructor handles Riverbanks and then Riverbanks_archived through the
 * inherited SqlQueryCommand. For each table it calls PatchHelper.CreateObsoleteAssetTable with an
 * _obsolete table name. Nine PatchHelperOneShot.PurgeObsoleteColumn calls then pass that name.
 * Exceptions are caught and logged.
 */
using MyData.Admin.Helpers;
using MyData.Components.Patch;
using System;
using System.Linq;

namespace MyData.Admin.AutoPatches.PurgeObsoletePatches
{
    class PurgeObsoleteColumns064_Riverbanks : SqlPatch
    {
        public override Guid ID
        {
            // Every read parses the same constant string, giving one fixed identifier; a changed
            // string means a different patch.
            get { return new Guid("801ef398-547d-45a0-9ba1-f2139f000926"); }
        }

        public override string Description
        {
            get { return "Purge obsolete columns from Riverbanks"; }
        }

        /// <summary>
        /// base() runs first, so SqlQueryCommand is available to every helper call in this body.
        /// </summary>
        public PurgeObsoleteColumns064_Riverbanks()
            : base()
        {
            IgnoreError = false;

            try
            {
                // Shared by the create call and the nine purge calls below; they must all use this
                // value.
                string tableName = "Riverbanks_obsolete";
                PatchHelper.CreateObsoleteAssetTable(this.SqlQueryCommand, tableName, "Riverbanks");

                // Only one prefixed group here: five main* columns, then the four network*
                // columns, nine per table.
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "Riverbanks", "mainFairValueClass", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "Riverbanks", "mainRecurrence", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "Riverbanks", "mainValMethod", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "Riverbanks", "mainHighBest", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "Riverbanks", "mainFairValueHierarchy", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "Riverbanks", "networkMeasure1", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "Riverbanks", "networkUnit1", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "Riverbanks", "networkMeasure2", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "Riverbanks", "networkUnit2", tableName);


                // The archived table gets its own obsolete table, and the calls below repeat the
                // nine columns above in the same order.
                string tableNameArchived = "Riverbanks_archived_obsolete";
                PatchHelper.CreateObsoleteAssetTable(this.SqlQueryCommand, tableNameArchived, "Riverbanks_archived");

                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "Riverbanks_archived", "mainFairValueClass", tableNameArchived);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "Riverbanks_archived", "mainRecurrence", tableNameArchived);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "Riverbanks_archived", "mainValMethod", tableNameArchived);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "Riverbanks_archived", "mainHighBest", tableNameArchived);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "Riverbanks_archived", "mainFairValueHierarchy", tableNameArchived);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "Riverbanks_archived", "networkMeasure1", tableNameArchived);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "Riverbanks_archived", "networkUnit1", tableNameArchived);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "Riverbanks_archived", "networkMeasure2", tableNameArchived);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "Riverbanks_archived", "networkUnit2", tableNameArchived);
            }
            catch (Exception ex)
            {
                // Logged and not rethrown, so construction finishes; any call after the failing
                // one, including the whole archived block, is skipped.
                Logger.Error(ex);
            }
        }
    }
}

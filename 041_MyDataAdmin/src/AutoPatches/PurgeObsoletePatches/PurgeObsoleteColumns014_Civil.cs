/*
 * Builds a schema patch that creates obsolete tables for Civil and Civil_archived and purges nine
 * named columns from each into its own obsolete table. The constructor reads SqlQueryCommand once
 * and passes it to one table-creation call and nine purges for Civil. It then does the same for
 * Civil_archived. Exceptions from any helper are caught and logged without being rethrown, so the
 * constructor returns normally even when a step fails.
 */
using System;
using System.Linq;
using MyData.Components.Patch;
using MyData.Admin.Helpers;

namespace MyData.Admin.AutoPatches.PurgeObsoletePatches
{
    class PurgeObsoleteColumns014_Civil : SqlPatch
    {
        public override Guid ID
        {
            // Parses one fixed literal on every get, so each read returns an equal Guid, which
            // differs from the other purge patches' IDs.
            get { return new Guid("2d185879-cc37-405f-bf41-e29d514f7d34"); }
        }

        public override string Description
        {
            get { return "Purge obsolete columns from Civil"; }
        }

        public PurgeObsoleteColumns014_Civil()
        {
            // The flag is set to false, yet the catch below only logs, so a helper failure does
            // not escape this constructor.
            IgnoreError = false;

            var sql = SqlQueryCommand;

            try
            {
                #region Create obsoleted table, purge column and save to this table, then purge column from Civil
                // "_obsolete" appended to the source name ("Civil" gives "Civil_obsolete"); every
                // purge call below reuses this exact string.
                string current_obsoleted_table = "Civil_obsolete";
                PatchHelper.CreateObsoleteAssetTable(sql,current_obsoleted_table,"Civil"); //Create table for obsoleted columns to be purged from current stable asset table
                // Civil columns carry no main or misc prefix: five unprefixed columns, then two
                // network measure/unit pairs, nine in all.
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "Civil", "FairValueClass", current_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "Civil", "Recurrence", current_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "Civil", "ValMethod", current_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "Civil", "HighBest", current_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "Civil", "FairValueHierarchy", current_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "Civil", "networkMeasure1", current_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "Civil", "networkUnit1", current_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "Civil", "networkMeasure2", current_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "Civil", "networkUnit2", current_obsoleted_table);
                //Civil_archived
                string archived_obsoleted_table = "Civil_archived_obsolete";
                PatchHelper.CreateObsoleteAssetTable(sql, archived_obsoleted_table, "Civil_archived"); //Create table for obsoleted columns to be purged from archived asset table
                // The archived list repeats the nine current-table columns in the same order,
                // against "Civil_archived" and its own obsolete table.
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "Civil_archived", "FairValueClass", archived_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "Civil_archived", "Recurrence", archived_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "Civil_archived", "ValMethod", archived_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "Civil_archived", "HighBest", archived_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "Civil_archived", "FairValueHierarchy", archived_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "Civil_archived", "networkMeasure1", archived_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "Civil_archived", "networkUnit1", archived_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "Civil_archived", "networkMeasure2", archived_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "Civil_archived", "networkUnit2", archived_obsoleted_table);
                #endregion

               
            }
            catch (Exception e)
            {
                // Any throw skips all later calls. A failure inside the first block therefore
                // leaves Civil_archived without even its obsolete table being created by this
                // patch, and nothing reports that beyond this log entry.
                Logger.Error(e);
            }

        }
    }
}

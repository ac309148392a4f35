/*
 * Builds a schema patch that creates obsolete tables for Creeks and Creeks_archived and purges
 * nine named columns from each into the matching obsolete table. The constructor takes
 * SqlQueryCommand once and passes it to the creation helper and then the purge helper, table by
 * table: current first, then archived. Unlike the earlier patches in this set, the catch rethrows
 * after logging, so a failing helper makes construction of this patch fail.
 */
using System;
using System.Linq;
using MyData.Components.Patch;
using MyData.Admin.Helpers;

namespace MyData.Admin.AutoPatches.PurgeObsoletePatches
{
    class PurgeObsoleteColumns016_Creeks : SqlPatch
    {
        public override Guid ID
        {
            // The same literal is parsed on each get, giving an equal Guid every time, distinct
            // from the other purge patches.
            get { return new Guid("0adad870-8421-409f-9a33-2f49ec08ad81"); }
        }

        public override string Description
        {
            get { return "Purge obsolete columns from Creeks"; }
        }

        public PurgeObsoleteColumns016_Creeks()
        {
            // Stops the upgrade on error; every exception below is logged and then rethrown.
            IgnoreError = false;

            // One shared command instance; each helper below receives it in the order the calls
            // appear.
            var sql = SqlQueryCommand;

            try
            {
                #region Create obsoleted table, purge column and save to this table, then purge column from Creeks
                // The source name with "_obsolete" appended ("Creeks" gives "Creeks_obsolete"),
                // reused unchanged by every purge call in this block.
                string current_obsoleted_table = "Creeks_obsolete";
                PatchHelper.CreateObsoleteAssetTable(sql,current_obsoleted_table,"Creeks"); //Create table for obsoleted columns to be purged from current stable asset table
                // These are the same nine unprefixed and network columns as the Civil patch: five
                // unprefixed names, then two measure/unit pairs.
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "Creeks", "FairValueClass", current_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "Creeks", "Recurrence", current_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "Creeks", "ValMethod", current_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "Creeks", "HighBest", current_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "Creeks", "FairValueHierarchy", current_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "Creeks", "networkMeasure1", current_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "Creeks", "networkUnit1", current_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "Creeks", "networkMeasure2", current_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "Creeks", "networkUnit2", current_obsoleted_table);
                //Creeks_archived
                string archived_obsoleted_table = "Creeks_archived_obsolete";
                // The archived section starts only when all nine current-table purges have
                // returned; its obsolete table is "Creeks_archived" plus "_obsolete".
                PatchHelper.CreateObsoleteAssetTable(sql, archived_obsoleted_table, "Creeks_archived"); //Create table for obsoleted columns to be purged from archived asset table
                // The column list and order are identical to the current-table block above.
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "Creeks_archived", "FairValueClass", archived_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "Creeks_archived", "Recurrence", archived_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "Creeks_archived", "ValMethod", archived_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "Creeks_archived", "HighBest", archived_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "Creeks_archived", "FairValueHierarchy", archived_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "Creeks_archived", "networkMeasure1", archived_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "Creeks_archived", "networkUnit1", archived_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "Creeks_archived", "networkMeasure2", archived_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "Creeks_archived", "networkUnit2", archived_obsoleted_table);
                #endregion

               
            }
            catch (Exception e)
            {
                // Error is logged and rethrown so the upgrade does not continue.
                Logger.Error(e);
                // A bare throw keeps the original exception and stack trace. Because it runs in
                // the constructor, it reaches whatever code is creating this patch object.
                throw;
            }

        }
    }
}

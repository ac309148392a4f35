/*
 * Issues a two-round column purge for Drains and Drains_archived, each round starting with
 * CreateObsoleteAssetTable for a companion table ending in _obsolete and followed by one
 * PurgeObsoleteColumn call per column. This patch handles more columns than the Signs or Pits
 * ones: nineteen per table, grouped as pipe, outlet, misc and network. Every call goes through the
 * inherited SqlQueryCommand from within the constructor, live table first and archived table
 * second. One try block covers both rounds, so the first exception ends the run and is only
 * logged, leaving any earlier calls in place.
 */
using System;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.PurgeObsoletePatches
{
    /// <summary>
    /// Patch class built entirely from constant properties plus the call sequence in its
    /// constructor.
    /// </summary>
    internal class PurgeObsoleteColumns085_Drains : SqlPatch
    {
        // Gets the unique identifier of the patch
        public override Guid ID
        {
            // The same literal is parsed on each call, giving an equal Guid every time for this
            // patch.
            get { return new System.Guid("{c05d1234-77d8-4dd3-addf-0a0a79e46895}"); }
        }

        public override string Description
        {
            // Fixed label; it names only Drains, though the archived table is handled too.
            get { return "Purge obsolete columns from Drains"; }
        }

        public PurgeObsoleteColumns085_Drains()
        {
            // Set before entering the try, so the catch cannot leave it unset.
            this.IgnoreError = false;

            // No call inside this block has its own handling, so a failure part way leaves earlier
            // calls issued and later ones skipped.
            try
            {
                ////Create the obsolete table
                string value = "Drains_obsolete";
                // The live round keeps its companion name in a variable called value, while the
                // archived round below uses valuedead; each purge must be passed the name created
                // for its own source table.
                PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, value, "Drains");

                ////Purge
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Drains", "pipeFairValueClass",value);
                // Pipe group: five columns, followed by five outlet and five misc columns sharing
                // the same suffixes.
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Drains", "pipeRecurrence",value);
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Drains", "pipeValMethod",value);
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Drains", "pipeHighBest",value);
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Drains", "pipeFairValueHierarchy",value);
                // Outlet group begins here, with the same five suffixes as the pipe group.
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Drains", "outletFairValueClass",value);
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Drains", "outletRecurrence",value);
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Drains", "outletValMethod",value);
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Drains", "outletHighBest",value);
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Drains", "outletFairValueHierarchy",value);
                // Misc group, again the same five suffixes, before the four network columns.
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Drains", "miscFairValueClass",value);
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Drains", "miscRecurrence",value);
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Drains", "miscValMethod",value);
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Drains", "miscHighBest",value);
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Drains", "miscFairValueHierarchy",value);
                // Network group: two measure and unit pairs, numbered 1 and 2.
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Drains", "networkMeasure1",value);
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Drains", "networkUnit1",value);
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Drains", "networkMeasure2",value);
                // Nineteenth and last live purge; an exception in this round skips the archived
                // round entirely.
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Drains", "networkUnit2",value);

                ////Create the obsolete table
                string valuedead = "Drains_archived_obsolete";
                // Archived companion table is created before any archived purge refers to it
                // through valuedead.
                PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, valuedead, "Drains_archived");

                ////Purge
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Drains_archived", "pipeFairValueClass",valuedead);
                // Same nineteen columns in the same order as the live round, now against
                // Drains_archived.
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Drains_archived", "pipeRecurrence",valuedead);
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Drains_archived", "pipeValMethod",valuedead);
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Drains_archived", "pipeHighBest",valuedead);
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Drains_archived", "pipeFairValueHierarchy",valuedead);
                // Outlet group for the archived table, matching the live outlet calls.
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Drains_archived", "outletFairValueClass",valuedead);
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Drains_archived", "outletRecurrence",valuedead);
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Drains_archived", "outletValMethod",valuedead);
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Drains_archived", "outletHighBest",valuedead);
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Drains_archived", "outletFairValueHierarchy",valuedead);
                // Misc group for the archived table.
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Drains_archived", "miscFairValueClass",valuedead);
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Drains_archived", "miscRecurrence",valuedead);
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Drains_archived", "miscValMethod",valuedead);
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Drains_archived", "miscHighBest",valuedead);
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Drains_archived", "miscFairValueHierarchy",valuedead);
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Drains_archived", "networkMeasure1",valuedead);
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Drains_archived", "networkUnit1",valuedead);
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Drains_archived", "networkMeasure2",valuedead);
                // Final call; a complete run issues 2 table creations and 38 purge calls.
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Drains_archived", "networkUnit2",valuedead);

            }
            catch (Exception e)
            {
                // Logs and lets construction finish; e.g. if the tenth live purge throws, nine
                // purges are done and the other 28, plus the archived table creation, are never
                // attempted.
                Logger.Error(e);
            }
        }
    }
}

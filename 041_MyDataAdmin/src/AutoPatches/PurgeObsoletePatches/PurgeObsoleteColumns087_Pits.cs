/*
 * Performs the two-round column purge for Pits, first on the live table and then on Pits_archived.
 * Each round calls CreateObsoleteAssetTable with a companion table name ending in _obsolete, then
 * calls PurgeObsoleteColumn for fourteen columns in main, misc and network groups, passing that
 * companion name each time. The calls come from the constructor through the inherited
 * SqlQueryCommand, and the whole sequence shares one try block, so an exception ends it at that
 * point and is logged rather than thrown.
 */
using System;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.PurgeObsoletePatches
{
    /// <summary>
    /// Subclass of SqlPatch with constant ID and Description and its entire call sequence in the
    /// constructor.
    /// </summary>
    internal class PurgeObsoleteColumns087_Pits : SqlPatch
    {
        // Gets the unique identifier of the patch
        public override Guid ID
        {
            // Parses the same literal on each call, so the ID value never varies between
            // instances.
            get { return new System.Guid("{ca69bb1d-9d31-4855-9de2-b3b406ece67a}"); }
        }

        public override string Description
        {
            // Fixed text; the archived table is also handled, though it is not named here.
            get { return "Purge obsolete columns from Pits"; }
        }

        public PurgeObsoleteColumns087_Pits()
        {
            // Assigned before the try, so the catch does not affect it.
            this.IgnoreError = false;

            // A single block for both rounds means no later call runs once one throws.
            try
            {
                ////Living assets
                ////Create the obsolete table
                string valueliving = "Pits_obsolete";
                // Must run before the fourteen purges that pass Pits_obsolete through valueliving.
                PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, valueliving, "Pits");

                ////Purge
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Pits", "mainFairValueClass", valueliving);
                // Only the column name changes from call to call; five main, five misc and four
                // network columns.
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Pits", "mainRecurrence", valueliving);
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Pits", "mainValMethod", valueliving);
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Pits", "mainHighBest", valueliving);
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Pits", "mainFairValueHierarchy", valueliving);
                // Misc group uses the same five suffixes as the main group above.
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Pits", "miscFairValueClass", valueliving);
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Pits", "miscRecurrence", valueliving);
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Pits", "miscValMethod", valueliving);
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Pits", "miscHighBest", valueliving);
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Pits", "miscFairValueHierarchy", valueliving);
                // Network group: two measure and unit pairs numbered 1 and 2.
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Pits", "networkMeasure1", valueliving);
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Pits", "networkUnit1", valueliving);
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Pits", "networkMeasure2", valueliving);
                // Ends the live round; an exception here or earlier means the archived round never
                // starts.
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Pits", "networkUnit2", valueliving);

                ////Dead assets
                ////Create the obsolete table
                string valuedead = "Pits_archived_obsolete";
                // Companion table for the archived source, kept in valuedead so live and archived
                // names are not mixed.
                PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, valuedead, "Pits_archived");

                ////Purge
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Pits_archived", "mainFairValueClass", valuedead);
                // Repeats the live column list name for name against Pits_archived.
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Pits_archived", "mainRecurrence", valuedead);
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Pits_archived", "mainValMethod", valuedead);
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Pits_archived", "mainHighBest", valuedead);
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Pits_archived", "mainFairValueHierarchy", valuedead);
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Pits_archived", "miscFairValueClass", valuedead);
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Pits_archived", "miscRecurrence", valuedead);
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Pits_archived", "miscValMethod", valuedead);
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Pits_archived", "miscHighBest", valuedead);
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Pits_archived", "miscFairValueHierarchy", valuedead);
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Pits_archived", "networkMeasure1", valuedead);
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Pits_archived", "networkUnit1", valuedead);
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Pits_archived", "networkMeasure2", valuedead);
                // Final call; a full run issues 2 table creations and 28 purge calls.
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Pits_archived", "networkUnit2", valuedead);


            }
            catch (Exception e)
            {
                // Logs and returns; e.g. a failure on the first archived purge leaves all 14 live
                // purges and the archived table creation done, and the other 13 archived purges
                // skipped.
                Logger.Error(e);
            }
        }
    }
}

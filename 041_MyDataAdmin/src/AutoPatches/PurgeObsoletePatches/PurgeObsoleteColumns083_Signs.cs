/*
 * Runs two rounds of helper calls, one for the Signs table and one for Signs_archived. Each round
 * first calls CreateObsoleteAssetTable with a companion table name ending in _obsolete, then calls
 * PurgeObsoleteColumn once per column name and passes that same companion name along. All of this
 * happens in the constructor, through the inherited SqlQueryCommand; ID and Description only
 * return constants. The whole sequence sits in one try block, so the first exception stops every
 * later call and is logged instead of leaving the constructor.
 */
using System;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.PurgeObsoletePatches
{
    /// <summary>
    /// SqlPatch subclass whose identity and text come from the two overridden properties and whose
    /// steps are all issued from the constructor.
    /// </summary>
    internal class PurgeObsoleteColumns083_Signs : SqlPatch
    {
        // Gets the unique identifier of the patch
        public override Guid ID
        {
            // Builds a new Guid from the same literal on each call, so every instance reports an
            // equal ID; editing the literal gives this patch a different identifier.
            get { return new System.Guid("{16c98335-613f-47e0-83cd-55670d7b6955}"); }
        }

        public override string Description
        {
            // Constant text; it names only Signs, though the constructor also works on
            // Signs_archived.
            get { return "Purge obsolete columns from Signs"; }
        }

        public PurgeObsoleteColumns083_Signs()
        {
            // Set before the try block, so it stays false even when the catch below swallows an
            // exception.
            this.IgnoreError = false;

            try
            {
                ////1a
                ////Create the obsolete table
                string valueliving = "Signs_obsolete";
                // Runs before any purge for the live table; the name held in valueliving is then
                // passed to all fourteen purge calls that follow, so the two strings must stay
                // matched when either is edited.
                PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, valueliving, "Signs");

                ////2a
                ////Purge
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Signs", "mainFairValueClass", valueliving);
                // Same helper, same table and companion name; only the column changes, in main,
                // misc and network groups.
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Signs", "mainRecurrence", valueliving);
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Signs", "mainValMethod",valueliving);
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Signs", "mainHighBest",valueliving);
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Signs", "mainFairValueHierarchy",valueliving);
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Signs", "miscFairValueClass",valueliving);
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Signs", "miscRecurrence",valueliving);
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Signs", "miscValMethod",valueliving);
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Signs", "miscHighBest",valueliving);
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Signs", "miscFairValueHierarchy",valueliving);
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Signs", "networkMeasure1",valueliving);
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Signs", "networkUnit1",valueliving);
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Signs", "networkMeasure2",valueliving);
                // Last live-table column; an exception anywhere in this round jumps straight to
                // the catch, so the archived round below never starts.
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Signs", "networkUnit2",valueliving);

                ////1b
                ////Create the obsolete table
                string valuedead = "Signs_archived_obsolete";
                // Second round repeats the pattern for Signs_archived with its own companion
                // table, created before any archived purge names it.
                PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, valuedead, "Signs_archived");

                ////2b
                ////Purge
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Signs_archived", "mainFairValueClass", valuedead);
                // This column list mirrors the live-table list name for name, fourteen calls in
                // the same order.
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Signs_archived", "mainRecurrence", valuedead);
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Signs_archived", "mainValMethod", valuedead);
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Signs_archived", "mainHighBest", valuedead);
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Signs_archived", "mainFairValueHierarchy", valuedead);
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Signs_archived", "miscFairValueClass", valuedead);
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Signs_archived", "miscRecurrence", valuedead);
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Signs_archived", "miscValMethod", valuedead);
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Signs_archived", "miscHighBest", valuedead);
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Signs_archived", "miscFairValueHierarchy", valuedead);
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Signs_archived", "networkMeasure1", valuedead);
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Signs_archived", "networkUnit1", valuedead);
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Signs_archived", "networkMeasure2", valuedead);
                // Final call; a run that completes both rounds has issued 2 table creations and 28
                // purge calls.
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Signs_archived", "networkUnit2", valuedead);


            }
            catch (Exception e)
            {
                // Logs and returns normally, so the caller still gets an instance after a partial
                // run; e.g. if the third live column throws, the first two purges are done and the
                // remaining 25 purges and the archived table creation are never attempted.
                Logger.Error(e);
            }
        }
    }
}

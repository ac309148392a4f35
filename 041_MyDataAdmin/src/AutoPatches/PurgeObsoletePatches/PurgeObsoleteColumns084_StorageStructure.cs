/*
 * Runs the same two-round column purge as the other patches in this folder, here for
 * StorageStructure and StorageStructure_archived. Each round calls CreateObsoleteAssetTable with a
 * companion name ending in _obsolete, then calls PurgeObsoleteColumn for fourteen column names,
 * each time passing the source table, the column and that companion name. The calls are issued
 * from the constructor through the inherited SqlQueryCommand, in a fixed order: live table first,
 * archived table second. A single try block wraps both rounds, so an exception ends the sequence
 * at that point and is only logged.
 */
using System;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.PurgeObsoletePatches
{
    /// <summary>
    /// Its ID, Description and constructor are the only members; nothing here holds state beyond
    /// what SqlPatch provides.
    /// </summary>
    internal class PurgeObsoleteColumns084_StorageStructure : SqlPatch
    {
        // Gets the unique identifier of the patch
        public override Guid ID
        {
            // The literal is fixed, so every call and every instance yields an equal Guid value.
            get { return new System.Guid("{fb985a91-746c-4996-b3b6-8c1f0652006a}"); }
        }

        public override string Description
        {
            // Constant label; the constructor also acts on the archived table, which this text
            // does not mention.
            get { return "Purge obsolete columns from StorageStructure"; }
        }

        public PurgeObsoleteColumns084_StorageStructure()
        {
            // Assigned outside the try, so it holds false whether or not the catch below runs.
            this.IgnoreError = false;

            // Everything that touches the database is inside this one block; there is no per-call
            // handling, so no later call runs after a failing one.
            try
            {
                ////Create the obsolete table
                string valueliving = "StorageStructure_obsolete";
                // Must precede the purges below, which all name StorageStructure_obsolete as their
                // last argument through valueliving.
                PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, valueliving, "StorageStructure");

                ////Purge
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "StorageStructure", "mainFairValueClass", valueliving);
                // Each call differs only by column name; the fourteen names fall into main, misc
                // and network groups.
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "StorageStructure", "mainRecurrence", valueliving);
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "StorageStructure", "mainValMethod", valueliving);
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "StorageStructure", "mainHighBest", valueliving);
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "StorageStructure", "mainFairValueHierarchy", valueliving);
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "StorageStructure", "miscFairValueClass", valueliving);
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "StorageStructure", "miscRecurrence", valueliving);
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "StorageStructure", "miscValMethod", valueliving);
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "StorageStructure", "miscHighBest", valueliving);
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "StorageStructure", "miscFairValueHierarchy", valueliving);
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "StorageStructure", "networkMeasure1", valueliving);
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "StorageStructure", "networkUnit1", valueliving);
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "StorageStructure", "networkMeasure2", valueliving);
                // Closes the live round; if it or any earlier call threw, control is already in
                // the catch and nothing in the archived round has run.
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "StorageStructure", "networkUnit2", valueliving);

                ////Create the obsolete table
                string valuedead = "StorageStructure_archived_obsolete";
                // Uses a separate companion table for the archived source, held in valuedead so it
                // is never mixed with the live one.
                PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, valuedead, "StorageStructure_archived");

                ////Purge
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "StorageStructure_archived", "mainFairValueClass", valuedead);
                // Same fourteen columns in the same order as the live round, now against
                // StorageStructure_archived.
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "StorageStructure_archived", "mainRecurrence", valuedead);
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "StorageStructure_archived", "mainValMethod", valuedead);
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "StorageStructure_archived", "mainHighBest", valuedead);
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "StorageStructure_archived", "mainFairValueHierarchy", valuedead);
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "StorageStructure_archived", "miscFairValueClass", valuedead);
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "StorageStructure_archived", "miscRecurrence", valuedead);
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "StorageStructure_archived", "miscValMethod", valuedead);
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "StorageStructure_archived", "miscHighBest", valuedead);
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "StorageStructure_archived", "miscFairValueHierarchy", valuedead);
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "StorageStructure_archived", "networkMeasure1", valuedead);
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "StorageStructure_archived", "networkUnit1", valuedead);
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "StorageStructure_archived", "networkMeasure2", valuedead);
                // Last of 14 archived purges; a full run issues 2 table creations and 28 purge
                // calls in all.
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "StorageStructure_archived", "networkUnit2", valuedead);

            }
            catch (Exception e)
            {
                // Only logs; the constructor still completes. For example, if the archived table
                // creation throws, all fourteen live purges have already been issued and none of
                // the archived ones are.
                Logger.Error(e);
            }
        }
    }
}

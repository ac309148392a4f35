/*
 * Moves twenty-nine obsolete columns out of the Signals table and out of Signals_archived, with
 * all the work done in the constructor of a SqlPatch. For the live table and then the archive, it
 * first creates a side table via PatchHelper.CreateObsoleteAssetTable. It then calls
 * PatchHelperOneShot.PurgeObsoleteColumn once per column against that side table. Each call
 * receives the inherited SqlQueryCommand, so the whole run is sixty helper calls in a fixed
 * sequence. One try/catch wraps both halves, so the first exception is logged and every later call
 * is skipped.
 */
using System;
using log4net;
using MyData.Admin.Helpers;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.PurgeObsoletePatches
{
    class PurgeObsoleteColumns082_Signals : SqlPatch
    {
        /// <summary>
        /// Built from a constant string, so every read returns an equal Guid, distinct from the
        /// literals in the other purge patches.
        /// </summary>
        public override Guid ID { get { return new Guid("1ffe9371-7757-4e7d-a555-b249d269e494"); } }
        public override string Description { get { return "Purge obsolete columns from Signals"; } }

        public PurgeObsoleteColumns082_Signals()
        {
            // Set before the try block, so it takes effect regardless of whether any helper call
            // throws.
            IgnoreError = false;
            try
            {
                // create an obsolete asset table and move old fair value data to it
                var obsoleteTableName = "Signals_obsolete";
                // Created before any of the twenty-nine purge calls, since each one names this
                // side table.
                PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, obsoleteTableName, "Signals");
                // Columns come in five groups of five: main, structure, lantern, controller and
                // cablePit. Each group has FairValueClass, Recurrence, ValMethod, HighBest and
                // FairValueHierarchy, giving 25 columns, and four network columns bring the total
                // to 29.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Signals", "mainFairValueClass", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Signals", "mainRecurrence", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Signals", "mainValMethod", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Signals", "mainHighBest", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Signals", "mainFairValueHierarchy", obsoleteTableName);
                // The structure group uses the same five suffixes as main. Only the prefix
                // changes, so a suffix change applies to all five groups.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Signals", "structureFairValueClass", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Signals", "structureRecurrence", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Signals", "structureValMethod", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Signals", "structureHighBest", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Signals", "structureFairValueHierarchy", obsoleteTableName);
                // The lantern group follows the same five-suffix pattern.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Signals", "lanternFairValueClass", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Signals", "lanternRecurrence", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Signals", "lanternValMethod", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Signals", "lanternHighBest", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Signals", "lanternFairValueHierarchy", obsoleteTableName);
                // The controller group, again with the same five suffixes in the same order.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Signals", "controllerFairValueClass", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Signals", "controllerRecurrence", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Signals", "controllerValMethod", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Signals", "controllerHighBest", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Signals", "controllerFairValueHierarchy", obsoleteTableName);
                // The cablePit group is the last of the five fair-value groups.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Signals", "cablePitFairValueClass", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Signals", "cablePitRecurrence", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Signals", "cablePitValMethod", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Signals", "cablePitHighBest", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Signals", "cablePitFairValueHierarchy", obsoleteTableName);
                // Unlike the five-suffix groups, the network columns come as two measure/unit
                // pairs, numbered 1 and 2.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Signals", "networkMeasure1", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Signals", "networkUnit1", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Signals", "networkMeasure2", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Signals", "networkUnit2", obsoleteTableName);

                // then Purge the Archive Table
                obsoleteTableName = "Signals_archived_obsolete";
                // Creates the archive's side table before its twenty-nine purge calls, mirroring
                // the live half.
                PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, obsoleteTableName, "Signals_archived");
                // The archive list repeats the live list in the same order, so both must be edited
                // together for the tables to stay alike.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Signals_archived", "mainFairValueClass", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Signals_archived", "mainRecurrence", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Signals_archived", "mainValMethod", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Signals_archived", "mainHighBest", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Signals_archived", "mainFairValueHierarchy", obsoleteTableName);
                // Archive structure group, matching the live one.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Signals_archived", "structureFairValueClass", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Signals_archived", "structureRecurrence", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Signals_archived", "structureValMethod", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Signals_archived", "structureHighBest", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Signals_archived", "structureFairValueHierarchy", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Signals_archived", "lanternFairValueClass", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Signals_archived", "lanternRecurrence", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Signals_archived", "lanternValMethod", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Signals_archived", "lanternHighBest", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Signals_archived", "lanternFairValueHierarchy", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Signals_archived", "controllerFairValueClass", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Signals_archived", "controllerRecurrence", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Signals_archived", "controllerValMethod", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Signals_archived", "controllerHighBest", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Signals_archived", "controllerFairValueHierarchy", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Signals_archived", "cablePitFairValueClass", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Signals_archived", "cablePitRecurrence", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Signals_archived", "cablePitValMethod", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Signals_archived", "cablePitHighBest", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Signals_archived", "cablePitFairValueHierarchy", obsoleteTableName);
                // The archive's network pairs close out the sequence. These are the last of the
                // sixty helper calls.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Signals_archived", "networkMeasure1", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Signals_archived", "networkUnit1", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Signals_archived", "networkMeasure2", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Signals_archived", "networkUnit2", obsoleteTableName);
            }
            catch (Exception e)
            {
                // Only logged, so the constructor does not rethrow. For example, a throw at
                // lanternValMethod in the live half leaves thirteen live columns purged, sixteen
                // still in place and the archive untouched.
                Logger.Error(e);
            }
        }
    }
}

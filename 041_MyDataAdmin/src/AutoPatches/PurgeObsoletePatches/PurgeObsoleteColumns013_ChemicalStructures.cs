/*
 * Builds a schema patch that creates obsolete tables for ChemicalStructures and
 * ChemicalStructures_archived and purges fourteen named columns from each, naming the matching
 * obsolete table in every purge call. All the work runs in the constructor. It reads
 * SqlQueryCommand once and hands that one object to every helper call: first the table creation
 * for a source table, then one purge per column. The current table is handled completely before
 * the archived one, and both get the same column list in the same order. Any exception is caught
 * and logged but not rethrown, so construction still completes after a failure.
 */
using System;
using System.Linq;
using MyData.Components.Patch;
using MyData.Admin.Helpers;

namespace MyData.Admin.AutoPatches.PurgeObsoletePatches
{
    /// <summary>
    /// Declares no fields of its own; IgnoreError, SqlQueryCommand and the overridden ID and
    /// Description come from SqlPatch, and the constructor is the only place that does work.
    /// </summary>
    class PurgeObsoleteColumns013_ChemicalStructures : SqlPatch
    {
        /// <summary>
        /// Each get parses the same fixed literal, so every read yields an equal Guid; each purge
        /// patch in this set uses a different literal.
        /// </summary>
        public override Guid ID
        {
            get { return new Guid("68200bc7-776c-419b-8026-26f6edd89090"); }
        }

        public override string Description
        {
            get { return "Purge obsolete columns from ChemicalStructures"; }
        }

        public PurgeObsoleteColumns013_ChemicalStructures()
        {
            // Set before any helper runs, but in this class the catch below only logs, so a
            // failing helper does not make the constructor throw.
            IgnoreError = false;

            // The command object is read once and shared, so every table creation and column purge
            // below goes through the same instance, in call order.
            var sql = SqlQueryCommand;

            try
            {
                #region Create obsoleted table, purge column and save to this table, then purge column from ChemicalStructures
                // The target name is the source table name with "_obsolete" appended, so
                // "ChemicalStructures" gives "ChemicalStructures_obsolete". The same string goes
                // to the creation call and to every purge call, so the two must match.
                string current_obsoleted_table = "ChemicalStructures_obsolete";
                PatchHelper.CreateObsoleteAssetTable(sql,current_obsoleted_table,"ChemicalStructures"); //Create table for obsoleted columns to be purged from current stable asset table
                // Fourteen columns in four groups: five main-prefixed, five misc-prefixed, then
                // the two network measure/unit pairs. Each call passes the source table, the
                // column and the obsolete table.
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "ChemicalStructures", "mainFairValueClass", current_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "ChemicalStructures", "mainRecurrence", current_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "ChemicalStructures", "mainValMethod", current_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "ChemicalStructures", "mainHighBest", current_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "ChemicalStructures", "mainFairValueHierarchy", current_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "ChemicalStructures", "miscFairValueClass", current_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "ChemicalStructures", "miscRecurrence", current_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "ChemicalStructures", "miscValMethod", current_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "ChemicalStructures", "miscHighBest", current_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "ChemicalStructures", "miscFairValueHierarchy", current_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "ChemicalStructures", "networkMeasure1", current_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "ChemicalStructures", "networkUnit1", current_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "ChemicalStructures", "networkMeasure2", current_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "ChemicalStructures", "networkUnit2", current_obsoleted_table);
                //ChemicalStructures_archived
                string archived_obsoleted_table = "ChemicalStructures_archived_obsolete";
                // This follows the same naming rule: "ChemicalStructures_archived" plus
                // "_obsolete". It is reached only after all fourteen current-table purge calls
                // have returned without throwing.
                PatchHelper.CreateObsoleteAssetTable(sql, archived_obsoleted_table, "ChemicalStructures_archived"); //Create table for obsoleted columns to be purged from archived asset table
                // This list repeats the current-table list name for name and in the same order, so
                // both tables are asked to drop the same fourteen columns.
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "ChemicalStructures_archived", "mainFairValueClass", archived_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "ChemicalStructures_archived", "mainRecurrence", archived_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "ChemicalStructures_archived", "mainValMethod", archived_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "ChemicalStructures_archived", "mainHighBest", archived_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "ChemicalStructures_archived", "mainFairValueHierarchy", archived_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "ChemicalStructures_archived", "miscFairValueClass", archived_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "ChemicalStructures_archived", "miscRecurrence", archived_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "ChemicalStructures_archived", "miscValMethod", archived_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "ChemicalStructures_archived", "miscHighBest", archived_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "ChemicalStructures_archived", "miscFairValueHierarchy", archived_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "ChemicalStructures_archived", "networkMeasure1", archived_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "ChemicalStructures_archived", "networkUnit1", archived_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "ChemicalStructures_archived", "networkMeasure2", archived_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "ChemicalStructures_archived", "networkUnit2", archived_obsoleted_table);
                #endregion

               
            }
            catch (Exception e)
            {
                // A throw skips every later call in the try. For example, a failure on
                // mainHighBest leaves only the three purges before it made and the whole archived
                // section skipped, and the constructor then returns normally.
                Logger.Error(e);
            }

        }
    }
}

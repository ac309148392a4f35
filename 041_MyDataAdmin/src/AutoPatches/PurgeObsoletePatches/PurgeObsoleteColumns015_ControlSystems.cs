/*
 * Builds a schema patch that creates obsolete tables for ControlSystems and
 * ControlSystems_archived and purges fourteen named columns from each into the matching obsolete
 * table. The constructor does all the work: it takes SqlQueryCommand once, then for each source
 * table calls the table-creation helper before that table's purges. The current table comes first,
 * the archived table second, with identical column lists. Exceptions are caught and logged only,
 * so a failing step ends the remaining calls without making the constructor throw.
 */
using System;
using System.Linq;
using MyData.Components.Patch;
using MyData.Admin.Helpers;

namespace MyData.Admin.AutoPatches.PurgeObsoletePatches
{
    /// <summary>
    /// Holds no state beyond what SqlPatch provides. ID and Description are overrides, and the
    /// constructor issues every helper call.
    /// </summary>
    class PurgeObsoleteColumns015_ControlSystems : SqlPatch
    {
        public override Guid ID
        {
            // Returns an equal Guid on every read because the same literal is parsed each time; no
            // other patch in this set shares it.
            get { return new Guid("41459edf-29b4-40d9-9586-76f384a3751c"); }
        }

        public override string Description
        {
            get { return "Purge obsolete columns from ControlSystems"; }
        }

        public PurgeObsoleteColumns015_ControlSystems()
        {
            // Set to false before any helper call; with the catch below only logging, this
            // constructor itself never rethrows a helper failure.
            IgnoreError = false;

            // A single command instance is shared by all calls, so the order of the calls below is
            // the order the helpers receive them.
            var sql = SqlQueryCommand;

            try
            {
                #region Create obsoleted table, purge column and save to this table, then purge column from ControlSystems
                // "ControlSystems" plus "_obsolete"; the creation call and all fourteen purges
                // must name this same table.
                string current_obsoleted_table = "ControlSystems_obsolete";
                PatchHelper.CreateObsoleteAssetTable(sql,current_obsoleted_table,"ControlSystems"); //Create table for obsoleted columns to be purged from current stable asset table
                // The column set is the same as for ChemicalStructures: five main-prefixed, five
                // misc-prefixed, then networkMeasure1/networkUnit1 and
                // networkMeasure2/networkUnit2.
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "ControlSystems", "mainFairValueClass", current_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "ControlSystems", "mainRecurrence", current_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "ControlSystems", "mainValMethod", current_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "ControlSystems", "mainHighBest", current_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "ControlSystems", "mainFairValueHierarchy", current_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "ControlSystems", "miscFairValueClass", current_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "ControlSystems", "miscRecurrence", current_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "ControlSystems", "miscValMethod", current_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "ControlSystems", "miscHighBest", current_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "ControlSystems", "miscFairValueHierarchy", current_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "ControlSystems", "networkMeasure1", current_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "ControlSystems", "networkUnit1", current_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "ControlSystems", "networkMeasure2", current_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "ControlSystems", "networkUnit2", current_obsoleted_table);
                //ControlSystems_archived
                string archived_obsoleted_table = "ControlSystems_archived_obsolete";
                // The obsolete table for the archived source is created only after the current
                // table's purge calls have all returned.
                PatchHelper.CreateObsoleteAssetTable(sql, archived_obsoleted_table, "ControlSystems_archived"); //Create table for obsoleted columns to be purged from archived asset table
                // This list mirrors the current-table list column for column, so both tables are
                // asked to drop the same fourteen columns.
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "ControlSystems_archived", "mainFairValueClass", archived_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "ControlSystems_archived", "mainRecurrence", archived_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "ControlSystems_archived", "mainValMethod", archived_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "ControlSystems_archived", "mainHighBest", archived_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "ControlSystems_archived", "mainFairValueHierarchy", archived_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "ControlSystems_archived", "miscFairValueClass", archived_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "ControlSystems_archived", "miscRecurrence", archived_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "ControlSystems_archived", "miscValMethod", archived_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "ControlSystems_archived", "miscHighBest", archived_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "ControlSystems_archived", "miscFairValueHierarchy", archived_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "ControlSystems_archived", "networkMeasure1", archived_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "ControlSystems_archived", "networkUnit1", archived_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "ControlSystems_archived", "networkMeasure2", archived_obsoleted_table);
                PatchHelperOneShot.PurgeObsoleteColumn(sql, "ControlSystems_archived", "networkUnit2", archived_obsoleted_table);
                #endregion

               
            }
            catch (Exception e)
            {
                // A throw skips the rest of the try and is only logged. For example, an error in
                // the archived creation call leaves the current table's fourteen purges made and
                // none of the archived ones.
                Logger.Error(e);
            }

        }
    }
}

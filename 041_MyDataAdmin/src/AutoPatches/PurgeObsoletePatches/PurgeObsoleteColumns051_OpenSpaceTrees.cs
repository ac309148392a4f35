/*
 * Purges nine columns from OpenSpaceTrees and from OpenSpaceTrees_archived in one fixed sequence.
 * Each table is paired with a target whose name adds "_obsolete" to it, and
 * CreateObsoleteAssetTable is called for that target before any column. PurgeObsoleteColumn is
 * then called once per column with the source table, the column and the target. The constructor
 * does all of this through the inherited SqlQueryCommand. Any exception ends the run and is logged
 * rather than thrown.
 */
using System;
using DevExpress.Xpo;
using MyData.Components.Patch;
using MyData.Admin.Helpers;

namespace MyData.Admin.AutoPatches.PurgeObsoletePatches
{
    /// <summary>
    /// Internal, since no modifier is given; a SqlPatch subclass overriding ID and Description.
    /// </summary>
    class PurgeObsoleteColumns051_OpenSpaceTrees : SqlPatch
    {
        /// <summary>
        /// A fresh Guid parsed from the same constant on every get, so all reads compare equal; it
        /// is unique among patches 049 to 055.
        /// </summary>
        public override Guid ID { get { return new Guid("b29717f2-eb9b-4c27-bb0b-dc72b95e1d7e"); } }
        /// <summary>
        /// Names only the live table; the archived table is purged too.
        /// </summary>
        public override string Description
        {
            get { return "Purge obsolete columns from OpenSpaceTrees"; }
        }

        public PurgeObsoleteColumns051_OpenSpaceTrees()
        {
            // Placed before the try, so it is set regardless of what happens in the helper calls.
            IgnoreError = false;
            try
            {
                // Derived as "OpenSpaceTrees" plus "_obsolete"; the create call and the nine purge
                // calls below all receive this one value.
                string tableName = "OpenSpaceTrees_obsolete";
                PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, tableName, "OpenSpaceTrees");
                // Columns are processed top to bottom, and an exception at any call skips the
                // rest, including the archived block.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "OpenSpaceTrees", "FairValueClass", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "OpenSpaceTrees", "Recurrence", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "OpenSpaceTrees", "ValMethod", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "OpenSpaceTrees", "HighBest", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "OpenSpaceTrees", "FairValueHierarchy", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "OpenSpaceTrees", "networkMeasure1", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "OpenSpaceTrees", "networkUnit1", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "OpenSpaceTrees", "networkMeasure2", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "OpenSpaceTrees", "networkUnit2", tableName);


                // Its own target for the archived rows: "OpenSpaceTrees_archived" pairs with
                // "OpenSpaceTrees_archived_obsolete", not with tableName.
                string tableName2 = "OpenSpaceTrees_archived_obsolete";
                // Only reached once the whole live-table sequence has completed without throwing.
                PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, tableName2, "OpenSpaceTrees_archived");
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "OpenSpaceTrees_archived", "FairValueClass", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "OpenSpaceTrees_archived", "Recurrence", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "OpenSpaceTrees_archived", "ValMethod", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "OpenSpaceTrees_archived", "HighBest", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "OpenSpaceTrees_archived", "FairValueHierarchy", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "OpenSpaceTrees_archived", "networkMeasure1", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "OpenSpaceTrees_archived", "networkUnit1", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "OpenSpaceTrees_archived", "networkMeasure2", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "OpenSpaceTrees_archived", "networkUnit2", tableName2);
            }
            catch (Exception ex)
            {
                // Logged through SqlPatch's static logger and not rethrown, so creation of the
                // patch still succeeds; calls that already ran stay in effect as far as this code
                // is concerned.
                SqlPatch.Logger.Error(ex);
            }
        }

    }
}

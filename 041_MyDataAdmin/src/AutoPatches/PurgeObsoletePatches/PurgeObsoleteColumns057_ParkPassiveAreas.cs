/*
 * Applies PatchHelperOneShot.PurgeObsoleteColumn to fourteen named columns of ParkPassiveAreas and
 * then to the same fourteen of ParkPassiveAreas_archived, all inside the constructor. The columns
 * fall into an openSpace group and a landsc group of five suffixes each, plus four network measure
 * and unit columns. Each batch starts with PatchHelper.CreateObsoleteAssetTable, whose companion
 * name ending in _obsolete is then passed to every purge call in that batch. All calls share the
 * inherited SqlQueryCommand, and an exception is logged rather than rethrown.
 */
using System;
using Cysalix.Data;
using MyData.Admin.Helpers;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.PurgeObsoletePatches
{
    class PurgeObsoleteColumns057_ParkPassiveAreas : SqlPatch
    {
        /// <summary>
        /// Built from a fixed literal each time, so repeated reads compare equal.
        /// </summary>
        public override Guid ID
        {
            get { return new Guid("B9BA7CB1-913A-4ba3-94B2-4FDFB8030466"); }
        }

        public override string Description
        {
            get { return "Purge obsolete columns from ParkPassiveAreas"; }
        }

        public PurgeObsoleteColumns057_ParkPassiveAreas()
        {
            // Assigned outside the try block, so the value is set regardless of how the calls
            // below end.
            IgnoreError = false;

            try
            {
                string obsoleteFieldName = "ParkPassiveAreas_obsolete";
                // Must precede the purge calls that follow, as each of them is given this
                // companion name.
                PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, obsoleteFieldName, "ParkPassiveAreas");

                // The openSpace and landsc groups use the same five suffixes; adding a suffix
                // means adding it to both groups and to both tables' batches.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ParkPassiveAreas", "openSpaceFairValueClass", obsoleteFieldName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ParkPassiveAreas", "openSpaceRecurrence", obsoleteFieldName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ParkPassiveAreas", "openSpaceValMethod", obsoleteFieldName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ParkPassiveAreas", "openSpaceHighBest", obsoleteFieldName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ParkPassiveAreas", "openSpaceFairValueHierarchy", obsoleteFieldName);

                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ParkPassiveAreas", "landscFairValueClass", obsoleteFieldName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ParkPassiveAreas", "landscRecurrence", obsoleteFieldName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ParkPassiveAreas", "landscValMethod", obsoleteFieldName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ParkPassiveAreas", "landscHighBest", obsoleteFieldName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ParkPassiveAreas", "landscFairValueHierarchy", obsoleteFieldName);

                // The four network columns close each batch, in the same order for the live and
                // archived tables.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ParkPassiveAreas", "networkMeasure1", obsoleteFieldName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ParkPassiveAreas", "networkUnit1", obsoleteFieldName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ParkPassiveAreas", "networkMeasure2", obsoleteFieldName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ParkPassiveAreas", "networkUnit2", obsoleteFieldName);

                // Switching the companion name here is what routes the next fourteen calls to the
                // archived table's companion rather than the live one's.
                obsoleteFieldName = "ParkPassiveAreas_archived_obsolete";
                PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, obsoleteFieldName, "ParkPassiveAreas_archived");

                // Column names match the live batch above one for one; only the table argument
                // differs.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ParkPassiveAreas_archived", "openSpaceFairValueClass", obsoleteFieldName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ParkPassiveAreas_archived", "openSpaceRecurrence", obsoleteFieldName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ParkPassiveAreas_archived", "openSpaceValMethod", obsoleteFieldName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ParkPassiveAreas_archived", "openSpaceHighBest", obsoleteFieldName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ParkPassiveAreas_archived", "openSpaceFairValueHierarchy", obsoleteFieldName);

                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ParkPassiveAreas_archived", "landscFairValueClass", obsoleteFieldName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ParkPassiveAreas_archived", "landscRecurrence", obsoleteFieldName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ParkPassiveAreas_archived", "landscValMethod", obsoleteFieldName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ParkPassiveAreas_archived", "landscHighBest", obsoleteFieldName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ParkPassiveAreas_archived", "landscFairValueHierarchy", obsoleteFieldName);

                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ParkPassiveAreas_archived", "networkMeasure1", obsoleteFieldName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ParkPassiveAreas_archived", "networkUnit1", obsoleteFieldName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ParkPassiveAreas_archived", "networkMeasure2", obsoleteFieldName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ParkPassiveAreas_archived", "networkUnit2", obsoleteFieldName);
            }
            catch (Exception e)
            {
                // Logged and not rethrown, so a failure at any call skips all later calls,
                // possibly the whole archived batch, while the constructor still completes.
                Logger.Error(e);
            }
        }
    }
}

/*
 * Runs, from its constructor, a PatchHelper.CreateObsoleteAssetTable call followed by nine
 * PatchHelperOneShot.PurgeObsoleteColumn calls for ElectricalComponants, then the same for
 * ElectricalComponants_archived, each table paired with its own _obsolete table name. All calls
 * share the inherited SqlQueryCommand. The first exception is logged and swallowed, ending the
 * sequence.
 */
using System;
using log4net;
using MyData.Admin.Helpers;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.PurgeObsoletePatches
{
    class PurgeObsoleteColumns019_ElectricalComponants : SqlPatch
    {
        /// <summary>
        /// Fixed Guid, parsed anew on each read; it differs from the IDs of patches 018, 020, 021
        /// and 022.
        /// </summary>
        public override Guid ID
        {
            get { return new Guid("e22dc571-875b-4d62-9d18-5020f3c35466"); }
        }

        public override string Description
        {
            get { return "Purge obsolete columns from ElectricalComponants"; }
        }

        /// <summary>
        /// Construction alone issues up to 20 helper calls: two table setups and 18 column calls,
        /// in the order written.
        /// </summary>
        public PurgeObsoleteColumns019_ElectricalComponants()
        {
            IgnoreError = false;

            // One try spans both tables. If the HighBest call on the main table throws, the five
            // remaining main-table calls and the whole archived block, ten calls, are skipped.
            try
            {
                //ElectricalComponants
                //Create Obsolete Table
                string obsoleteAssetTableName = "ElectricalComponants_obsolete";
                // Stays ahead of the column calls, which all name obsoleteAssetTableName as their
                // target.
                PatchHelper.CreateObsoleteAssetTable(this.SqlQueryCommand, obsoleteAssetTableName, "ElectricalComponants");

                //Purge columns from ElectricalComponants
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ElectricalComponants", "FairValueClass", obsoleteAssetTableName);
                // Continuing from FairValueClass above, these names carry no component prefix: the
                // five suffixes appear bare, followed by the four network columns, nine in all.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ElectricalComponants", "Recurrence", obsoleteAssetTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ElectricalComponants", "ValMethod", obsoleteAssetTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ElectricalComponants", "HighBest", obsoleteAssetTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ElectricalComponants", "FairValueHierarchy", obsoleteAssetTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ElectricalComponants", "networkMeasure1", obsoleteAssetTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ElectricalComponants", "networkUnit1", obsoleteAssetTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ElectricalComponants", "networkMeasure2", obsoleteAssetTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ElectricalComponants", "networkUnit2", obsoleteAssetTableName);

                //ElectricalComponants_archived
                //Create Obsolete Table
                string obsoleteAssetTableArchiveName = "ElectricalComponants_archived_obsolete";
                // Reached only if every main-table call succeeded; the archive gets its own
                // obsolete table name.
                PatchHelper.CreateObsoleteAssetTable(this.SqlQueryCommand, obsoleteAssetTableArchiveName, "ElectricalComponants_archived");

                //Purge columns from ElectricalComponants_archived
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ElectricalComponants_archived", "FairValueClass", obsoleteAssetTableArchiveName);
                // Mirrors the main table's nine names in the same order; keep the two lists in
                // step.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ElectricalComponants_archived", "Recurrence", obsoleteAssetTableArchiveName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ElectricalComponants_archived", "ValMethod", obsoleteAssetTableArchiveName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ElectricalComponants_archived", "HighBest", obsoleteAssetTableArchiveName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ElectricalComponants_archived", "FairValueHierarchy", obsoleteAssetTableArchiveName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ElectricalComponants_archived", "networkMeasure1", obsoleteAssetTableArchiveName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ElectricalComponants_archived", "networkUnit1", obsoleteAssetTableArchiveName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ElectricalComponants_archived", "networkMeasure2", obsoleteAssetTableArchiveName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ElectricalComponants_archived", "networkUnit2", obsoleteAssetTableArchiveName);
            }
            catch (Exception ex)
            {
                // Logged, not rethrown, so construction completes even when calls were skipped.
                MyData.Components.Patch.SqlPatch.Logger.Error(ex);
            }
        }
    }
}

/*
 * Purges nine obsolete columns from SewerTreatmentSystems and then from
 * SewerTreatmentSystems_archived, all within the constructor of a SqlPatch. The work is two
 * parallel halves. Each half creates a side table with PatchHelper.CreateObsoleteAssetTable and
 * then hands each column to PatchHelperOneShot.PurgeObsoleteColumn along with that side table's
 * name. Every call receives the same inherited SqlQueryCommand, and the archive half runs only
 * after all nine live-table calls return. One try/catch covers everything, so a failure is logged
 * and the calls after it do not run.
 */
using System;
using log4net;
using MyData.Admin.Helpers;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.PurgeObsoletePatches
{
    class PurgeObsoleteColumns079_SewerTreatmentSystems : SqlPatch
    {
        /// <summary>
        /// The constant string makes each access return an equal Guid, one that no other patch in
        /// this folder shares.
        /// </summary>
        public override Guid ID { get { return new Guid("98ddbd5e-5b93-45d1-86b3-14c8c82f6c97"); } }
        public override string Description { get { return "Purge obsolete columns from SewerTreatmentSystems"; } }

        public PurgeObsoleteColumns079_SewerTreatmentSystems()
        {
            // Placed ahead of the try, so this assignment runs whether or not a later call throws.
            IgnoreError = false;
            try
            {
                // create an obsolete asset table and move old fair value data to it
                var obsoleteTableName = "SewerTreatmentSystems_obsolete";
                // Must run before the nine purge calls below, since each of them passes this side
                // table's name.
                PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, obsoleteTableName, "SewerTreatmentSystems");
                // Nine calls per table. Pattern: mainFairValueClass, mainRecurrence,
                // mainValMethod, mainHighBest and mainFairValueHierarchy, then two
                // networkMeasure/networkUnit pairs.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerTreatmentSystems", "mainFairValueClass", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerTreatmentSystems", "mainRecurrence", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerTreatmentSystems", "mainValMethod", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerTreatmentSystems", "mainHighBest", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerTreatmentSystems", "mainFairValueHierarchy", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerTreatmentSystems", "networkMeasure1", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerTreatmentSystems", "networkUnit1", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerTreatmentSystems", "networkMeasure2", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerTreatmentSystems", "networkUnit2", obsoleteTableName);

                // then Purge the Archive Table
                obsoleteTableName = "SewerTreatmentSystems_archived_obsolete";
                PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, obsoleteTableName, "SewerTreatmentSystems_archived");
                // The archive list repeats the live list exactly. The two tables are purged of the
                // same nine columns, so any change to the list belongs in both halves.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerTreatmentSystems_archived", "mainFairValueClass", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerTreatmentSystems_archived", "mainRecurrence", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerTreatmentSystems_archived", "mainValMethod", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerTreatmentSystems_archived", "mainHighBest", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerTreatmentSystems_archived", "mainFairValueHierarchy", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerTreatmentSystems_archived", "networkMeasure1", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerTreatmentSystems_archived", "networkUnit1", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerTreatmentSystems_archived", "networkMeasure2", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerTreatmentSystems_archived", "networkUnit2", obsoleteTableName);
            }
            catch (Exception e)
            {
                // Catching the base Exception type means every failure ends here. For example, a
                // throw at networkUnit1 in the live half leaves networkMeasure2, networkUnit2 and
                // all ten archive calls unrun.
                Logger.Error(e);
            }
        }
    }
}

/*
 * Runs, from its constructor, a PatchHelper.CreateObsoleteAssetTable call and nine
 * PatchHelperOneShot.PurgeObsoleteColumn calls for EquipmentAndPlant, then the same for
 * EquipmentAndPlant_archived, each with its own _obsolete table name. The nine names are
 * FairValueClass, Recurrence, ValMethod, HighBest and FairValueHierarchy without a prefix, plus
 * four network columns. Unlike patches 018 to 021, a failure here is not absorbed: the exception
 * leaves the constructor, so the caller receives no instance.
 */
using System;
using log4net;
using MyData.Admin.Helpers;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.PurgeObsoletePatches
{
    class PurgeObsoleteColumns022_EquipmentAndPlant : SqlPatch
    {
        /// <summary>
        /// Fixed Guid parsed on every read; it differs from the IDs of patches 018 to 021.
        /// </summary>
        public override Guid ID
        {
            get { return new Guid("9fed740c-30ed-4baf-9900-b3b193153802"); }
        }

        /// <summary>
        /// Names only EquipmentAndPlant, though the archived table is handled as well.
        /// </summary>
        public override string Description
        {
            get { return "Purge obsolete columns from EquipmentAndPlant"; }
        }

        /// <summary>
        /// Creating an instance issues up to 20 helper calls. Because of the rethrow below, any
        /// code that constructs this patch must be ready for the exception.
        /// </summary>
        public PurgeObsoleteColumns022_EquipmentAndPlant()
        {
            IgnoreError = false;

            // The first exception skips all remaining calls and is passed on below, so none of the
            // steps already queued runs either.
            try
            {
                //EquipmentAndPlant
                //Create Obsolete Table
                string obsoleteAssetTableName = "EquipmentAndPlant_obsolete";
                // Comes before the column calls, which all pass obsoleteAssetTableName as their
                // target.
                PatchHelper.CreateObsoleteAssetTable(this.SqlQueryCommand, obsoleteAssetTableName, "EquipmentAndPlant");

                //Purge columns from EquipmentAndPlant
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EquipmentAndPlant", "FairValueClass", obsoleteAssetTableName);
                // Example: Recurrence is the second of nine names, so if it throws, the seven
                // later main-table calls and all ten archive calls are skipped and the exception
                // leaves the constructor.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EquipmentAndPlant", "Recurrence", obsoleteAssetTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EquipmentAndPlant", "ValMethod", obsoleteAssetTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EquipmentAndPlant", "HighBest", obsoleteAssetTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EquipmentAndPlant", "FairValueHierarchy", obsoleteAssetTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EquipmentAndPlant", "networkMeasure1", obsoleteAssetTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EquipmentAndPlant", "networkUnit1", obsoleteAssetTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EquipmentAndPlant", "networkMeasure2", obsoleteAssetTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EquipmentAndPlant", "networkUnit2", obsoleteAssetTableName);

                //EquipmentAndPlant_archived
                //Create Obsolete Table
                string obsoleteAssetTableArchiveName = "EquipmentAndPlant_archived_obsolete";
                // Reached only after every main-table call succeeded; the archive uses its own
                // obsolete table name.
                PatchHelper.CreateObsoleteAssetTable(this.SqlQueryCommand, obsoleteAssetTableArchiveName, "EquipmentAndPlant_archived");

                //Purge columns from EquipmentAndPlant_archived
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EquipmentAndPlant_archived", "FairValueClass", obsoleteAssetTableArchiveName);
                // Mirrors the main table's nine names in the same order; keep both lists in step.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EquipmentAndPlant_archived", "Recurrence", obsoleteAssetTableArchiveName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EquipmentAndPlant_archived", "ValMethod", obsoleteAssetTableArchiveName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EquipmentAndPlant_archived", "HighBest", obsoleteAssetTableArchiveName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EquipmentAndPlant_archived", "FairValueHierarchy", obsoleteAssetTableArchiveName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EquipmentAndPlant_archived", "networkMeasure1", obsoleteAssetTableArchiveName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EquipmentAndPlant_archived", "networkUnit1", obsoleteAssetTableArchiveName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EquipmentAndPlant_archived", "networkMeasure2", obsoleteAssetTableArchiveName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EquipmentAndPlant_archived", "networkUnit2", obsoleteAssetTableArchiveName);
            }
            catch (Exception ex)
            {
                // The error is logged and then rethrown to the caller.
                MyData.Components.Patch.SqlPatch.Logger.Error(ex);
                // A bare throw passes on the original exception with its stack trace intact, which
                // throw ex would not do.
                throw;
            }
        }
    }
}

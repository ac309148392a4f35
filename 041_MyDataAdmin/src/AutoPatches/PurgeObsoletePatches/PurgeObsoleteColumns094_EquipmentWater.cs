/*
 * Builds a SqlPatch whose constructor hands nine columns of EquipmentWater, and the same nine of
 * EquipmentWater_archived, to PatchHelperOneShot.PurgeObsoleteColumn. Each call also names a
 * companion table that PatchHelper.CreateObsoleteAssetTable is asked to create just before it. All
 * helper calls share the inherited SqlQueryCommand and run in a fixed order: the live table's
 * setup and its columns, then the archived table's setup and its columns. An exception from any
 * call is logged and stops the calls after it, and the constructor does not rethrow.
 */
using System;
using System.Linq;
using log4net;

using MyData.Admin.Helpers;
using MyData.Components.Patch;

using MyData.Admin.AutoPatches;

namespace MyData.Admin.AutoPatches.PurgeObsoletePatches
{
    /// <summary>
    /// Has three members: the fixed ID, the Description text and the constructor that does all the
    /// work.
    /// </summary>
    class PurgeObsoleteColumns094_EquipmentWater : SqlPatch
    {
        /// <summary>
        /// Builds the Guid from a constant string on every read, so each call returns an equal
        /// value.
        /// </summary>
        public override Guid ID
        {
            get { return new Guid("E4EBCE85-CF99-42CC-AEDC-FB73893317D6"); }
        }

        /// <summary>
        /// A fixed one-line summary returned unchanged on every read.
        /// </summary>
        public override string Description
        {
            get { return "Purge obsolete columns from EquipmentWater"; }
        }

        /// <summary>
        /// Makes every helper call during construction, so creating an instance is enough to run
        /// the whole sequence.
        /// </summary>
        public PurgeObsoleteColumns094_EquipmentWater()
        {
            // Set before the try block, so it is already false even if a later helper call throws.
            IgnoreError = false;
            try
            {
                string tableObsolete = "EquipmentWater_obsolete";
                // Each purge call below passes this table name as its last argument, so it is set
                // up before any of them.
                PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, tableObsolete, "EquipmentWater");
                // Example: this call passes table EquipmentWater, column mainFairValueClass and
                // the companion name EquipmentWater_obsolete.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EquipmentWater", "mainFairValueClass", tableObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EquipmentWater", "mainRecurrence", tableObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EquipmentWater", "mainValMethod", tableObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EquipmentWater", "mainHighBest", tableObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EquipmentWater", "mainFairValueHierarchy", tableObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EquipmentWater", "networkMeasure1", tableObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EquipmentWater", "networkUnit1", tableObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EquipmentWater", "networkMeasure2", tableObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EquipmentWater", "networkUnit2", tableObsolete);

                string tableArchivedObsolete = "EquipmentWater_archived_obsolete";
                // Repeats the steps above for the archived table; its companion name is the source
                // name with _obsolete appended.
                PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, tableArchivedObsolete, "EquipmentWater_archived");
                // Uses the same nine column names, in the same order, as the live table.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EquipmentWater_archived", "mainFairValueClass", tableArchivedObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EquipmentWater_archived", "mainRecurrence", tableArchivedObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EquipmentWater_archived", "mainValMethod", tableArchivedObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EquipmentWater_archived", "mainHighBest", tableArchivedObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EquipmentWater_archived", "mainFairValueHierarchy", tableArchivedObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EquipmentWater_archived", "networkMeasure1", tableArchivedObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EquipmentWater_archived", "networkUnit1", tableArchivedObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EquipmentWater_archived", "networkMeasure2", tableArchivedObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EquipmentWater_archived", "networkUnit2", tableArchivedObsolete);
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, so a failure midway leaves the later
                // calls unmade while the constructor returns normally.
                Logger.Error(ex);
            }
        }
    }
}

/*
 * Purges nine named columns from BuildingsPlantAndEquipment and then the same nine from
 * BuildingsPlantAndEquipment_archived. For each of the two tables,
 * PatchHelper.CreateObsoleteAssetTable is called first with a derived "_obsolete" table name.
 * PatchHelperOneShot.PurgeObsoleteColumn is then called once per column with that same name. Every
 * helper call shares the SqlQueryCommand inherited from SqlPatch, and the calls run strictly in
 * source order, live table before archived table.
 */
using System;
using System.Linq;
using MyData.Components.Patch;
using System.Data.SqlClient;
using MyData.Admin.Helpers;

namespace MyData.Admin.AutoPatches.PurgeObsoletePatches
{
    /// <summary>
    /// Declared without an access modifier, so the class is internal to its assembly.
    /// </summary>
    class PurgeObsoleteColumns009_BuildingsPlantAndEquipment : SqlPatch
    {        
        /// <summary>
        /// Each read builds a new Guid from the same literal, so the value never changes between
        /// reads.
        /// </summary>
        public override Guid ID
        {
            get { return new Guid("7eda5241-5948-42d1-ab1b-1235a41ea096"); }
        }
        public override string Description
        {
            get { return "Purge obsolete columns from BuildingsPlantAndEquipment"; }
        }

        public PurgeObsoleteColumns009_BuildingsPlantAndEquipment()
        {
            // Set before the try block, so it holds even when a later helper call throws.
            IgnoreError = false;
            // All the work runs in the constructor. Any exception is caught and logged below, then
            // rethrown so constructing this patch fails when one of these calls fails.
            try
            {
                // Yields "BuildingsPlantAndEquipment_obsolete"; the same string is passed to the
                // create call and to each purge call that follows it.
                string tableName = string.Format("{0}_obsolete", "BuildingsPlantAndEquipment");
                // Runs before any purge call in this block, since every one of them names this
                // table as its last argument.
                PatchHelper.CreateObsoleteAssetTable(this.SqlQueryCommand, tableName, "BuildingsPlantAndEquipment");
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsPlantAndEquipment", "mainFairValueClass", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsPlantAndEquipment", "mainRecurrence", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsPlantAndEquipment", "mainValMethod", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsPlantAndEquipment", "mainHighBest", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsPlantAndEquipment", "mainFairValueHierarchy", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsPlantAndEquipment", "networkMeasure1", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsPlantAndEquipment", "networkUnit1", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsPlantAndEquipment", "networkMeasure2", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsPlantAndEquipment", "networkUnit2", tableName);
                
                // Reassigning the shared variable switches the target for the archived block to
                // "BuildingsPlantAndEquipment_archived_obsolete"; the live table's calls above
                // have already finished with the earlier value.
                tableName = string.Format("{0}_obsolete", "BuildingsPlantAndEquipment_archived");
                PatchHelper.CreateObsoleteAssetTable(this.SqlQueryCommand, tableName, "BuildingsPlantAndEquipment_archived");
                // The same nine columns in the same order as the live block, now for the archived
                // table.
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsPlantAndEquipment_archived", "mainFairValueClass", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsPlantAndEquipment_archived", "mainRecurrence", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsPlantAndEquipment_archived", "mainValMethod", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsPlantAndEquipment_archived", "mainHighBest", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsPlantAndEquipment_archived", "mainFairValueHierarchy", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsPlantAndEquipment_archived", "networkMeasure1", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsPlantAndEquipment_archived", "networkUnit1", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsPlantAndEquipment_archived", "networkMeasure2", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsPlantAndEquipment_archived", "networkUnit2", tableName);
            }
            catch (Exception exc)
            {
                // A failure stops every remaining call, including the whole archived block. Only
                // the exception is recorded, then rethrown.
                Logger.Error(exc);
                // A bare throw rethrows the original exception with its stack trace intact, unlike
                // throw exc.
                throw;
            }
        }
    }
}

/*
 * Purges twenty-four named columns from BusShelters and then the same twenty-four from
 * BusShelters_archived. Each table gets one PatchHelper.CreateObsoleteAssetTable call with its
 * "_obsolete" name before any PatchHelperOneShot.PurgeObsoleteColumn call for that table. The
 * columns come in five groups: five each with the floor, envelope, fitouts and roof prefixes, each
 * running FairValueClass, Recurrence, ValMethod, HighBest and FairValueHierarchy, then four
 * network measure and unit columns. All calls share the inherited SqlQueryCommand and run in
 * source order, live table first.
 */
using System;
using System.Linq;
using MyData.Components.Patch;
using System.Data.SqlClient;
using MyData.Admin.Helpers;

namespace MyData.Admin.AutoPatches.PurgeObsoletePatches
{
    /// <summary>
    /// No access modifier, so the class is internal to its assembly.
    /// </summary>
    class PurgeObsoleteColumns010_BusShelters : SqlPatch
    {        
        public override Guid ID
        {
            // A new Guid is built from the same literal on every read, so the value is stable
            // across reads.
            get { return new Guid("a93d4fa1-a3bf-464a-8423-19850d2da96f"); }
        }
        public override string Description
        {
            get { return "Purge obsolete columns from BusShelters"; }
        }

        /// <summary>
        /// Each construction issues the full sequence of helper calls again: two creates and
        /// forty-eight purges.
        /// </summary>
        public PurgeObsoleteColumns010_BusShelters()
        {
            // Assigned outside the try, so it is set before the first helper call and whether or
            // not one fails.
            IgnoreError = false;
            // The whole purge runs inside the constructor. Exceptions are logged and rethrown, so
            // construction fails when one of these calls fails.
            try
            {
                // Produces "BusShelters_obsolete", used as the last argument of every call in the
                // live block.
                string tableName = string.Format("{0}_obsolete", "BusShelters");
                // Creating this table comes first because each of the twenty-four purge calls
                // below passes its name.
                PatchHelper.CreateObsoleteAssetTable(this.SqlQueryCommand, tableName, "BusShelters");
				// Floor group; the five suffixes here recur, in this order, for envelope, fitouts
				// and roof.
				PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BusShelters", "floorFairValueClass", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BusShelters", "floorRecurrence", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BusShelters", "floorValMethod", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BusShelters", "floorHighBest", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BusShelters", "floorFairValueHierarchy", tableName);
                // Envelope group, with the same five suffixes as floor.
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BusShelters", "envelopeFairValueClass", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BusShelters", "envelopeRecurrence", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BusShelters", "envelopeValMethod", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BusShelters", "envelopeHighBest", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BusShelters", "envelopeFairValueHierarchy", tableName);
                // Fitouts group, again five columns ending in FairValueHierarchy.
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BusShelters", "fitoutsFairValueClass", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BusShelters", "fitoutsRecurrence", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BusShelters", "fitoutsValMethod", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BusShelters", "fitoutsHighBest", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BusShelters", "fitoutsFairValueHierarchy", tableName);
                // Roof group, the last of the four prefixed groups.
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BusShelters", "roofFairValueClass", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BusShelters", "roofRecurrence", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BusShelters", "roofValMethod", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BusShelters", "roofHighBest", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BusShelters", "roofFairValueHierarchy", tableName);
                // The network columns are unprefixed and come as two measure and unit pairs,
                // numbered 1 and 2.
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BusShelters", "networkMeasure1", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BusShelters", "networkUnit1", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BusShelters", "networkMeasure2", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BusShelters", "networkUnit2", tableName);
                
                
                // Rebinding tableName gives "BusShelters_archived_obsolete"; from here on every
                // call targets the archived table and this new name.
                tableName = string.Format("{0}_obsolete", "BusShelters_archived");
                // Created before the archived purge calls for the same reason as the live block's
                // table.
                PatchHelper.CreateObsoleteAssetTable(this.SqlQueryCommand, tableName, "BusShelters_archived");
                // The archived block repeats the live block's twenty-four columns in identical
                // order; editing one list without the other leaves the two tables purged of
                // different columns.
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BusShelters_archived", "floorFairValueClass", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BusShelters_archived", "floorRecurrence", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BusShelters_archived", "floorValMethod", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BusShelters_archived", "floorHighBest", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BusShelters_archived", "floorFairValueHierarchy", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BusShelters_archived", "envelopeFairValueClass", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BusShelters_archived", "envelopeRecurrence", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BusShelters_archived", "envelopeValMethod", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BusShelters_archived", "envelopeHighBest", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BusShelters_archived", "envelopeFairValueHierarchy", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BusShelters_archived", "fitoutsFairValueClass", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BusShelters_archived", "fitoutsRecurrence", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BusShelters_archived", "fitoutsValMethod", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BusShelters_archived", "fitoutsHighBest", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BusShelters_archived", "fitoutsFairValueHierarchy", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BusShelters_archived", "roofFairValueClass", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BusShelters_archived", "roofRecurrence", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BusShelters_archived", "roofValMethod", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BusShelters_archived", "roofHighBest", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BusShelters_archived", "roofFairValueHierarchy", tableName);
                // The network pairs again, closing the archived list.
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BusShelters_archived", "networkMeasure1", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BusShelters_archived", "networkUnit1", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BusShelters_archived", "networkMeasure2", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BusShelters_archived", "networkUnit2", tableName);
            }
            catch (Exception exc)
            {
                // If any call throws, the remaining calls are skipped, so a failure in the live
                // block leaves the archived table untouched. The exception is written to the log
                // and rethrown.
                Logger.Error(exc);
                // A bare throw keeps the original stack trace, which throw exc would reset.
                throw;
            }
        }
    }
}

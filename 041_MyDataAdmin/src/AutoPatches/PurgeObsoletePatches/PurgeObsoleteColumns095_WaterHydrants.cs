/*
 * Builds a SqlPatch that, during construction, asks PatchHelper.CreateObsoleteAssetTable for a
 * companion table and then passes nine named columns of WaterHydrants to
 * PatchHelperOneShot.PurgeObsoleteColumn. It then does the same for WaterHydrants_archived. The
 * shared inherited SqlQueryCommand is the first argument to every call, and the companion table's
 * name is the last argument of each purge. A thrown exception is logged, skips the remaining calls
 * and does not escape the constructor.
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
    /// Has three members: an ID, a Description and the constructor that carries out the patch
    /// steps.
    /// </summary>
    class PurgeObsoleteColumns095_WaterHydrants : SqlPatch
    {
        /// <summary>
        /// Returns a Guid parsed from a literal, so every read yields the same identity.
        /// </summary>
        public override Guid ID
        {
            get { return new Guid("8CDDC15D-4D51-4468-8161-4A0B2E5081DD"); }
        }

        /// <summary>
        /// Returns a constant string describing the patch.
        /// </summary>
        public override string Description
        {
            get { return "Purge obsolete columns from WaterHydrants"; }
        }

        /// <summary>
        /// Performs every helper call while the object is being constructed.
        /// </summary>
        public PurgeObsoleteColumns095_WaterHydrants()
        {
            // Assigned outside the try block, so it keeps the value false even when a later call
            // throws.
            IgnoreError = false;
            try
            {
                string tableObsolete = "WaterHydrants_obsolete";
                // Comes before the purge calls because each of them names WaterHydrants_obsolete
                // as its destination argument.
                PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, tableObsolete, "WaterHydrants");
                // Example: passes WaterHydrants, column mainFairValueClass and
                // WaterHydrants_obsolete.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterHydrants", "mainFairValueClass", tableObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterHydrants", "mainRecurrence", tableObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterHydrants", "mainValMethod", tableObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterHydrants", "mainHighBest", tableObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterHydrants", "mainFairValueHierarchy", tableObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterHydrants", "networkMeasure1", tableObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterHydrants", "networkUnit1", tableObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterHydrants", "networkMeasure2", tableObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterHydrants", "networkUnit2", tableObsolete);

                string tableArchivedObsolete = "WaterHydrants_archived_obsolete";
                // Second pass over the archived table, with its own companion table; the names
                // follow the same suffix pattern as above.
                PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, tableArchivedObsolete, "WaterHydrants_archived");
                // The column list matches the nine names used for the live table, in the same
                // order.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterHydrants_archived", "mainFairValueClass", tableArchivedObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterHydrants_archived", "mainRecurrence", tableArchivedObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterHydrants_archived", "mainValMethod", tableArchivedObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterHydrants_archived", "mainHighBest", tableArchivedObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterHydrants_archived", "mainFairValueHierarchy", tableArchivedObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterHydrants_archived", "networkMeasure1", tableArchivedObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterHydrants_archived", "networkUnit1", tableArchivedObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterHydrants_archived", "networkMeasure2", tableArchivedObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterHydrants_archived", "networkUnit2", tableArchivedObsolete);
            }
            catch (Exception ex)
            {
                // Logging replaces rethrowing here, so the constructor completes even when only
                // some of the calls were made.
                Logger.Error(ex);
            }
        }
    }
}

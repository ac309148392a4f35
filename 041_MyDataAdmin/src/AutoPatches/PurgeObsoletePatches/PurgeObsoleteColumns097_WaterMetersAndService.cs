/*
 * Builds a SqlPatch whose constructor sends fourteen columns of WaterMetersAndService, and then
 * the same fourteen of WaterMetersAndService_archived, through
 * PatchHelperOneShot.PurgeObsoleteColumn. Each column list is made of five service-prefixed names,
 * five meter-prefixed names with the same endings, and four network measure and unit names. Before
 * each list, PatchHelper.CreateObsoleteAssetTable is called for the companion table that every
 * purge call in that list names last. The inherited SqlQueryCommand is shared by every call, the
 * order is as written, and the first exception is logged and ends the sequence without
 * propagating.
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
    /// Has three members: an ID, a Description and the constructor that issues all the helper
    /// calls.
    /// </summary>
    class PurgeObsoleteColumns097_WaterMetersAndService : SqlPatch
    {
        /// <summary>
        /// Parses the same constant string each time, so the returned Guid never changes between
        /// reads.
        /// </summary>
        public override Guid ID
        {
            get { return new Guid("C2FF2E25-341A-4741-8F36-9B643FB59BEF"); }
        }

        /// <summary>
        /// Returns a constant description of the patch.
        /// </summary>
        public override string Description
        {
            get { return "Purge obsolete columns from WaterMetersAndService"; }
        }

        /// <summary>
        /// Creating an instance runs the whole sequence, since no other member makes a helper call.
        /// </summary>
        public PurgeObsoleteColumns097_WaterMetersAndService()
        {
            // Placed before the try, so the false value stands even when a helper call further
            // down throws.
            IgnoreError = false;
            try
            {
                string tableObsolete = "WaterMetersAndService_obsolete";
                // The companion table is set up ahead of the purge calls because each one passes
                // WaterMetersAndService_obsolete as its final argument.
                PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, tableObsolete, "WaterMetersAndService");
                // Starts the five service-prefixed columns; example: passes WaterMetersAndService,
                // serviceFairValueClass and WaterMetersAndService_obsolete.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterMetersAndService", "serviceFairValueClass", tableObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterMetersAndService", "serviceRecurrence", tableObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterMetersAndService", "serviceValMethod", tableObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterMetersAndService", "serviceHighBest", tableObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterMetersAndService", "serviceFairValueHierarchy", tableObsolete);
                // The meter-prefixed group repeats the same five endings used for the service
                // group.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterMetersAndService", "meterFairValueClass", tableObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterMetersAndService", "meterRecurrence", tableObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterMetersAndService", "meterValMethod", tableObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterMetersAndService", "meterHighBest", tableObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterMetersAndService", "meterFairValueHierarchy", tableObsolete);
                // Four network columns close the list, pairing a measure and a unit for suffix 1
                // and suffix 2.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterMetersAndService", "networkMeasure1", tableObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterMetersAndService", "networkUnit1", tableObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterMetersAndService", "networkMeasure2", tableObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterMetersAndService", "networkUnit2", tableObsolete);

                string tableArchivedObsolete = "WaterMetersAndService_archived_obsolete";
                // The archived table gets its own companion, named by adding _obsolete to
                // WaterMetersAndService_archived, before its columns are handled.
                PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, tableArchivedObsolete, "WaterMetersAndService_archived");
                // Same fourteen names, in the same service, meter, network order as the live
                // table, so the two tables are treated alike.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterMetersAndService_archived", "serviceFairValueClass", tableArchivedObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterMetersAndService_archived", "serviceRecurrence", tableArchivedObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterMetersAndService_archived", "serviceValMethod", tableArchivedObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterMetersAndService_archived", "serviceHighBest", tableArchivedObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterMetersAndService_archived", "serviceFairValueHierarchy", tableArchivedObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterMetersAndService_archived", "meterFairValueClass", tableArchivedObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterMetersAndService_archived", "meterRecurrence", tableArchivedObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterMetersAndService_archived", "meterValMethod", tableArchivedObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterMetersAndService_archived", "meterHighBest", tableArchivedObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterMetersAndService_archived", "meterFairValueHierarchy", tableArchivedObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterMetersAndService_archived", "networkMeasure1", tableArchivedObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterMetersAndService_archived", "networkUnit1", tableArchivedObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterMetersAndService_archived", "networkMeasure2", tableArchivedObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterMetersAndService_archived", "networkUnit2", tableArchivedObsolete);
            }
            catch (Exception ex)
            {
                // The exception is only logged, so a midway failure leaves the archived or
                // remaining columns unhandled and the constructor returns normally.
                Logger.Error(ex);
            }
        }
    }
}

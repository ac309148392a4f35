/*
 * Applies PatchHelperOneShot.PurgeObsoleteColumn to nine named columns of ParkInfrastructure and
 * then to the same nine of ParkInfrastructure_archived, all from the constructor. Before each
 * batch, PatchHelper.CreateObsoleteAssetTable is called with the table name and a companion name
 * ending in _obsolete. That companion name is then passed to every purge call in the batch. Both
 * helpers receive the inherited SqlQueryCommand. A thrown exception ends the sequence at that call
 * and is only logged.
 */
using System;
using Cysalix.Data;
using MyData.Admin.Helpers;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.PurgeObsoletePatches
{
    class PurgeObsoleteColumns056_ParkInfrastructure : SqlPatch
    {
        /// <summary>
        /// Parsed from a fixed literal on every read, so each read returns an equal value; editing
        /// the literal gives this patch a different identity.
        /// </summary>
        public override Guid ID
        {
            get { return new Guid("5991B67D-E544-4a03-B96C-5A9D0F5B3F49"); }
        }

        public override string Description
        {
            get { return "Purge obsolete columns from ParkInfrastructure"; }
        }

        public PurgeObsoleteColumns056_ParkInfrastructure()
        {
            // Set before the try block, so it is in place even if a helper call below throws.
            IgnoreError = false;

            try
            {                
                string obsoleteFieldName = "ParkInfrastructure_obsolete";
                // Called before any purge call in this batch, because each of those calls is given
                // obsoleteFieldName.
                PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, obsoleteFieldName, "ParkInfrastructure");

                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ParkInfrastructure", "FairValueClass", obsoleteFieldName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ParkInfrastructure", "Recurrence", obsoleteFieldName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ParkInfrastructure", "ValMethod", obsoleteFieldName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ParkInfrastructure", "HighBest", obsoleteFieldName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ParkInfrastructure", "FairValueHierarchy", obsoleteFieldName);

                // The four network columns follow the five unprefixed ones, and the archived batch
                // repeats both groups in this order.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ParkInfrastructure", "networkMeasure1", obsoleteFieldName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ParkInfrastructure", "networkUnit1", obsoleteFieldName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ParkInfrastructure", "networkMeasure2", obsoleteFieldName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ParkInfrastructure", "networkUnit2", obsoleteFieldName);

                // Reassigned before the archived batch; an archived call placed above this line
                // would receive the live table's companion name instead.
                obsoleteFieldName = "ParkInfrastructure_archived_obsolete";
                PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, obsoleteFieldName, "ParkInfrastructure_archived");

                // Only the table argument differs from the live batch above.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ParkInfrastructure_archived", "FairValueClass", obsoleteFieldName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ParkInfrastructure_archived", "Recurrence", obsoleteFieldName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ParkInfrastructure_archived", "ValMethod", obsoleteFieldName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ParkInfrastructure_archived", "HighBest", obsoleteFieldName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ParkInfrastructure_archived", "FairValueHierarchy", obsoleteFieldName);

                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ParkInfrastructure_archived", "networkMeasure1", obsoleteFieldName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ParkInfrastructure_archived", "networkUnit1", obsoleteFieldName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ParkInfrastructure_archived", "networkMeasure2", obsoleteFieldName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ParkInfrastructure_archived", "networkUnit2", obsoleteFieldName);
            }
            catch (Exception e)
            {
                // Swallowed after logging, so the constructor still returns. Every call after the
                // failing one is skipped, including the whole archived batch if the failure comes
                // in the live batch.
                Logger.Error(e);
            }
        }
    }
}

/*
 * Purges nine named columns from BusStop and the same nine from BusStop_archived while the patch
 * is constructed, creating each table's "_obsolete" companion before its purge calls. All calls
 * share the inherited SqlQueryCommand and run in source order. The catch logs the exception
 * without rethrowing it, so construction completes and the caller sees no failure.
 */
using System;
using System.Linq;
using MyData.Components.Patch;
using System.Data.SqlClient;
using MyData.Admin.Helpers;

namespace MyData.Admin.AutoPatches.PurgeObsoletePatches
{
    /// <summary>
    /// Internal by default, having no access modifier.
    /// </summary>
    class PurgeObsoleteColumns011_BusStop : SqlPatch
    {        
        public override Guid ID
        {
            // The same literal is parsed on every read, giving a constant ID.
            get { return new Guid("bb6bcc42-4b1a-415c-a481-9b92d41e24a4"); }
        }
        public override string Description
        {
            get { return "Purge obsolete columns from BusStop"; }
        }

        public PurgeObsoleteColumns011_BusStop()
        {
            // Set before the try, so it applies even if the first helper call throws.
            IgnoreError = false;
            try
            {
                // Gives "BusStop_obsolete".
                string tableName = string.Format("{0}_obsolete", "BusStop");
                PatchHelper.CreateObsoleteAssetTable(this.SqlQueryCommand, tableName, "BusStop");
                // These column names carry no component prefix: five columns from FairValueClass
                // to FairValueHierarchy, then two network measure and unit pairs.
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BusStop", "FairValueClass", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BusStop", "Recurrence", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BusStop", "ValMethod", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BusStop", "HighBest", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BusStop", "FairValueHierarchy", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BusStop", "networkMeasure1", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BusStop", "networkUnit1", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BusStop", "networkMeasure2", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BusStop", "networkUnit2", tableName);
                
                // Reassigned to "BusStop_archived_obsolete" for the archived calls below; the nine
                // column names repeat in the same order.
                tableName = string.Format("{0}_obsolete", "BusStop_archived");
                PatchHelper.CreateObsoleteAssetTable(this.SqlQueryCommand, tableName, "BusStop_archived");
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BusStop_archived", "FairValueClass", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BusStop_archived", "Recurrence", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BusStop_archived", "ValMethod", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BusStop_archived", "HighBest", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BusStop_archived", "FairValueHierarchy", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BusStop_archived", "networkMeasure1", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BusStop_archived", "networkUnit1", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BusStop_archived", "networkMeasure2", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BusStop_archived", "networkUnit2", tableName);
            }
            catch (Exception exc)
            {
                // The exception is logged and not rethrown, so the constructor returns normally.
                // Any calls after the failing one never run, including the whole archived block
                // when the failure is in the live block.
                Logger.Error(exc);
            }
        }
    }
}

/*
 * Builds a SqlPatch that, when constructed, asks PatchHelper.CreateObsoleteAssetTable for
 * WaterManholes_obsolete. It then passes nine columns of WaterManholes to
 * PatchHelperOneShot.PurgeObsoleteColumn with that table name, and repeats both steps for
 * WaterManholes_archived and its own companion. Every call receives the inherited SqlQueryCommand
 * first. The sequence runs top to bottom, and an exception from any call is logged and ends the
 * sequence without leaving the constructor.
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
    /// Has three members: a fixed ID, a Description and the constructor where the helper calls are
    /// made.
    /// </summary>
    class PurgeObsoleteColumns098_WaterManholes : SqlPatch
    {
        /// <summary>
        /// Returns a Guid made from a literal on every read, so each read yields an equal value.
        /// </summary>
        public override Guid ID
        {
            get { return new Guid("CA0BA64C-E924-4664-B568-0E1B21DA4277"); }
        }

        /// <summary>
        /// Returns a constant summary string.
        /// </summary>
        public override string Description
        {
            get { return "Purge obsolete columns from WaterManholes"; }
        }

        /// <summary>
        /// Every step of the patch runs inside this constructor.
        /// </summary>
        public PurgeObsoleteColumns098_WaterManholes()
        {
            // Set outside the try, so it reads false even if a later call fails.
            IgnoreError = false;
            try
            {
                string tableObsolete = "WaterManholes_obsolete";
                // Each purge call below names WaterManholes_obsolete as its destination, which is
                // why the table setup is the first call.
                PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, tableObsolete, "WaterManholes");
                // Example: passes WaterManholes, column mainFairValueClass and
                // WaterManholes_obsolete.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterManholes", "mainFairValueClass", tableObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterManholes", "mainRecurrence", tableObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterManholes", "mainValMethod", tableObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterManholes", "mainHighBest", tableObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterManholes", "mainFairValueHierarchy", tableObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterManholes", "networkMeasure1", tableObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterManholes", "networkUnit1", tableObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterManholes", "networkMeasure2", tableObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterManholes", "networkUnit2", tableObsolete);

                string tableArchivedObsolete = "WaterManholes_archived_obsolete";
                // Same steps for the archived table, whose companion name is its own name with
                // _obsolete appended.
                PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, tableArchivedObsolete, "WaterManholes_archived");
                // The nine column names and their order match the live table's list exactly.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterManholes_archived", "mainFairValueClass", tableArchivedObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterManholes_archived", "mainRecurrence", tableArchivedObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterManholes_archived", "mainValMethod", tableArchivedObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterManholes_archived", "mainHighBest", tableArchivedObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterManholes_archived", "mainFairValueHierarchy", tableArchivedObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterManholes_archived", "networkMeasure1", tableArchivedObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterManholes_archived", "networkUnit1", tableArchivedObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterManholes_archived", "networkMeasure2", tableArchivedObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterManholes_archived", "networkUnit2", tableArchivedObsolete);
            }
            catch (Exception ex)
            {
                // Logged and swallowed, so calls after the failing one do not happen while the
                // constructor still completes.
                Logger.Error(ex);
            }
        }
    }
}

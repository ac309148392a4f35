/*
 * Runs the two-round column purge for GPT and GPT_archived: a companion _obsolete table is created
 * through CreateObsoleteAssetTable, then PurgeObsoleteColumn is called for nine columns, passing
 * that companion name. Unlike the other patches here, five of the column names carry no group
 * prefix, followed by the four network columns. All calls run from the constructor through the
 * inherited SqlQueryCommand inside one try block, so the first exception stops the rest and is
 * logged.
 */
using System;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.PurgeObsoletePatches
{
    /// <summary>
    /// Its only members are the two constant properties and the constructor that issues the calls.
    /// </summary>
    internal class PurgeObsoleteColumns086_GPT : SqlPatch
    {
        // Gets the unique identifier of the patch
        public override Guid ID
        {
            // Returns an equal Guid value on every call.
            get { return new System.Guid("{6ce88cca-8013-4f98-bfb6-8b9a389184d9}"); }
        }

        public override string Description
        {
            get { return "Purge obsolete columns from GPT"; }
        }

        public PurgeObsoleteColumns086_GPT()
        {
            // Set ahead of the try, so it is false even after a caught failure.
            this.IgnoreError = false;

            try
            {
                ////Create the obsolete table
                string valueliving = "GPT_obsolete";
                // Precedes the nine live purges that name GPT_obsolete through valueliving.
                PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, valueliving, "GPT");

                ////Purge
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "GPT", "FairValueClass", valueliving);
                // Unprefixed column names, unlike the main or pipe prefixes used for other tables
                // in this folder.
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "GPT", "Recurrence", valueliving);
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "GPT", "ValMethod", valueliving);
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "GPT", "HighBest", valueliving);
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "GPT", "FairValueHierarchy", valueliving);
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "GPT", "networkMeasure1", valueliving);
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "GPT", "networkUnit1", valueliving);
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "GPT", "networkMeasure2", valueliving);
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "GPT", "networkUnit2", valueliving);

                ////Create the obsolete table
                string valuedead = "GPT_archived_obsolete";
                // Separate companion for the archived table, created before its purges run.
                PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, valuedead, "GPT_archived");

                ////Purge
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "GPT_archived", "FairValueClass", valuedead);
                // Same nine columns in the same order as the live round.
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "GPT_archived", "Recurrence", valuedead);
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "GPT_archived", "ValMethod", valuedead);
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "GPT_archived", "HighBest", valuedead);
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "GPT_archived", "FairValueHierarchy", valuedead);
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "GPT_archived", "networkMeasure1", valuedead);
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "GPT_archived", "networkUnit1", valuedead);
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "GPT_archived", "networkMeasure2", valuedead);
                // Last call; a full run issues 2 table creations and 18 purge calls.
                Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "GPT_archived", "networkUnit2", valuedead);

            }
            catch (Exception e)
            {
                // Only logs, so the constructor returns even after a partial run that skipped the
                // archived round.
                Logger.Error(e);
            }
        }
    }
}

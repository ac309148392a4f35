/*
 * Defines a patch that, in its constructor, creates an EquipmentRoads_obsolete table and then an
 * EquipmentRoads_archived_obsolete table, and calls the one-shot purge helper for each listed
 * column of the matching source table. Every helper call shares the inherited SqlQueryCommand, and
 * the live table is fully processed before the archived one. Each table gets 24 purge calls: an
 * unprefixed group of five suffixed columns, then the same five suffixes under the kerb, apron and
 * infill prefixes, then four network columns. With both tables that is 48 purge calls and 2 create
 * calls. Any exception is logged inside the constructor and not rethrown.
 */
using System;
using MyData.Components.Patch;
using MyData.Admin.Helpers;

namespace MyData.Admin.AutoPatches.PurgeObsoletePatches
{
    /// <summary>
    /// Like the other patches in this folder, it holds no fields of its own; all work happens in
    /// the constructor through the inherited SqlQueryCommand.
    /// </summary>
    internal class PurgeObsoleteColumns068_EquipmentRoads : SqlPatch
    {
        /// <summary>
        /// Creates a Guid from a constant string on each read, so the value is the same for every
        /// instance. The string is distinct from the 067 and 069 IDs.
        /// </summary>
        public override Guid ID
        {
            get { return new Guid("cd211497-fb7c-498d-9271-0d674a25974d"); }
        }

        /// <summary>
        /// A fixed description that mentions only EquipmentRoads, although the archived table is
        /// purged too.
        /// </summary>
        public override String Description
        {
            get { return "Purge obsolete columns from EquipmentRoads"; }
        }
    
        public PurgeObsoleteColumns068_EquipmentRoads()
        {
            // Assigned before the try block, so the setting holds whatever the helpers do.
            IgnoreError = false;
            // The calls run strictly in sequence. If the third call throws, for example, calls
            // four to 48 and the archived create call never run.
            try
            {
                // This single string is handed to the create call and to all 24 live-table purge
                // calls, keeping them pointed at the same companion table.
                String tableName = "EquipmentRoads_obsolete";
                // This must come before the purge calls below, because they name the table it is
                // given. It takes the new name first and the source table second.
                PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, tableName, "EquipmentRoads");

                // Unlike the kerb, apron and infill groups, these five column names carry no
                // prefix, so they are exactly the bare suffixes.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EquipmentRoads", "FairValueClass", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EquipmentRoads", "Recurrence", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EquipmentRoads", "ValMethod", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EquipmentRoads", "HighBest", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EquipmentRoads", "FairValueHierarchy", tableName);

                // Kerb group: the same five suffixes with a kerb prefix, one call each.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EquipmentRoads", "kerbFairValueClass", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EquipmentRoads", "kerbRecurrence", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EquipmentRoads", "kerbValMethod", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EquipmentRoads", "kerbHighBest", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EquipmentRoads", "kerbFairValueHierarchy", tableName);

                // Apron group, following the same five-suffix pattern.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EquipmentRoads", "apronFairValueClass", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EquipmentRoads", "apronRecurrence", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EquipmentRoads", "apronValMethod", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EquipmentRoads", "apronHighBest", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EquipmentRoads", "apronFairValueHierarchy", tableName);

                // Infill group, the last of the four five-column groups, giving 20 calls before
                // the network columns.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EquipmentRoads", "infillFairValueClass", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EquipmentRoads", "infillRecurrence", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EquipmentRoads", "infillValMethod", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EquipmentRoads", "infillHighBest", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EquipmentRoads", "infillFairValueHierarchy", tableName);

                // Four network columns bring the live-table total to 24.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EquipmentRoads", "networkMeasure1", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EquipmentRoads", "networkUnit1", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EquipmentRoads", "networkMeasure2", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EquipmentRoads", "networkUnit2", tableName);

                // This starts the archived pass. It uses its own companion-table name, built by
                // appending _obsolete to EquipmentRoads_archived.
                String archiveTablename = "EquipmentRoads_archived_obsolete";
                // Created before any archived purge call, mirroring the live-table order.
                PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, archiveTablename, "EquipmentRoads_archived");
                // The archived list repeats the live list in the same order; a column added to one
                // list needs adding to the other.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EquipmentRoads_archived", "FairValueClass", archiveTablename);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EquipmentRoads_archived", "Recurrence", archiveTablename);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EquipmentRoads_archived", "ValMethod", archiveTablename);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EquipmentRoads_archived", "HighBest", archiveTablename);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EquipmentRoads_archived", "FairValueHierarchy", archiveTablename);

                // Kerb group for the archived table.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EquipmentRoads_archived", "kerbFairValueClass", archiveTablename);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EquipmentRoads_archived", "kerbRecurrence", archiveTablename);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EquipmentRoads_archived", "kerbValMethod", archiveTablename);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EquipmentRoads_archived", "kerbHighBest", archiveTablename);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EquipmentRoads_archived", "kerbFairValueHierarchy", archiveTablename);

                // Apron group for the archived table.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EquipmentRoads_archived", "apronFairValueClass", archiveTablename);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EquipmentRoads_archived", "apronRecurrence", archiveTablename);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EquipmentRoads_archived", "apronValMethod", archiveTablename);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EquipmentRoads_archived", "apronHighBest", archiveTablename);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EquipmentRoads_archived", "apronFairValueHierarchy", archiveTablename);

                // Infill group for the archived table.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EquipmentRoads_archived", "infillFairValueClass", archiveTablename);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EquipmentRoads_archived", "infillRecurrence", archiveTablename);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EquipmentRoads_archived", "infillValMethod", archiveTablename);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EquipmentRoads_archived", "infillHighBest", archiveTablename);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EquipmentRoads_archived", "infillFairValueHierarchy", archiveTablename);

                // The final four archived calls. After these, 48 purge calls have run in total.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EquipmentRoads_archived", "networkMeasure1", archiveTablename);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EquipmentRoads_archived", "networkUnit1", archiveTablename);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EquipmentRoads_archived", "networkMeasure2", archiveTablename);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "EquipmentRoads_archived", "networkUnit2", archiveTablename);
            }
            catch (Exception ex)
            {
                // Only logs the exception, so construction succeeds and the caller sees no failure
                // from here.
                Logger.Error(ex);
            }
        }
    }
}

/*
 * Moves nine obsolete columns out of SewerValves and SewerValves_archived as a SqlPatch whose
 * constructor does the whole job. For the live table and then for the archive, it creates a side
 * table with PatchHelper.CreateObsoleteAssetTable. It then calls
 * PatchHelperOneShot.PurgeObsoleteColumn for each column, giving it the source table, the column
 * and that side table. All calls share the inherited SqlQueryCommand. A thrown exception is logged
 * and ends the sequence at that point.
 */
using System;
using log4net;
using MyData.Admin.Helpers;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.PurgeObsoletePatches
{
    class PurgeObsoleteColumns080_SewerValves : SqlPatch
    {
        /// <summary>
        /// A fixed literal, so every read produces an equal Guid, different from those of the
        /// neighbouring purge patches.
        /// </summary>
        public override Guid ID { get { return new Guid("ab83ca7e-76d4-4460-a11c-78ac5da99ae3"); } }
        public override string Description { get { return "Purge obsolete columns from SewerValves"; } }

        public PurgeObsoleteColumns080_SewerValves()
        {
            // Set before the try, so the value stands even if one of the helper calls fails.
            IgnoreError = false;
            try
            {
                // create an obsolete asset table and move old fair value data to it
                var obsoleteTableName = "SewerValves_obsolete";
                // Creating the side table first gives the purge calls below a table to name as
                // their target.
                PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, obsoleteTableName, "SewerValves");
                // Five main* columns then networkMeasure1, networkUnit1, networkMeasure2 and
                // networkUnit2, nine in all. Each call runs only if every earlier call returned.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerValves", "mainFairValueClass", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerValves", "mainRecurrence", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerValves", "mainValMethod", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerValves", "mainHighBest", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerValves", "mainFairValueHierarchy", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerValves", "networkMeasure1", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerValves", "networkUnit1", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerValves", "networkMeasure2", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerValves", "networkUnit2", obsoleteTableName);

                // then Purge the Archive Table
                obsoleteTableName = "SewerValves_archived_obsolete";
                PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, obsoleteTableName, "SewerValves_archived");
                // Identical column names to the live half, so both lists must change together to
                // keep the live and archived tables alike.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerValves_archived", "mainFairValueClass", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerValves_archived", "mainRecurrence", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerValves_archived", "mainValMethod", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerValves_archived", "mainHighBest", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerValves_archived", "mainFairValueHierarchy", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerValves_archived", "networkMeasure1", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerValves_archived", "networkUnit1", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerValves_archived", "networkMeasure2", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerValves_archived", "networkUnit2", obsoleteTableName);
            }
            catch (Exception e)
            {
                // Logged and swallowed. A failure in, say, mainValMethod for the archive leaves
                // the live table fully purged and the archive partly purged.
                Logger.Error(e);
            }
        }
    }
}

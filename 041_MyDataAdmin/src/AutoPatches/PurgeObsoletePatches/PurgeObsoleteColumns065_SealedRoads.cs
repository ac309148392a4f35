/*
 * Defines a SqlPatch that works on table SealedRoads and then on SealedRoads_archived. For each
 * table the constructor first calls PatchHelper.CreateObsoleteAssetTable with an "_obsolete" table
 * name and the source table name. It then calls PatchHelperOneShot.PurgeObsoleteColumn once for
 * each of 39 listed columns, passing that same obsolete table name each time. Every call receives
 * the inherited SqlQueryCommand, so all of the work is handed to that one shared object while the
 * patch is being constructed. The live-table section runs before the archived one, and the two
 * sections list the same columns in the same order. ID and Description give the patch a fixed
 * identity and a label.
 */
using System;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.PurgeObsoletePatches
{
    /// <summary>
    /// All of the patch's work is done in its constructor; the class adds no other methods, and
    /// apart from the constructor it overrides only ID and Description.
    /// </summary>
    internal class PurgeObsoleteColumns065_SealedRoads : SqlPatch
    {
        /// <summary>
        /// Each read builds a new Guid from the same literal, so the value never changes between
        /// reads and the patch keeps a stable identity. Do not change or reuse the literal in
        /// another patch, because code that compares IDs would then treat the two as the same
        /// patch.
        /// </summary>
        public override Guid ID {
            get { return new Guid("83704ba6-d4c5-47b0-ae5f-1db632f01e7d"); }
        }

        /// <summary>
        /// A fixed, human-readable label for the patch. It names only the live table, although the
        /// constructor also handles SealedRoads_archived.
        /// </summary>
        public override string Description {
            get { return "Purge obsolete columns from SealedRoads"; }
        }

        /// <summary>
        /// Builds the whole patch by calling the helpers in a fixed order on the shared
        /// SqlQueryCommand. Creating an instance is therefore enough to perform every step; there
        /// is no separate method to call afterwards.
        /// </summary>
        public PurgeObsoleteColumns065_SealedRoads()
        {
            // The flag is set before any helper call, so it is already in place while the steps
            // below are added.
            IgnoreError = false;

            // Every helper call below shares this single try block. The first exception stops all
            // the remaining steps, including the whole archived-table section. The exception is
            // logged and then rethrown, so the failure reaches the caller and none of the steps
            // queued before it runs.
            try
            {
                // The name is held in a local so that the CreateObsoleteAssetTable call and all 39
                // column calls use exactly the same string. Changing it here changes it for the
                // whole live-table section.
                string normalObsoleteTableName = "SealedRoads_obsolete";
                // This call comes before any column call that names normalObsoleteTableName. If
                // you move a PurgeObsoleteColumn call above it, that call refers to a table this
                // patch has not yet set up.
                PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, normalObsoleteTableName, "SealedRoads");
            
                // The columns come in groups of five per road part, each group in the order
                // FairValueClass, Recurrence, ValMethod, HighBest, FairValueHierarchy. The surface
                // group is first. The source table is repeated as a string literal in every call,
                // so renaming the table means editing each line.
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoads", "surfaceFairValueClass", normalObsoleteTableName);
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoads", "surfaceRecurrence", normalObsoleteTableName);
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoads", "surfaceValMethod", normalObsoleteTableName);
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoads", "surfaceHighBest", normalObsoleteTableName);
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoads", "surfaceFairValueHierarchy", normalObsoleteTableName);
                // The pavement group, with the same five suffixes in the same order.
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoads", "pavementFairValueClass", normalObsoleteTableName);
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoads", "pavementRecurrence", normalObsoleteTableName);
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoads", "pavementValMethod", normalObsoleteTableName);
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoads", "pavementHighBest", normalObsoleteTableName);
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoads", "pavementFairValueHierarchy", normalObsoleteTableName);
                // The pavSubbase group. The prefix uses the short form exactly as it is spelled in
                // the column names.
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoads", "pavSubbaseFairValueClass", normalObsoleteTableName);
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoads", "pavSubbaseRecurrence", normalObsoleteTableName);
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoads", "pavSubbaseValMethod", normalObsoleteTableName);
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoads", "pavSubbaseHighBest", normalObsoleteTableName);
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoads", "pavSubbaseFairValueHierarchy", normalObsoleteTableName);
                // The shoulder group. There are seven five-column groups in total (surface,
                // pavement, pavSubbase, shoulder, rightShould, formation, land), which gives 35 of
                // the 39 calls.
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoads", "shoulderFairValueClass", normalObsoleteTableName);
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoads", "shoulderRecurrence", normalObsoleteTableName);
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoads", "shoulderValMethod", normalObsoleteTableName);
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoads", "shoulderHighBest", normalObsoleteTableName);
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoads", "shoulderFairValueHierarchy", normalObsoleteTableName);
                // The rightShould prefix is passed exactly as spelled. A column name that does not
                // match the table is passed to the helper unchanged, so keep the spelling when
                // editing.
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoads", "rightShouldFairValueClass", normalObsoleteTableName);
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoads", "rightShouldRecurrence", normalObsoleteTableName);
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoads", "rightShouldValMethod", normalObsoleteTableName);
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoads", "rightShouldHighBest", normalObsoleteTableName);
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoads", "rightShouldFairValueHierarchy", normalObsoleteTableName);
                // The formation group, with the same suffix order as the groups before it.
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoads", "formationFairValueClass", normalObsoleteTableName);
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoads", "formationRecurrence", normalObsoleteTableName);
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoads", "formationValMethod", normalObsoleteTableName);
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoads", "formationHighBest", normalObsoleteTableName);
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoads", "formationFairValueHierarchy", normalObsoleteTableName);
                // The land group, the last of the five-column groups.
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoads", "landFairValueClass", normalObsoleteTableName);
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoads", "landRecurrence", normalObsoleteTableName);
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoads", "landValMethod", normalObsoleteTableName);
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoads", "landHighBest", normalObsoleteTableName);
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoads", "landFairValueHierarchy", normalObsoleteTableName);
                // The last four calls do not follow the five-suffix pattern. They are two measure
                // and unit pairs, numbered 1 and 2, which brings the count to 35 + 4 = 39 calls
                // for the live table.
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoads", "networkMeasure1", normalObsoleteTableName);
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoads", "networkUnit1", normalObsoleteTableName);
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoads", "networkMeasure2", normalObsoleteTableName);
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoads", "networkUnit2", normalObsoleteTableName);

                // The archived section uses its own obsolete table name, so columns taken from
                // SealedRoads_archived are never named together with SealedRoads_obsolete.
                string archivedObsoleteTableName = "SealedRoads_archived_obsolete";
                // The source argument here is SealedRoads_archived, not SealedRoads. The call
                // comes after all 39 live-table calls and before any archived column call,
                // repeating the order used for the live table.
                PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, archivedObsoleteTableName, "SealedRoads_archived");

                // These 39 calls repeat the live-table list column for column, in the same order,
                // with SealedRoads_archived as the source. Any column added to or removed from one
                // list should be matched in the other to keep the two tables alike.
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoads_archived", "surfaceFairValueClass", archivedObsoleteTableName);
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoads_archived", "surfaceRecurrence", archivedObsoleteTableName);
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoads_archived", "surfaceValMethod", archivedObsoleteTableName);
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoads_archived", "surfaceHighBest", archivedObsoleteTableName);
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoads_archived", "surfaceFairValueHierarchy", archivedObsoleteTableName);
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoads_archived", "pavementFairValueClass", archivedObsoleteTableName);
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoads_archived", "pavementRecurrence", archivedObsoleteTableName);
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoads_archived", "pavementValMethod", archivedObsoleteTableName);
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoads_archived", "pavementHighBest", archivedObsoleteTableName);
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoads_archived", "pavementFairValueHierarchy", archivedObsoleteTableName);
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoads_archived", "pavSubbaseFairValueClass", archivedObsoleteTableName);
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoads_archived", "pavSubbaseRecurrence", archivedObsoleteTableName);
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoads_archived", "pavSubbaseValMethod", archivedObsoleteTableName);
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoads_archived", "pavSubbaseHighBest", archivedObsoleteTableName);
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoads_archived", "pavSubbaseFairValueHierarchy", archivedObsoleteTableName);
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoads_archived", "shoulderFairValueClass", archivedObsoleteTableName);
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoads_archived", "shoulderRecurrence", archivedObsoleteTableName);
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoads_archived", "shoulderValMethod", archivedObsoleteTableName);
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoads_archived", "shoulderHighBest", archivedObsoleteTableName);
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoads_archived", "shoulderFairValueHierarchy", archivedObsoleteTableName);
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoads_archived", "rightShouldFairValueClass", archivedObsoleteTableName);
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoads_archived", "rightShouldRecurrence", archivedObsoleteTableName);
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoads_archived", "rightShouldValMethod", archivedObsoleteTableName);
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoads_archived", "rightShouldHighBest", archivedObsoleteTableName);
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoads_archived", "rightShouldFairValueHierarchy", archivedObsoleteTableName);
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoads_archived", "formationFairValueClass", archivedObsoleteTableName);
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoads_archived", "formationRecurrence", archivedObsoleteTableName);
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoads_archived", "formationValMethod", archivedObsoleteTableName);
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoads_archived", "formationHighBest", archivedObsoleteTableName);
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoads_archived", "formationFairValueHierarchy", archivedObsoleteTableName);
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoads_archived", "landFairValueClass", archivedObsoleteTableName);
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoads_archived", "landRecurrence", archivedObsoleteTableName);
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoads_archived", "landValMethod", archivedObsoleteTableName);
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoads_archived", "landHighBest", archivedObsoleteTableName);
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoads_archived", "landFairValueHierarchy", archivedObsoleteTableName);
                // The same four measure and unit columns that end the live-table list, here ending
                // the archived list.
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoads_archived", "networkMeasure1", archivedObsoleteTableName);
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoads_archived", "networkUnit1", archivedObsoleteTableName);
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoads_archived", "networkMeasure2", archivedObsoleteTableName);
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoads_archived", "networkUnit2", archivedObsoleteTableName);
            }
            catch (Exception ex)
            {
                // The exception is recorded and then rethrown, so a partly built command list
                // never runs.
                Logger.Error(ex);
                // Using throw without an argument keeps the original stack trace. The constructor
                // therefore fails, and no instance of this patch is returned to the code that
                // created it.
                throw;
            }
        }
    }
}

/*
 * Defines a SqlPatch that works on table SealedRoadsIRIS and then on SealedRoadsIRIS_archived. For
 * each table the constructor first calls PatchHelper.CreateObsoleteAssetTable with an "_obsolete"
 * name, then calls PatchHelperOneShot.PurgeObsoleteColumn for 29 columns, and every call goes
 * through the inherited SqlQueryCommand. The column list is shorter than in the SealedRoads patch
 * because it has no shoulder or rightShould groups, and its groups come in the order pavement,
 * pavSubbase, surface. An error in any step is logged but not rethrown, so construction still
 * completes.
 */
using System;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.PurgeObsoletePatches
{
    /// <summary>
    /// As in the other purge patches, all of the work is done by the constructor. ID and
    /// Description are the only members it overrides.
    /// </summary>
    internal class PurgeObsoleteColumns066_SealedRoadsIRIS : SqlPatch
    {
        /// <summary>
        /// The same GUID value is returned on every read. Keep it unique among patches so that the
        /// ID points to this patch alone.
        /// </summary>
        public override Guid ID {
            get { return new Guid("6c673185-ee6d-4859-85b8-78b2c7253cc7"); }
        }

        /// <summary>
        /// The label names only SealedRoadsIRIS, although the archived table is also handled.
        /// </summary>
        public override string Description {
            get { return "Purge obsolete columns from SealedRoadsIRIS"; }
        }

        /// <summary>
        /// Creating an instance runs every helper call in the order listed. A failure partway
        /// through skips the rest of the steps but still returns an instance, because of the catch
        /// block at the end.
        /// </summary>
        public PurgeObsoleteColumns066_SealedRoadsIRIS()
        {
            // The flag is set before the try block, so it keeps this value even when a helper call
            // fails.
            IgnoreError = false;

            try
            {
                // One local supplies the obsolete table name to the create call and to all 29
                // column calls for the live table, which keeps them in step.
                string normalObsoleteTableName = "SealedRoadsIRIS_obsolete";
                // This must come before the column calls that name normalObsoleteTableName. The
                // source passed here is SealedRoadsIRIS, the same table the following calls purge.
                PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, normalObsoleteTableName, "SealedRoadsIRIS");

                // The five-suffix groups follow the same pattern as the SealedRoads patch, but
                // here pavement comes first. Five groups of five give 25 calls, and the network
                // columns add 4 more, for a total of 29.
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoadsIRIS", "pavementFairValueClass", normalObsoleteTableName);
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoadsIRIS", "pavementRecurrence", normalObsoleteTableName);
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoadsIRIS", "pavementValMethod", normalObsoleteTableName);
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoadsIRIS", "pavementHighBest", normalObsoleteTableName);
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoadsIRIS", "pavementFairValueHierarchy", normalObsoleteTableName);
                // The pavSubbase group, spelled as in the column names.
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoadsIRIS", "pavSubbaseFairValueClass", normalObsoleteTableName);
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoadsIRIS", "pavSubbaseRecurrence", normalObsoleteTableName);
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoadsIRIS", "pavSubbaseValMethod", normalObsoleteTableName);
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoadsIRIS", "pavSubbaseHighBest", normalObsoleteTableName);
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoadsIRIS", "pavSubbaseFairValueHierarchy", normalObsoleteTableName);
                // The surface group comes third here, where the SealedRoads patch puts it first.
                // Only the order of the calls differs; the five suffixes are the same.
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoadsIRIS", "surfaceFairValueClass", normalObsoleteTableName);
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoadsIRIS", "surfaceRecurrence", normalObsoleteTableName);
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoadsIRIS", "surfaceValMethod", normalObsoleteTableName);
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoadsIRIS", "surfaceHighBest", normalObsoleteTableName);
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoadsIRIS", "surfaceFairValueHierarchy", normalObsoleteTableName);
                // The formation group. There are no shoulder or rightShould columns in this
                // table's list.
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoadsIRIS", "formationFairValueClass", normalObsoleteTableName);
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoadsIRIS", "formationRecurrence", normalObsoleteTableName);
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoadsIRIS", "formationValMethod", normalObsoleteTableName);
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoadsIRIS", "formationHighBest", normalObsoleteTableName);
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoadsIRIS", "formationFairValueHierarchy", normalObsoleteTableName);
                // The land group, the last of the five-column groups.
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoadsIRIS", "landFairValueClass", normalObsoleteTableName);
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoadsIRIS", "landRecurrence", normalObsoleteTableName);
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoadsIRIS", "landValMethod", normalObsoleteTableName);
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoadsIRIS", "landHighBest", normalObsoleteTableName);
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoadsIRIS", "landFairValueHierarchy", normalObsoleteTableName);
                // The two measure and unit pairs that close the list, as in the SealedRoads patch.
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoadsIRIS", "networkMeasure1", normalObsoleteTableName);
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoadsIRIS", "networkUnit1", normalObsoleteTableName);
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoadsIRIS", "networkMeasure2", normalObsoleteTableName);
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoadsIRIS", "networkUnit2", normalObsoleteTableName);

                // The archived section has its own obsolete table name, kept apart from the one
                // used for the live table.
                string archivedObsoleteTableName = "SealedRoadsIRIS_archived_obsolete";
                // The source here is SealedRoadsIRIS_archived. This call is placed after the last
                // live-table column call and before the first archived one.
                PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, archivedObsoleteTableName, "SealedRoadsIRIS_archived");

                // These 29 calls repeat the live-table list in the same order, with
                // SealedRoadsIRIS_archived as the source. Keep the two lists matched when editing
                // either one.
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoadsIRIS_archived", "pavementFairValueClass", archivedObsoleteTableName);
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoadsIRIS_archived", "pavementRecurrence", archivedObsoleteTableName);
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoadsIRIS_archived", "pavementValMethod", archivedObsoleteTableName);
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoadsIRIS_archived", "pavementHighBest", archivedObsoleteTableName);
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoadsIRIS_archived", "pavementFairValueHierarchy", archivedObsoleteTableName);
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoadsIRIS_archived", "pavSubbaseFairValueClass", archivedObsoleteTableName);
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoadsIRIS_archived", "pavSubbaseRecurrence", archivedObsoleteTableName);
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoadsIRIS_archived", "pavSubbaseValMethod", archivedObsoleteTableName);
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoadsIRIS_archived", "pavSubbaseHighBest", archivedObsoleteTableName);
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoadsIRIS_archived", "pavSubbaseFairValueHierarchy", archivedObsoleteTableName);
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoadsIRIS_archived", "surfaceFairValueClass", archivedObsoleteTableName);
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoadsIRIS_archived", "surfaceRecurrence", archivedObsoleteTableName);
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoadsIRIS_archived", "surfaceValMethod", archivedObsoleteTableName);
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoadsIRIS_archived", "surfaceHighBest", archivedObsoleteTableName);
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoadsIRIS_archived", "surfaceFairValueHierarchy", archivedObsoleteTableName);
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoadsIRIS_archived", "formationFairValueClass", archivedObsoleteTableName);
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoadsIRIS_archived", "formationRecurrence", archivedObsoleteTableName);
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoadsIRIS_archived", "formationValMethod", archivedObsoleteTableName);
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoadsIRIS_archived", "formationHighBest", archivedObsoleteTableName);
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoadsIRIS_archived", "formationFairValueHierarchy", archivedObsoleteTableName);
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoadsIRIS_archived", "landFairValueClass", archivedObsoleteTableName);
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoadsIRIS_archived", "landRecurrence", archivedObsoleteTableName);
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoadsIRIS_archived", "landValMethod", archivedObsoleteTableName);
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoadsIRIS_archived", "landHighBest", archivedObsoleteTableName);
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoadsIRIS_archived", "landFairValueHierarchy", archivedObsoleteTableName);
                // The network measure and unit columns again close the archived list, giving the
                // same count of 29 as the live-table section.
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoadsIRIS_archived", "networkMeasure1", archivedObsoleteTableName);
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoadsIRIS_archived", "networkUnit1", archivedObsoleteTableName);
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoadsIRIS_archived", "networkMeasure2", archivedObsoleteTableName);
                Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SealedRoadsIRIS_archived", "networkUnit2", archivedObsoleteTableName);
            }
            catch(Exception ex)
            {
                // The exception is logged and then dropped. The constructor returns normally, so
                // the caller gets an instance even though the steps after the failing call were
                // never added.
                Logger.Error(ex);
            }
        }


    }
}

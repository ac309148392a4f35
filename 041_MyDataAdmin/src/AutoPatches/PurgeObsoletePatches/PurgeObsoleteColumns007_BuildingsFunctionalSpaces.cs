/*
 * Declares a SqlPatch whose constructor runs one sequence against BuildingsFunctionalSpaces and
 * then against BuildingsFunctionalSpaces_archived. It calls PatchHelper.CreateObsoleteAssetTable
 * with a matching "_obsolete" target name, then calls PatchHelperOneShot.PurgeObsoleteColumn once
 * per column, passing the source table, the column and that target. Every call receives the same
 * base-class SqlQueryCommand, and each create call comes before the purge calls that name its
 * target. The columns are five area prefixes, each joined to the same five suffixes, followed by
 * four network columns. Exceptions are logged and not rethrown.
 */
using System;

namespace MyData.Admin.AutoPatches.PurgeObsoletePatches
{
    internal class PurgeObsoleteColumns007_BuildingsFunctionalSpaces : Components.Patch.SqlPatch
    {
        /// <summary>
        /// The patch's unique ID.
        /// </summary>
        public override Guid ID
        {
            // Parsed from a fixed literal on every read, so the value is equal across instances
            // and differs from the EquipmentAndFurniture patch's Guid.
            get { return new Guid("4a5a9458-eade-4ade-a65a-7099359cbe5e"); }
        }

        /// <summary>
        /// Description of what the patch does.
        /// </summary>
        public override string Description
        {
            // The text names only the live table, although the constructor also processes the
            // archived table.
            get { return "Purge obsolete columns from BuildingsFunctionalSpaces"; }
        }

        /// <summary>
        /// All helper calls run inside this constructor, so creating an instance triggers them, and
        /// this class has no separate method that defers them.
        /// </summary>
        public PurgeObsoleteColumns007_BuildingsFunctionalSpaces()
        {
            // Assigned outside the try, so the flag is set whatever happens in the calls below.
            IgnoreError = false;
			
			try
            {
                // This name goes to the create call on the next line and to every one of the 29
                // purge calls for the live table.
                string strTable = "BuildingsFunctionalSpaces_obsolete";
                // Runs once, before any purge call, so the target named in strTable is set up
                // ahead of the columns passed to it.
                PatchHelper.CreateObsoleteAssetTable(this.SqlQueryCommand, strTable, "BuildingsFunctionalSpaces");


                // The floor group joins the prefix "floor" to FairValueClass, Recurrence,
                // ValMethod, HighBest and FairValueHierarchy, and each following group repeats
                // these five suffixes in the same order.
                MyData.Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsFunctionalSpaces", "floorFairValueClass", strTable);
                MyData.Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsFunctionalSpaces", "floorRecurrence", strTable);
                MyData.Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsFunctionalSpaces", "floorValMethod", strTable);
                MyData.Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsFunctionalSpaces", "floorHighBest", strTable);
                MyData.Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsFunctionalSpaces", "floorFairValueHierarchy", strTable);
                
                // This is the second of five prefixed groups. With floor, intWall, kitchen and
                // wetArea, that gives 5 × 5 = 25 prefixed columns.
                MyData.Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsFunctionalSpaces", "ceilingFairValueClass", strTable);
                MyData.Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsFunctionalSpaces", "ceilingRecurrence", strTable);
                MyData.Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsFunctionalSpaces", "ceilingValMethod", strTable);
                MyData.Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsFunctionalSpaces", "ceilingHighBest", strTable);
                MyData.Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsFunctionalSpaces", "ceilingFairValueHierarchy", strTable);

                MyData.Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsFunctionalSpaces", "intWallFairValueClass", strTable);
                MyData.Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsFunctionalSpaces", "intWallRecurrence", strTable);
                MyData.Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsFunctionalSpaces", "intWallValMethod", strTable);
                MyData.Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsFunctionalSpaces", "intWallHighBest", strTable);
                MyData.Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsFunctionalSpaces", "intWallFairValueHierarchy", strTable);

                MyData.Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsFunctionalSpaces", "kitchenFairValueClass", strTable);
                MyData.Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsFunctionalSpaces", "kitchenRecurrence", strTable);
                MyData.Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsFunctionalSpaces", "kitchenValMethod", strTable);
                MyData.Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsFunctionalSpaces", "kitchenHighBest", strTable);
                MyData.Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsFunctionalSpaces", "kitchenFairValueHierarchy", strTable);

                // This is the last prefixed group, and a missing suffix in any group would leave
                // that one column unprocessed while the rest still run.
                MyData.Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsFunctionalSpaces", "wetAreaFairValueClass", strTable);
                MyData.Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsFunctionalSpaces", "wetAreaRecurrence", strTable);
                MyData.Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsFunctionalSpaces", "wetAreaValMethod", strTable);
                MyData.Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsFunctionalSpaces", "wetAreaHighBest", strTable);
                MyData.Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsFunctionalSpaces", "wetAreaFairValueHierarchy", strTable);

                // The network columns carry no area prefix and use the same four names as the
                // EquipmentAndFurniture patch, which brings the live table to 25 + 4 = 29 calls.
                MyData.Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsFunctionalSpaces", "networkMeasure1", strTable);
                MyData.Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsFunctionalSpaces", "networkUnit1", strTable);
                MyData.Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsFunctionalSpaces", "networkMeasure2", strTable);
                MyData.Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsFunctionalSpaces", "networkUnit2", strTable);

                // The archived table gets its own target rather than sharing strTable, so purge
                // calls for the two tables name different targets.
                string strTableArchived = "BuildingsFunctionalSpaces_archived_obsolete";
                // This is the same helper as for the live table, with the archived table as the
                // source argument.
                PatchHelper.CreateObsoleteAssetTable(this.SqlQueryCommand, strTableArchived, "BuildingsFunctionalSpaces_archived");

                // From here the live list repeats against the archived table. The two blocks are
                // kept in step only by hand, so a column added above with no matching line here is
                // processed for one table only.
                MyData.Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsFunctionalSpaces_archived", "floorFairValueClass", strTableArchived);
                MyData.Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsFunctionalSpaces_archived", "floorRecurrence", strTableArchived);
                MyData.Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsFunctionalSpaces_archived", "floorValMethod", strTableArchived);
                MyData.Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsFunctionalSpaces_archived", "floorHighBest", strTableArchived);
                MyData.Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsFunctionalSpaces_archived", "floorFairValueHierarchy", strTableArchived);

                MyData.Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsFunctionalSpaces_archived", "ceilingFairValueClass", strTableArchived);
                MyData.Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsFunctionalSpaces_archived", "ceilingRecurrence", strTableArchived);
                MyData.Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsFunctionalSpaces_archived", "ceilingValMethod", strTableArchived);
                MyData.Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsFunctionalSpaces_archived", "ceilingHighBest", strTableArchived);
                MyData.Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsFunctionalSpaces_archived", "ceilingFairValueHierarchy", strTableArchived);

                MyData.Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsFunctionalSpaces_archived", "intWallFairValueClass", strTableArchived);
                MyData.Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsFunctionalSpaces_archived", "intWallRecurrence", strTableArchived);
                MyData.Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsFunctionalSpaces_archived", "intWallValMethod", strTableArchived);
                MyData.Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsFunctionalSpaces_archived", "intWallHighBest", strTableArchived);
                MyData.Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsFunctionalSpaces_archived", "intWallFairValueHierarchy", strTableArchived);

                MyData.Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsFunctionalSpaces_archived", "kitchenFairValueClass", strTableArchived);
                MyData.Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsFunctionalSpaces_archived", "kitchenRecurrence", strTableArchived);
                MyData.Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsFunctionalSpaces_archived", "kitchenValMethod", strTableArchived);
                MyData.Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsFunctionalSpaces_archived", "kitchenHighBest", strTableArchived);
                MyData.Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsFunctionalSpaces_archived", "kitchenFairValueHierarchy", strTableArchived);

                MyData.Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsFunctionalSpaces_archived", "wetAreaFairValueClass", strTableArchived);
                MyData.Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsFunctionalSpaces_archived", "wetAreaRecurrence", strTableArchived);
                MyData.Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsFunctionalSpaces_archived", "wetAreaValMethod", strTableArchived);
                MyData.Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsFunctionalSpaces_archived", "wetAreaHighBest", strTableArchived);
                MyData.Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsFunctionalSpaces_archived", "wetAreaFairValueHierarchy", strTableArchived);

                // These are the last four of the archived table's 29 calls, making 58 purge calls
                // in the whole constructor.
                MyData.Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsFunctionalSpaces_archived", "networkMeasure1", strTableArchived);
                MyData.Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsFunctionalSpaces_archived", "networkUnit1", strTableArchived);
                MyData.Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsFunctionalSpaces_archived", "networkMeasure2", strTableArchived);
                MyData.Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsFunctionalSpaces_archived", "networkUnit2", strTableArchived);
            }
            catch (Exception ex)
            {
                // A throw anywhere in the try skips all later calls, including the whole archived
                // block if the failure comes from the live table. The instance is still
                // constructed, and only the logger sees the error.
                Logger.Error(ex);
            }
        }
    }
}

/*
 * Six SqlPatch subclasses each purge a fixed list of columns from one asset table and from its
 * _archived counterpart. All of the work runs inside each constructor. IgnoreError is set to false
 * first. For the live table and then the archived table, PatchHelper.CreateObsoleteAssetTable is
 * called with a holding-table name, followed by one PatchHelperOneShot.PurgeObsoleteColumn call
 * per column, all sharing this instance's SqlQueryCommand. The ID and Description overrides return
 * fixed values per class. Any exception in a constructor is caught and logged there, so
 * construction completes and every call after the failing one is skipped.
 */
using System;
using System.Linq;
using MyData.Components.Patch;

using MyData.Admin.Helpers;

namespace MyData.Admin.AutoPatches.PurgeObsoletePatches
{
    /// <summary>
    /// Purges 14 columns from LandfillCells and the same 14 from LandfillCells_archived: five
    /// land-prefixed valuation columns, five fence-prefixed ones, and the
    /// networkMeasure/networkUnit pairs numbered 1 and 2.
    /// </summary>
    class PurgeObsoleteColumns043_LandfillCells : SqlPatch
    {
        /// <summary>
        /// Identifier for this patch. All six ID values in this file are distinct, so a class
        /// copied to make a new patch needs a new Guid here rather than this one.
        /// </summary>
        public override Guid ID
        {
            // Parsed from the same literal on every read, so the returned value never varies
            // between calls.
            get { return new Guid("426cb5bc-b91a-47c2-b086-34e8a7d9d9bd"); }
        }

        /// <summary>
        /// Label text. It names only the live table, although the constructor also works on
        /// LandfillCells_archived.
        /// </summary>
        public override string Description
        {
            get
            {
                return "Purge obsolete columns from LandfillCells";
            }
        }

        /// <summary>
        /// Everything this patch does happens at construction, against this instance's
        /// SqlQueryCommand. No other member of the class starts or repeats the work.
        /// </summary>
        public PurgeObsoleteColumns043_LandfillCells()
        {
            // Assigned before the try, so the setting holds even when a later step throws and is
            // caught below.
            IgnoreError = false;

            try
            {
                // The holding-table name is the source name plus _obsolete. It is reassigned
                // before the archived pass, so each group of calls uses the value set just before
                // it.
                string tableName = "LandfillCells_obsolete";
                // Called before any purge call that names tableName, so the holding table exists
                // in the sequence ahead of the column calls given it.
                PatchHelper.CreateObsoleteAssetTable(this.SqlQueryCommand, tableName, "LandfillCells");
                // Columns go one call at a time in the listed order. If any call throws, control
                // jumps to the catch and all later calls are skipped, including the whole archived
                // pass.
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "LandfillCells", "landFairValueClass", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "LandfillCells", "landRecurrence", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "LandfillCells", "landValMethod", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "LandfillCells", "landHighBest", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "LandfillCells", "landFairValueHierarchy", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "LandfillCells", "fenceFairValueClass", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "LandfillCells", "fenceRecurrence", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "LandfillCells", "fenceValMethod", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "LandfillCells", "fenceHighBest", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "LandfillCells", "fenceFairValueHierarchy", tableName);
                // The four network columns close the list here and in every other class in this
                // file, each in the same order: Measure1, Unit1, Measure2, Unit2.
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "LandfillCells", "networkMeasure1", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "LandfillCells", "networkUnit1", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "LandfillCells", "networkMeasure2", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "LandfillCells", "networkUnit2", tableName);


                // The second pass repeats the live column list exactly. When a column is added or
                // removed, both lists must change together, or the two tables end up with
                // different column sets.
                tableName = "LandfillCells_archived_obsolete";
                // The source here is the archived table. The name traces as LandfillCells_archived
                // + _obsolete = LandfillCells_archived_obsolete, giving it a holding table
                // separate from the live one.
                PatchHelper.CreateObsoleteAssetTable(this.SqlQueryCommand, tableName, "LandfillCells_archived");
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "LandfillCells_archived", "landFairValueClass", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "LandfillCells_archived", "landRecurrence", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "LandfillCells_archived", "landValMethod", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "LandfillCells_archived", "landHighBest", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "LandfillCells_archived", "landFairValueHierarchy", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "LandfillCells_archived", "fenceFairValueClass", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "LandfillCells_archived", "fenceRecurrence", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "LandfillCells_archived", "fenceValMethod", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "LandfillCells_archived", "fenceHighBest", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "LandfillCells_archived", "fenceFairValueHierarchy", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "LandfillCells_archived", "networkMeasure1", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "LandfillCells_archived", "networkUnit1", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "LandfillCells_archived", "networkMeasure2", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "LandfillCells_archived", "networkUnit2", tableName);
            }
            catch (Exception ex)
            {
                // A logged exception here doesn't bubble up so we need to log it manually
                Logger.Error(ex);
            }

        }
    }


    /// <summary>
    /// Purges nine columns from Leveebanks and Leveebanks_archived. These are five unprefixed
    /// valuation columns (FairValueClass, Recurrence, ValMethod, HighBest, FairValueHierarchy) plus
    /// the four network columns.
    /// </summary>
    class PurgeObsoleteColumns044_Leveebanks : SqlPatch
    {
        /// <summary>
        /// Fixed identifier, distinct from the other five in this file.
        /// </summary>
        public override Guid ID
        {
            get { return new Guid("bc9e7500-e705-426f-8d6a-8ef6da583ffb"); }
        }

        /// <summary>
        /// Label text. Like the others, it mentions only the live table.
        /// </summary>
        public override string Description
        {
            get
            {
                return "Purge obsolete columns from Leveebanks";
            }
        }

        /// <summary>
        /// Follows the same sequence as the LandfillCells patch with a shorter list. Both passes
        /// share one try, so an exception in the live pass leaves Leveebanks_archived untouched.
        /// </summary>
        public PurgeObsoleteColumns044_Leveebanks()
        {
            // Set ahead of the try so a caught failure below cannot skip it.
            IgnoreError = false;


            try
            {
                // Yields Leveebanks_obsolete as the first holding table.
                string tableName = "Leveebanks_obsolete";
                // Must come before the purge calls that pass tableName.
                PatchHelper.CreateObsoleteAssetTable(this.SqlQueryCommand, tableName, "Leveebanks");
                // Unlike LandfillCells, these column names have no prefix. Each string is passed
                // exactly as written, so spelling and case must match what PurgeObsoleteColumn
                // expects for this table.
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "Leveebanks", "FairValueClass", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "Leveebanks", "Recurrence", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "Leveebanks", "ValMethod", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "Leveebanks", "HighBest", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "Leveebanks", "FairValueHierarchy", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "Leveebanks", "networkMeasure1", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "Leveebanks", "networkUnit1", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "Leveebanks", "networkMeasure2", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "Leveebanks", "networkUnit2", tableName);


                // Reassigned for the archived pass. It becomes Leveebanks_archived_obsolete, so
                // archived columns are not sent to the live holding table.
                tableName = "Leveebanks_archived_obsolete";
                // Sets up the archived holding table before its nine purge calls.
                PatchHelper.CreateObsoleteAssetTable(this.SqlQueryCommand, tableName, "Leveebanks_archived");
                // This list mirrors the live one above, column for column.
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "Leveebanks_archived", "FairValueClass", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "Leveebanks_archived", "Recurrence", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "Leveebanks_archived", "ValMethod", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "Leveebanks_archived", "HighBest", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "Leveebanks_archived", "FairValueHierarchy", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "Leveebanks_archived", "networkMeasure1", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "Leveebanks_archived", "networkUnit1", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "Leveebanks_archived", "networkMeasure2", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "Leveebanks_archived", "networkUnit2", tableName);
            }
            catch (Exception ex)
            {
                // A logged exception here doesn't bubble up so we need to log it manually
                Logger.Error(ex);
            }

        }
    }

    /// <summary>
    /// Purges 14 columns from StreetLighting and StreetLighting_archived: the five unprefixed
    /// valuation columns, the same five with a misc prefix, and the four network columns.
    /// </summary>
    class PurgeObsoleteColumns045_StreetLighting : SqlPatch
    {
        /// <summary>
        /// Fixed identifier. It is returned unchanged on every read.
        /// </summary>
        public override Guid ID
        {
            get { return new Guid("db3a6b88-48ac-4d38-bb66-6a7c3e86975e"); }
        }

        public override string Description
        {
            get
            {
                return "Purge obsolete columns from StreetLighting";
            }
        }

        /// <summary>
        /// The whole patch runs here at construction, live table first and archived table second,
        /// inside one try.
        /// </summary>
        public PurgeObsoleteColumns045_StreetLighting()
        {
            // Applies even if a call below throws, because it runs before the try.
            IgnoreError = false;


            try
            {
                // Yields StreetLighting_obsolete for the live pass.
                string tableName = "StreetLighting_obsolete";
                // Holding-table setup precedes the 14 purge calls that name it.
                PatchHelper.CreateObsoleteAssetTable(this.SqlQueryCommand, tableName, "StreetLighting");
                // Unprefixed columns come first, then the misc-prefixed set. The order only
                // matters in that a throw partway leaves the earlier columns already handled and
                // the later ones not.
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "StreetLighting", "FairValueClass", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "StreetLighting", "Recurrence", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "StreetLighting", "ValMethod", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "StreetLighting", "HighBest", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "StreetLighting", "FairValueHierarchy", tableName);
                // The misc-prefixed group repeats the same five suffixes as the unprefixed group
                // above.
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "StreetLighting", "miscFairValueClass", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "StreetLighting", "miscRecurrence", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "StreetLighting", "miscValMethod", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "StreetLighting", "miscHighBest", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "StreetLighting", "miscFairValueHierarchy", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "StreetLighting", "networkMeasure1", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "StreetLighting", "networkUnit1", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "StreetLighting", "networkMeasure2", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "StreetLighting", "networkUnit2", tableName);


                // Becomes StreetLighting_archived_obsolete, so the archived pass gets its own
                // holding table.
                tableName = "StreetLighting_archived_obsolete";
                // Sets up the archived holding table before its column calls.
                PatchHelper.CreateObsoleteAssetTable(this.SqlQueryCommand, tableName, "StreetLighting_archived");
                // Must list the same 14 columns as the live pass to keep the two tables aligned.
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "StreetLighting_archived", "FairValueClass", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "StreetLighting_archived", "Recurrence", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "StreetLighting_archived", "ValMethod", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "StreetLighting_archived", "HighBest", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "StreetLighting_archived", "FairValueHierarchy", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "StreetLighting_archived", "miscFairValueClass", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "StreetLighting_archived", "miscRecurrence", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "StreetLighting_archived", "miscValMethod", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "StreetLighting_archived", "miscHighBest", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "StreetLighting_archived", "miscFairValueHierarchy", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "StreetLighting_archived", "networkMeasure1", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "StreetLighting_archived", "networkUnit1", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "StreetLighting_archived", "networkMeasure2", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "StreetLighting_archived", "networkUnit2", tableName);

            }
            catch (Exception ex)
            {
                // A logged exception here doesn't bubble up so we need to log it manually
                Logger.Error(ex);
            }

        }
    }



    /// <summary>
    /// Purges 14 columns from MarineStructures and MarineStructures_archived: five
    /// structure-prefixed valuation columns, five misc-prefixed ones, and the four network columns.
    /// </summary>
    class PurgeObsoleteColumns046_MarineStructures : SqlPatch
    {
        /// <summary>
        /// Fixed identifier, distinct from the other classes here.
        /// </summary>
        public override Guid ID
        {
            get { return new Guid("3db358f4-a649-4fa7-a644-0ce2273c2092"); }
        }

        /// <summary>
        /// Label text for this patch.
        /// </summary>
        public override string Description
        {
            get
            {
                return "Purge obsolete columns from MarineStructures";
            }
        }

        /// <summary>
        /// Same two-pass sequence as the other patches. Any exception ends the whole constructor
        /// body at the point of failure.
        /// </summary>
        public PurgeObsoleteColumns046_MarineStructures()
        {
            // Set before the try so it always takes effect.
            IgnoreError = false;


            try
            {
                // Yields MarineStructures_obsolete for the live pass.
                string tableName = "MarineStructures_obsolete";
                // Called ahead of every purge call that passes tableName.
                PatchHelper.CreateObsoleteAssetTable(this.SqlQueryCommand, tableName, "MarineStructures");
                // Here the first group uses a structure prefix rather than the land, main or
                // unprefixed forms used by other tables.
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "MarineStructures", "structureFairValueClass", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "MarineStructures", "structureRecurrence", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "MarineStructures", "structureValMethod", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "MarineStructures", "structureHighBest", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "MarineStructures", "structureFairValueHierarchy", tableName);
                // The misc group matches the suffixes of the structure group one for one.
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "MarineStructures", "miscFairValueClass", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "MarineStructures", "miscRecurrence", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "MarineStructures", "miscValMethod", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "MarineStructures", "miscHighBest", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "MarineStructures", "miscFairValueHierarchy", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "MarineStructures", "networkMeasure1", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "MarineStructures", "networkUnit1", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "MarineStructures", "networkMeasure2", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "MarineStructures", "networkUnit2", tableName);


                // Becomes MarineStructures_archived_obsolete for the archived pass.
                tableName = "MarineStructures_archived_obsolete";
                // Archived holding-table setup, which must precede the calls below.
                PatchHelper.CreateObsoleteAssetTable(this.SqlQueryCommand, tableName, "MarineStructures_archived");
                // Mirrors the live list exactly, 14 columns in the same order.
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "MarineStructures_archived", "structureFairValueClass", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "MarineStructures_archived", "structureRecurrence", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "MarineStructures_archived", "structureValMethod", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "MarineStructures_archived", "structureHighBest", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "MarineStructures_archived", "structureFairValueHierarchy", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "MarineStructures_archived", "miscFairValueClass", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "MarineStructures_archived", "miscRecurrence", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "MarineStructures_archived", "miscValMethod", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "MarineStructures_archived", "miscHighBest", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "MarineStructures_archived", "miscFairValueHierarchy", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "MarineStructures_archived", "networkMeasure1", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "MarineStructures_archived", "networkUnit1", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "MarineStructures_archived", "networkMeasure2", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "MarineStructures_archived", "networkUnit2", tableName);

            }
            catch (Exception ex)
            {
                // A logged exception here doesn't bubble up so we need to log it manually
                Logger.Error(ex);
            }

        }
    }


    /// <summary>
    /// Purges nine columns from Mechanical and Mechanical_archived: the same unprefixed five
    /// valuation columns and four network columns as the Leveebanks patch.
    /// </summary>
    class PurgeObsoleteColumns047_Mechanical : SqlPatch
    {
        /// <summary>
        /// Fixed identifier, returned the same on every read.
        /// </summary>
        public override Guid ID
        {
            get { return new Guid("729a36b2-f447-40a4-9d72-95fcf0f168d1"); }
        }

        public override string Description
        {
            get
            {
                return "Purge obsolete columns from Mechanical";
            }
        }

        /// <summary>
        /// The patch's work runs here, with the live table handled before the archived one under a
        /// single try.
        /// </summary>
        public PurgeObsoleteColumns047_Mechanical()
        {
            // Set before the try so the setting survives a caught failure.
            IgnoreError = false;


            try
            {
                // Yields Mechanical_obsolete for the live pass.
                string tableName = "Mechanical_obsolete";
                // The holding table is set up before its nine purge calls.
                PatchHelper.CreateObsoleteAssetTable(this.SqlQueryCommand, tableName, "Mechanical");
                // Column names are unprefixed and are passed exactly as written.
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "Mechanical", "FairValueClass", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "Mechanical", "Recurrence", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "Mechanical", "ValMethod", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "Mechanical", "HighBest", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "Mechanical", "FairValueHierarchy", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "Mechanical", "networkMeasure1", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "Mechanical", "networkUnit1", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "Mechanical", "networkMeasure2", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "Mechanical", "networkUnit2", tableName);


                // Becomes Mechanical_archived_obsolete, keeping the archived pass separate from
                // the live holding table.
                tableName = "Mechanical_archived_obsolete";
                // Must run before the archived purge calls that name it.
                PatchHelper.CreateObsoleteAssetTable(this.SqlQueryCommand, tableName, "Mechanical_archived");
                // Same nine columns as the live pass, in the same order.
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "Mechanical_archived", "FairValueClass", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "Mechanical_archived", "Recurrence", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "Mechanical_archived", "ValMethod", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "Mechanical_archived", "HighBest", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "Mechanical_archived", "FairValueHierarchy", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "Mechanical_archived", "networkMeasure1", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "Mechanical_archived", "networkUnit1", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "Mechanical_archived", "networkMeasure2", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "Mechanical_archived", "networkUnit2", tableName);

            }
            catch (Exception ex)
            {
                // A logged exception here doesn't bubble up so we need to log it manually
                Logger.Error(ex);
            }

        }
    }


    /// <summary>
    /// Purges nine columns from MunicipalHeritage and MunicipalHeritage_archived: five
    /// main-prefixed valuation columns and the four network columns.
    /// </summary>
    class PurgeObsoleteColumns048_MunicipalHeritage : SqlPatch
    {
        /// <summary>
        /// Fixed identifier, distinct from the other five in this file.
        /// </summary>
        public override Guid ID
        {
            get { return new Guid("cef9eb8c-4ad4-4f9c-a97d-ea4908f8e0a3"); }
        }

        /// <summary>
        /// Label text. It names only the live table.
        /// </summary>
        public override string Description
        {
            get
            {
                return "Purge obsolete columns from MunicipalHeritage";
            }
        }

        /// <summary>
        /// Same two-pass sequence as the rest. A throw in the live pass skips the archived pass
        /// entirely.
        /// </summary>
        public PurgeObsoleteColumns048_MunicipalHeritage()
        {
            // Assigned before the try so it holds whether or not a call below fails.
            IgnoreError = false;


            try
            {
                // Yields MunicipalHeritage_obsolete for the live pass.
                string tableName = "MunicipalHeritage_obsolete";
                // The holding table is set up before the purge calls that pass it.
                PatchHelper.CreateObsoleteAssetTable(this.SqlQueryCommand, tableName, "MunicipalHeritage");
                // The valuation columns here carry a main prefix. The suffixes are the same five
                // used across the other tables.
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "MunicipalHeritage", "mainFairValueClass", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "MunicipalHeritage", "mainRecurrence", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "MunicipalHeritage", "mainValMethod", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "MunicipalHeritage", "mainHighBest", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "MunicipalHeritage", "mainFairValueHierarchy", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "MunicipalHeritage", "networkMeasure1", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "MunicipalHeritage", "networkUnit1", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "MunicipalHeritage", "networkMeasure2", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "MunicipalHeritage", "networkUnit2", tableName);


                // The name traces as MunicipalHeritage_archived + _obsolete =
                // MunicipalHeritage_archived_obsolete.
                tableName = "MunicipalHeritage_archived_obsolete";
                // Archived holding-table setup, which comes before its column calls.
                PatchHelper.CreateObsoleteAssetTable(this.SqlQueryCommand, tableName, "MunicipalHeritage_archived");
                // Mirrors the live list of nine columns. Both lists must change together.
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "MunicipalHeritage_archived", "mainFairValueClass", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "MunicipalHeritage_archived", "mainRecurrence", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "MunicipalHeritage_archived", "mainValMethod", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "MunicipalHeritage_archived", "mainHighBest", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "MunicipalHeritage_archived", "mainFairValueHierarchy", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "MunicipalHeritage_archived", "networkMeasure1", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "MunicipalHeritage_archived", "networkUnit1", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "MunicipalHeritage_archived", "networkMeasure2", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "MunicipalHeritage_archived", "networkUnit2", tableName);
            }
            catch (Exception ex)
            {
                // A logged exception here doesn't bubble up so we need to log it manually
                Logger.Error(ex);
            }

        }
    }


}

/*
 * Defines five SqlPatch subclasses, one each for the Irrigation, Kerbs, KerbsAndPits, Lagoon and
 * Land tables, whose Description reads "Purge obsolete columns from" plus that name. Each patch
 * does all of its work in its constructor, first on the named table and then on its _archived
 * counterpart. For each table it calls PatchHelper.CreateObsoleteAssetTable with a companion name
 * ending in _obsolete, then calls PatchHelperOneShot.PurgeObsoleteColumn once per listed column.
 * Every call passes the inherited SqlQueryCommand, the table, and for purges the column and
 * companion name. One try block wraps both tables, so an exception stops that patch's remaining
 * calls and is passed to Logger.Error.
 */
using System;
using System.Linq;
using MyData.Components.Patch;
using MyData.Resource;
using MyData.Admin.Helpers;

namespace MyData.Admin.AutoPatches.PurgeObsoletePatches
{
    /// <summary>
    /// Covers Irrigation, which has the longest column list in this file: five prefixes (control,
    /// telemetry, above, under, misc) times five suffixes, plus four network columns. That gives 29
    /// columns per table and 58 purge calls across the live and archived tables, with one create
    /// call before each table's list.
    /// </summary>
    class PurgeObsoleteColumns038_Irrigation : SqlPatch
    {
        /// <summary>
        /// Parses the same fixed string on every read, so each read returns an equal Guid. Each of
        /// the five patches here returns a different value. Copying a patch class therefore needs a
        /// new literal, not this one.
        /// </summary>
        public override Guid ID
        {
            get
            {
                return new Guid("9A7FDD05-C173-4752-A9E5-A4F58C722928");
            }
        }

        /// <summary>
        /// Returns a fixed text that names the table family. It is built the same way as the class
        /// name, so the two should be kept matching when a patch is copied.
        /// </summary>
        public override string Description
        {
            get
            {
                return "Purge obsolete columns from Irrigation";
            }
        }

        /// <summary>
        /// All database work runs here at construction, not in a separate apply method. The order
        /// is fixed: IgnoreError is set first, then the asset table is handled in full, then the
        /// archive table.
        /// </summary>
        public PurgeObsoleteColumns038_Irrigation()
        {
            // Assigned before the try, so it is false whether or not any of the helper calls below
            // complete.
            IgnoreError = false;

            // One try spans both blocks. If any call in the asset block throws, none of the
            // archive block runs. The exception is logged below and not rethrown.
            try
            {
                // Shared by both inner blocks and reassigned at the start of each. The braces
                // limit nothing, since the variable is declared outside them. Each block must
                // assign it before its first helper call, or the archive calls would receive the
                // asset table's companion name.
                string obsolete_table_name;

                {
                    // =============================================================================================================
                    // ASSET TABLE
                    // =============================================================================================================

                    obsolete_table_name = "Irrigation_obsolete";

                    // Comes before the purge calls, which all pass the same companion name,
                    // "Irrigation_obsolete". The name is the source table name with _obsolete
                    // appended.
                    PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, obsolete_table_name, "Irrigation");

                    // First of five groups that use the same five suffixes: FairValueClass,
                    // Recurrence, ValMethod, HighBest and FairValueHierarchy. The prefix here is
                    // control. Each call names a single column as a string literal, so a misspelt
                    // name is not caught at compile time.
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Irrigation", "controlFairValueClass", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Irrigation", "controlRecurrence", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Irrigation", "controlValMethod", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Irrigation", "controlHighBest", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Irrigation", "controlFairValueHierarchy", obsolete_table_name);

                    // Same five suffixes with the telemetry prefix. The source table and companion
                    // name are unchanged from the group above.
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Irrigation", "telemetryFairValueClass", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Irrigation", "telemetryRecurrence", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Irrigation", "telemetryValMethod", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Irrigation", "telemetryHighBest", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Irrigation", "telemetryFairValueHierarchy", obsolete_table_name);

                    // The above prefix. The lines differ only in the column literal, so a group
                    // can be added or removed by copying or deleting all five lines together.
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Irrigation", "aboveFairValueClass", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Irrigation", "aboveRecurrence", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Irrigation", "aboveValMethod", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Irrigation", "aboveHighBest", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Irrigation", "aboveFairValueHierarchy", obsolete_table_name);

                    // The under prefix, following the same suffix order as every other group in
                    // this block.
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Irrigation", "underFairValueClass", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Irrigation", "underRecurrence", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Irrigation", "underValMethod", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Irrigation", "underHighBest", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Irrigation", "underFairValueHierarchy", obsolete_table_name);

                    // misc is the last prefixed group, bringing the prefixed columns to 25 of this
                    // table's 29.
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Irrigation", "miscFairValueClass", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Irrigation", "miscRecurrence", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Irrigation", "miscValMethod", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Irrigation", "miscHighBest", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Irrigation", "miscFairValueHierarchy", obsolete_table_name);

                    // Two measure/unit pairs, numbered 1 and 2. Every patch in this file ends each
                    // table's list with these same four columns.
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Irrigation", "networkMeasure1", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Irrigation", "networkUnit1", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Irrigation", "networkMeasure2", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Irrigation", "networkUnit2", obsolete_table_name);
                }

                {
                    // =============================================================================================================
                    // ARCHIVE TABLE
                    // =============================================================================================================

                    obsolete_table_name = "Irrigation_archived_obsolete";

                    // The second table is Irrigation_archived. Its companion name is formed by the
                    // same rule as the asset table's, the source name plus _obsolete, giving
                    // "Irrigation_archived_obsolete".
                    PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, obsolete_table_name, "Irrigation_archived");

                    // Repeats the asset block's 29 columns in the same order. Only the table
                    // argument differs, and obsolete_table_name now holds the archived companion.
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Irrigation_archived", "controlFairValueClass", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Irrigation_archived", "controlRecurrence", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Irrigation_archived", "controlValMethod", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Irrigation_archived", "controlHighBest", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Irrigation_archived", "controlFairValueHierarchy", obsolete_table_name);

                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Irrigation_archived", "telemetryFairValueClass", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Irrigation_archived", "telemetryRecurrence", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Irrigation_archived", "telemetryValMethod", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Irrigation_archived", "telemetryHighBest", obsolete_table_name);
                    // Ends the telemetry group for the archived table. The four remaining groups
                    // follow the same pattern as the asset block.
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Irrigation_archived", "telemetryFairValueHierarchy", obsolete_table_name);

                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Irrigation_archived", "aboveFairValueClass", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Irrigation_archived", "aboveRecurrence", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Irrigation_archived", "aboveValMethod", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Irrigation_archived", "aboveHighBest", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Irrigation_archived", "aboveFairValueHierarchy", obsolete_table_name);

                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Irrigation_archived", "underFairValueClass", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Irrigation_archived", "underRecurrence", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Irrigation_archived", "underValMethod", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Irrigation_archived", "underHighBest", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Irrigation_archived", "underFairValueHierarchy", obsolete_table_name);

                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Irrigation_archived", "miscFairValueClass", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Irrigation_archived", "miscRecurrence", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Irrigation_archived", "miscValMethod", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Irrigation_archived", "miscHighBest", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Irrigation_archived", "miscFairValueHierarchy", obsolete_table_name);

                    // The same four network columns close the archived list, matching the end of
                    // the asset block.
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Irrigation_archived", "networkMeasure1", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Irrigation_archived", "networkUnit1", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Irrigation_archived", "networkMeasure2", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Irrigation_archived", "networkUnit2", obsolete_table_name);
                }
            }
            catch (Exception ex)
            {
                // The catch takes any exception from either block. The constructor still returns
                // normally, so the patch object exists even when only part of the work ran. Calls
                // that finished before the throw are not reversed in this code.
                Logger.Error(ex);
            }
        }
    }

    /// <summary>
    /// Kerbs columns carry no prefix: the five suffixes are used as bare column names, plus the
    /// four network columns. That gives 9 purges per table and 18 in all.
    /// </summary>
    class PurgeObsoleteColumns039_Kerbs : SqlPatch
    {
        public override Guid ID
        {
            get
            {
                // Fixed identity for this patch, different from the four other literals in this
                // file.
                return new Guid("5A00F7F5-6EF1-4C89-905E-07552EEFEB5A");
            }
        }

        public override string Description
        {
            get
            {
                // Same text pattern as the other patches, with Kerbs as the table name.
                return "Purge obsolete columns from Kerbs";
            }
        }

        /// <summary>
        /// Same sequence as the other constructors: IgnoreError is set to false, then the asset
        /// table, then the archive table, all inside one try.
        /// </summary>
        public PurgeObsoleteColumns039_Kerbs()
        {
            IgnoreError = false;

            try
            {
                // Assigned "Kerbs_obsolete" here and "Kerbs_archived_obsolete" in the second
                // block. Each value is passed to the create call and to every purge call in its
                // block.
                string obsolete_table_name;

                {
                    // =============================================================================================================
                    // ASSET TABLE
                    // =============================================================================================================

                    obsolete_table_name = "Kerbs_obsolete";

                    // Called before any purge that names "Kerbs_obsolete". The purges pass the
                    // companion name, so the create call and the purges must use the same string.
                    PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, obsolete_table_name, "Kerbs");

                    // The column names here are the bare suffixes, such as FairValueClass, not
                    // prefixed forms like controlFairValueClass. They must match this table's own
                    // column names.
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Kerbs", "FairValueClass", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Kerbs", "Recurrence", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Kerbs", "ValMethod", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Kerbs", "HighBest", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Kerbs", "FairValueHierarchy", obsolete_table_name);

                    // The same four network columns that end every table's list in this file.
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Kerbs", "networkMeasure1", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Kerbs", "networkUnit1", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Kerbs", "networkMeasure2", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Kerbs", "networkUnit2", obsolete_table_name);
                }

                {
                    // =============================================================================================================
                    // ARCHIVE TABLE
                    // =============================================================================================================

                    obsolete_table_name = "Kerbs_archived_obsolete";

                    // Handles the archived table the same way, with the companion name
                    // "Kerbs_archived_obsolete".
                    PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, obsolete_table_name, "Kerbs_archived");

                    // Same 9 columns and order as the asset block, now against Kerbs_archived.
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Kerbs_archived", "FairValueClass", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Kerbs_archived", "Recurrence", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Kerbs_archived", "ValMethod", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Kerbs_archived", "HighBest", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Kerbs_archived", "FairValueHierarchy", obsolete_table_name);

                    // Closes the archived list with the network pair columns.
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Kerbs_archived", "networkMeasure1", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Kerbs_archived", "networkUnit1", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Kerbs_archived", "networkMeasure2", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Kerbs_archived", "networkUnit2", obsolete_table_name);
                }
            }
            catch (Exception ex)
            {
                // Logs and swallows any failure from either block. A throw in the asset block
                // means Kerbs_archived is never touched by this constructor.
                Logger.Error(ex);
            }
        }
    }

    /// <summary>
    /// KerbsAndPits uses three prefixes (left, right and traffIsland) with the same five suffixes,
    /// plus the network columns. That gives 19 purges per table and 38 in all.
    /// </summary>
    class PurgeObsoleteColumns040_KerbsAndPits : SqlPatch
    {
        public override Guid ID
        {
            get
            {
                // Fixed identity literal, different from the others in this file.
                return new Guid("89BD35C7-5B2D-4D8C-987C-0BECCDCB6573");
            }
        }

        public override string Description
        {
            get
            {
                // Names the table family in the same wording used by the sibling patches.
                return "Purge obsolete columns from KerbsAndPits";
            }
        }

        /// <summary>
        /// Same order as every patch here: the flag first, then the asset block, then the archive
        /// block, with one catch for both.
        /// </summary>
        public PurgeObsoleteColumns040_KerbsAndPits()
        {
            IgnoreError = false;

            try
            {
                // Reassigned between the blocks. The archive calls depend on the second assignment
                // coming before them.
                string obsolete_table_name;

                {
                    // =============================================================================================================
                    // ASSET TABLE
                    // =============================================================================================================

                    obsolete_table_name = "KerbsAndPits_obsolete";

                    // Creates the companion named "KerbsAndPits_obsolete" before the 19 purge
                    // calls that pass that name.
                    PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, obsolete_table_name, "KerbsAndPits");

                    // left prefix, the first of three five-column groups.
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "KerbsAndPits", "leftFairValueClass", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "KerbsAndPits", "leftRecurrence", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "KerbsAndPits", "leftValMethod", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "KerbsAndPits", "leftHighBest", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "KerbsAndPits", "leftFairValueHierarchy", obsolete_table_name);

                    // right prefix, the same five suffixes in the same order.
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "KerbsAndPits", "rightFairValueClass", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "KerbsAndPits", "rightRecurrence", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "KerbsAndPits", "rightValMethod", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "KerbsAndPits", "rightHighBest", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "KerbsAndPits", "rightFairValueHierarchy", obsolete_table_name);

                    // The prefix is written traffIsland, and every call in both blocks passes it
                    // with that exact spelling.
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "KerbsAndPits", "traffIslandFairValueClass", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "KerbsAndPits", "traffIslandRecurrence", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "KerbsAndPits", "traffIslandValMethod", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "KerbsAndPits", "traffIslandHighBest", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "KerbsAndPits", "traffIslandFairValueHierarchy", obsolete_table_name);
                    
                    // The network columns bring this table's count to 15 prefixed plus 4, for 19.
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "KerbsAndPits", "networkMeasure1", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "KerbsAndPits", "networkUnit1", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "KerbsAndPits", "networkMeasure2", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "KerbsAndPits", "networkUnit2", obsolete_table_name);
                }

                {
                    // =============================================================================================================
                    // ARCHIVE TABLE
                    // =============================================================================================================

                    obsolete_table_name = "KerbsAndPits_archived_obsolete";

                    // The archive pass uses "KerbsAndPits_archived" as the source and
                    // "KerbsAndPits_archived_obsolete" as the companion.
                    PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, obsolete_table_name, "KerbsAndPits_archived");

                    // Mirrors the asset block's 19 calls entry for entry, changing only the table
                    // argument.
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "KerbsAndPits_archived", "leftFairValueClass", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "KerbsAndPits_archived", "leftRecurrence", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "KerbsAndPits_archived", "leftValMethod", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "KerbsAndPits_archived", "leftHighBest", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "KerbsAndPits_archived", "leftFairValueHierarchy", obsolete_table_name);

                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "KerbsAndPits_archived", "rightFairValueClass", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "KerbsAndPits_archived", "rightRecurrence", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "KerbsAndPits_archived", "rightValMethod", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "KerbsAndPits_archived", "rightHighBest", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "KerbsAndPits_archived", "rightFairValueHierarchy", obsolete_table_name);

                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "KerbsAndPits_archived", "traffIslandFairValueClass", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "KerbsAndPits_archived", "traffIslandRecurrence", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "KerbsAndPits_archived", "traffIslandValMethod", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "KerbsAndPits_archived", "traffIslandHighBest", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "KerbsAndPits_archived", "traffIslandFairValueHierarchy", obsolete_table_name);
                    
                    // Same closing network columns as the asset block.
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "KerbsAndPits_archived", "networkMeasure1", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "KerbsAndPits_archived", "networkUnit1", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "KerbsAndPits_archived", "networkMeasure2", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "KerbsAndPits_archived", "networkUnit2", obsolete_table_name);
                }
            }
            catch (Exception ex)
            {
                // Any exception ends the remaining calls for this patch and is logged. It does not
                // stop construction.
                Logger.Error(ex);
            }
        }
    }

    /// <summary>
    /// Lagoon has the same shape as Kerbs: five unprefixed suffix columns and the four network
    /// columns. That gives 9 per table across Lagoon and Lagoon_archived.
    /// </summary>
    class PurgeObsoleteColumns041_Lagoon : SqlPatch
    {
        public override Guid ID
        {
            get
            {
                // Fixed identity for the Lagoon patch, different from the other four literals
                // here.
                return new Guid("9C0CE7F6-C27B-4E2F-9694-8F6637DD026E");
            }
        }

        public override string Description
        {
            get
            {
                // Description text that follows the shared pattern, with Lagoon as the table.
                return "Purge obsolete columns from Lagoon";
            }
        }

        /// <summary>
        /// Runs the same fixed sequence as the other constructors, including the single try around
        /// both tables.
        /// </summary>
        public PurgeObsoleteColumns041_Lagoon()
        {
            IgnoreError = false;

            try
            {
                // Takes "Lagoon_obsolete" first, then "Lagoon_archived_obsolete" in the archive
                // block.
                string obsolete_table_name;

                {
                    // =============================================================================================================
                    // ASSET TABLE
                    // =============================================================================================================

                    obsolete_table_name = "Lagoon_obsolete";

                    // Comes before the purges in this block, all of which pass "Lagoon_obsolete"
                    // as their last argument.
                    PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, obsolete_table_name, "Lagoon");

                    // Bare suffix names, as in the Kerbs patch, rather than prefixed forms.
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Lagoon", "FairValueClass", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Lagoon", "Recurrence", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Lagoon", "ValMethod", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Lagoon", "HighBest", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Lagoon", "FairValueHierarchy", obsolete_table_name);

                    // The four network columns, as in every other list in this file.
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Lagoon", "networkMeasure1", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Lagoon", "networkUnit1", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Lagoon", "networkMeasure2", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Lagoon", "networkUnit2", obsolete_table_name);
                }

                {
                    // =============================================================================================================
                    // ARCHIVE TABLE
                    // =============================================================================================================

                    obsolete_table_name = "Lagoon_archived_obsolete";

                    // The archived table gets its own companion, named with the same _obsolete
                    // rule.
                    PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, obsolete_table_name, "Lagoon_archived");

                    // Same 9 columns and order as the Lagoon asset block.
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Lagoon_archived", "FairValueClass", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Lagoon_archived", "Recurrence", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Lagoon_archived", "ValMethod", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Lagoon_archived", "HighBest", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Lagoon_archived", "FairValueHierarchy", obsolete_table_name);

                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Lagoon_archived", "networkMeasure1", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Lagoon_archived", "networkUnit1", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Lagoon_archived", "networkMeasure2", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Lagoon_archived", "networkUnit2", obsolete_table_name);
                }
            }
            catch (Exception ex)
            {
                // Failures from either block end up here and are logged without being rethrown.
                Logger.Error(ex);
            }
        }
    }

    /// <summary>
    /// Land uses two prefixes, land and fence, over the five suffixes, plus the network columns.
    /// That gives 14 purges per table and 28 in all.
    /// </summary>
    class PurgeObsoleteColumns042_Land : SqlPatch
    {
        public override Guid ID
        {
            get
            {
                // Fixed identity literal, different from the four others in this file.
                return new Guid("80A4A566-0BEB-4262-8E05-2A3BA7B92FCF");
            }
        }

        public override string Description
        {
            get
            {
                // Description that names the Land table family.
                return "Purge obsolete columns from Land";
            }
        }

        /// <summary>
        /// Same sequence as the other patches: IgnoreError is set, then Land, then Land_archived,
        /// inside one try.
        /// </summary>
        public PurgeObsoleteColumns042_Land()
        {
            IgnoreError = false;

            try
            {
                // Holds "Land_obsolete" and then "Land_archived_obsolete". Each value is set
                // before the calls in its block that use it.
                string obsolete_table_name;

                {
                    // =============================================================================================================
                    // ASSET TABLE
                    // =============================================================================================================

                    obsolete_table_name = "Land_obsolete";

                    // Creates the companion named "Land_obsolete" before the purge calls that
                    // reference it.
                    PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, obsolete_table_name, "Land");

                    // The land prefix repeats the table name inside the column names, for example
                    // landFairValueClass on table Land.
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Land", "landFairValueClass", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Land", "landRecurrence", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Land", "landValMethod", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Land", "landHighBest", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Land", "landFairValueHierarchy", obsolete_table_name);

                    // fence prefix, the second and last prefixed group for this table.
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Land", "fenceFairValueClass", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Land", "fenceRecurrence", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Land", "fenceValMethod", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Land", "fenceHighBest", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Land", "fenceFairValueHierarchy", obsolete_table_name);

                    // The network columns bring Land to 10 prefixed plus 4, for 14.
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Land", "networkMeasure1", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Land", "networkUnit1", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Land", "networkMeasure2", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Land", "networkUnit2", obsolete_table_name);
                }

                {
                    // =============================================================================================================
                    // ARCHIVE TABLE
                    // =============================================================================================================

                    obsolete_table_name = "Land_archived_obsolete";

                    // The archive pass for Land_archived, using the companion
                    // "Land_archived_obsolete".
                    PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, obsolete_table_name, "Land_archived");

                    // Repeats the asset block's 14 columns in the same order against the archived
                    // table.
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Land_archived", "landFairValueClass", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Land_archived", "landRecurrence", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Land_archived", "landValMethod", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Land_archived", "landHighBest", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Land_archived", "landFairValueHierarchy", obsolete_table_name);

                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Land_archived", "fenceFairValueClass", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Land_archived", "fenceRecurrence", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Land_archived", "fenceValMethod", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Land_archived", "fenceHighBest", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Land_archived", "fenceFairValueHierarchy", obsolete_table_name);

                    // The same closing network columns, ending the last list in this file.
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Land_archived", "networkMeasure1", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Land_archived", "networkUnit1", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Land_archived", "networkMeasure2", obsolete_table_name);
                    PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Land_archived", "networkUnit2", obsolete_table_name);
                }
            }
            catch (Exception ex)
            {
                // The last catch in the file. As in the other patches, an exception is logged and
                // the constructor completes, so any calls after the failing one are skipped.
                Logger.Error(ex);
            }
        }
    }
}

/*
 * Defines five schema patches, one per asset table, that each run the same routine when
 * constructed. The routine creates an obsolete side table for the live table, then hands each
 * retired column of that table to a purge helper that names the side table, and repeats both steps
 * for the matching _archived table. Each patch reports a fixed Guid and a one-line description
 * through overridden SqlPatch properties. Every helper call receives the inherited
 * SqlQueryCommand. A failure in any call is caught and logged inside the constructor, and the
 * calls after it in that constructor are skipped.
 */
using System;
using MyData.Admin.Helpers;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.PurgeObsoletePatches
{
    #region Obsolete Network Patches

    /// <summary>
    /// Patch for Fences: nine columns are purged from each of Fences and Fences_archived, five
    /// carrying the "main" prefix plus the four shared network columns.
    /// </summary>
    class PurgeObsoleteColumns023_Fences : SqlPatch
    {
        /// <summary>
        /// Identity of this patch. The getter builds the Guid from a literal on every read, so each
        /// instance reports the same value, distinct from the other four patches here.
        /// </summary>
        public override Guid ID
        {
            get
            {
                // Guid parses the hyphenated 32-hex-digit form; a malformed literal would throw a
                // FormatException from this getter rather than at construction.
                return new Guid("03e641b5-2d79-4115-994c-e337460c8911");
            }
        }

        /// <summary>
        /// Human-readable label for the patch; it has no effect on which tables or columns are
        /// touched.
        /// </summary>
        public override string Description
        {
            get
            {
                return "Purge obsolete columns from Fences";
            }
        }

        /// <summary>
        /// All patch work happens here, at construction time, and not in a separate run method.
        /// Building the object is therefore enough to issue every helper call below against
        /// SqlQueryCommand.
        /// </summary>
        public PurgeObsoleteColumns023_Fences()
        {
            // Set before the try block, so the flag holds its value even when a helper call below
            // throws on the first step.
            this.IgnoreError = false;
            try
            {
                // One local carries the obsolete table name through both halves of the
                // constructor. Each purge call reads whatever value it holds at that moment.
                string tableName = "Fences_obsolete";
                // The side table is created before any purge. Every PurgeObsoleteColumn call that
                // follows names it as its third argument, so this call must stay first in its
                // block.
                PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, tableName, "Fences");
                // Arguments are (command, source table, column, obsolete table). The same five
                // "main" valuation columns are repeated for the archived table further down, so
                // the two lists must be kept in step when either is edited.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Fences", "mainFairValueClass", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Fences", "mainRecurrence", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Fences", "mainValMethod", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Fences", "mainHighBest", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Fences", "mainFairValueHierarchy", tableName);
                
                // The four network columns (two measure/unit pairs) appear in every patch in this
                // file, with the same names and order, whatever prefix the valuation columns use.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Fences", "networkMeasure1", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Fences", "networkUnit1", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Fences", "networkMeasure2", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Fences", "networkUnit2", tableName);

                // Reassigning the shared local is what redirects all later purges to the archived
                // side table. Moving any archived-table call above this line would send it to
                // Fences_obsolete instead.
                tableName = "Fences_archived_obsolete";
                // The archived table gets its own obsolete table, created from Fences_archived,
                // before its columns are purged.
                PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, tableName, "Fences_archived");
                // The column list mirrors the live-table block exactly, nine calls with the same
                // names, now against Fences_archived.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Fences_archived", "mainFairValueClass", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Fences_archived", "mainRecurrence", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Fences_archived", "mainValMethod", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Fences_archived", "mainHighBest", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Fences_archived", "mainFairValueHierarchy", tableName);
                                                        
                // Same network columns as the live block, now purged from the archived table.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Fences_archived", "networkMeasure1", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Fences_archived", "networkUnit1", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Fences_archived", "networkMeasure2", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Fences_archived", "networkUnit2", tableName);
            }
            catch (Exception ex)
            {
                // The catch covers the whole sequence. If, for example, the third purge throws,
                // the remaining six live-table calls and the entire archived block never run, and
                // the constructor still returns normally after logging.
                Logger.Error(ex);
            }
        }
    }

    /// <summary>
    /// Patch for Fleet: same shape as the Fences patch, but its five valuation columns have no
    /// prefix, giving nine purges per table.
    /// </summary>
    class PurgeObsoleteColumns024_Fleet : SqlPatch
    {
        public override Guid ID
        {
            get
            {
                // Constant identity for the Fleet patch, rebuilt from this literal on each read.
                return new Guid("14fe09d7-0d9b-4525-bc03-a08369c11b12");
            }
        }

        public override string Description
        {
            get
            {
                return "Purge obsolete columns from Fleet";
            }
        }

        /// <summary>
        /// Runs the create-then-purge sequence for Fleet and then Fleet_archived in the
        /// constructor. Ordering rules are the same as in the Fences patch.
        /// </summary>
        public PurgeObsoleteColumns024_Fleet()
        {
            // Assigned outside the try, so it is in place even if the first helper call fails.
            this.IgnoreError = false;
            try
            {
                string tableName = "Fleet_obsolete";
                // Creates Fleet_obsolete before any of the nine purge calls that name it.
                PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, tableName, "Fleet");
                // Unprefixed valuation columns: FairValueClass, Recurrence, ValMethod, HighBest
                // and FairValueHierarchy, in that order, on both tables.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Fleet", "FairValueClass", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Fleet", "Recurrence", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Fleet", "ValMethod", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Fleet", "HighBest", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Fleet", "FairValueHierarchy", tableName);

                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Fleet", "networkMeasure1", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Fleet", "networkUnit1", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Fleet", "networkMeasure2", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Fleet", "networkUnit2", tableName);

                // From here on, every purge targets Fleet_archived_obsolete; the live-table purges
                // above already used Fleet_obsolete.
                tableName = "Fleet_archived_obsolete";
                // The archived side table is derived from Fleet_archived, not from Fleet.
                PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, tableName, "Fleet_archived");
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Fleet_archived", "FairValueClass", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Fleet_archived", "Recurrence", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Fleet_archived", "ValMethod", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Fleet_archived", "HighBest", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Fleet_archived", "FairValueHierarchy", tableName);
                                                        
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Fleet_archived", "networkMeasure1", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Fleet_archived", "networkUnit1", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Fleet_archived", "networkMeasure2", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Fleet_archived", "networkUnit2", tableName);
            }
            catch (Exception ex)
            {
                // Any exception stops the remaining calls and is only logged, so a partly
                // completed patch leaves no error from the constructor.
                Logger.Error(ex);
            }
        }
    }

    /// <summary>
    /// Patch for FleetPlantAndEquipment: identical column list to the Fleet patch, applied to this
    /// table and its _archived copy.
    /// </summary>
    class PurgeObsoleteColumns025_FleetPlantAndEquipment : SqlPatch
    {
        public override Guid ID
        {
            get
            {
                // Constant identity for this patch, distinct from the Fleet patch despite the
                // matching column lists.
                return new Guid("4f64b6fd-d85a-4f2d-92e2-175c54cd53ef");
            }
        }

        public override string Description
        {
            get
            {
                return "Purge obsolete columns from FleetPlantAndEquipment";
            }
        }

        /// <summary>
        /// Runs the same two-block routine as the Fleet patch, but against the
        /// FleetPlantAndEquipment tables.
        /// </summary>
        public PurgeObsoleteColumns025_FleetPlantAndEquipment()
        {
            this.IgnoreError = false;
            try
            {
                // Obsolete table name is the source name plus "_obsolete", the pattern used by
                // every patch here.
                string tableName = "FleetPlantAndEquipment_obsolete";
                // Must precede the purges below, which all pass this table name.
                PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, tableName, "FleetPlantAndEquipment");
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "FleetPlantAndEquipment", "FairValueClass", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "FleetPlantAndEquipment", "Recurrence", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "FleetPlantAndEquipment", "ValMethod", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "FleetPlantAndEquipment", "HighBest", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "FleetPlantAndEquipment", "FairValueHierarchy", tableName);

                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "FleetPlantAndEquipment", "networkMeasure1", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "FleetPlantAndEquipment", "networkUnit1", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "FleetPlantAndEquipment", "networkMeasure2", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "FleetPlantAndEquipment", "networkUnit2", tableName);

                // The archived obsolete name inserts "_archived" before "_obsolete", e.g.
                // FleetPlantAndEquipment_archived_obsolete.
                tableName = "FleetPlantAndEquipment_archived_obsolete";
                PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, tableName, "FleetPlantAndEquipment_archived");
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "FleetPlantAndEquipment_archived", "FairValueClass", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "FleetPlantAndEquipment_archived", "Recurrence", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "FleetPlantAndEquipment_archived", "ValMethod", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "FleetPlantAndEquipment_archived", "HighBest", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "FleetPlantAndEquipment_archived", "FairValueHierarchy", tableName);

                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "FleetPlantAndEquipment_archived", "networkMeasure1", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "FleetPlantAndEquipment_archived", "networkUnit1", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "FleetPlantAndEquipment_archived", "networkMeasure2", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "FleetPlantAndEquipment_archived", "networkUnit2", tableName);
            }
            catch (Exception ex)
            {
                // Logged and swallowed; the calls after the failing one in this constructor are
                // skipped.
                Logger.Error(ex);
            }
        }
    }

    /// <summary>
    /// Patch for Footpaths: the valuation columns come in left and right sets of five, so each
    /// table gets fourteen purges (ten valuation plus four network).
    /// </summary>
    class PurgeObsoleteColumns026_Footpaths : SqlPatch
    {
        public override Guid ID
        {
            get
            {
                // Constant identity for the Footpaths patch.
                return new Guid("1f5ac5cd-feca-4c53-8968-b19fae3b92de");
            }
        }

        public override string Description
        {
            get
            {
                return "Purge obsolete columns from Footpaths";
            }
        }

        /// <summary>
        /// Same create-then-purge routine, with the longest column list in the file. The live and
        /// archived blocks each contain fourteen calls in the same order.
        /// </summary>
        public PurgeObsoleteColumns026_Footpaths()
        {
            this.IgnoreError = false;
            try
            {
                // Holds Footpaths_obsolete until it is reassigned for the archived block.
                string tableName = "Footpaths_obsolete";
                PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, tableName, "Footpaths");
                // Left-side valuation columns: the five-column pattern with a "left" prefix.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Footpaths", "leftFairValueClass", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Footpaths", "leftRecurrence", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Footpaths", "leftValMethod", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Footpaths", "leftHighBest", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Footpaths", "leftFairValueHierarchy", tableName);
                // Right-side valuation columns, the same five names with a "right" prefix,
                // following directly after the left set.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Footpaths", "rightFairValueClass", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Footpaths", "rightRecurrence", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Footpaths", "rightValMethod", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Footpaths", "rightHighBest", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Footpaths", "rightFairValueHierarchy", tableName);

                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Footpaths", "networkMeasure1", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Footpaths", "networkUnit1", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Footpaths", "networkMeasure2", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Footpaths", "networkUnit2", tableName);

                // Switches all later purges to Footpaths_archived_obsolete.
                tableName = "Footpaths_archived_obsolete";
                PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, tableName, "Footpaths_archived");
                // Left set repeated for the archived table; it must match the live-table list
                // above.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Footpaths_archived", "leftFairValueClass", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Footpaths_archived", "leftRecurrence", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Footpaths_archived", "leftValMethod", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Footpaths_archived", "leftHighBest", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Footpaths_archived", "leftFairValueHierarchy", tableName);
                                                                  
                // Right set for the archived table.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Footpaths_archived", "rightFairValueClass", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Footpaths_archived", "rightRecurrence", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Footpaths_archived", "rightValMethod", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Footpaths_archived", "rightHighBest", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Footpaths_archived", "rightFairValueHierarchy", tableName);

                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Footpaths_archived", "networkMeasure1", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Footpaths_archived", "networkUnit1", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Footpaths_archived", "networkMeasure2", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Footpaths_archived", "networkUnit2", tableName);
            }
            catch (Exception ex)
            {
                // An exception at any of the twenty-eight purges or two creates is logged here,
                // and the remaining calls are skipped.
                Logger.Error(ex);
            }
        }
    }

    /// <summary>
    /// Patch for HousingBuildings: five valuation columns with an "ERC" prefix plus the four
    /// network columns, nine purges per table.
    /// </summary>
    class PurgeObsoleteColumns027_HousingBuildings : SqlPatch
    {
        public override Guid ID
        {
            get
            {
                // Constant identity for the HousingBuildings patch.
                return new Guid("34df4a60-5e2a-4f23-82db-118789e226c1");
            }
        }

        public override string Description
        {
            get
            {
                return "Purge obsolete columns from HousingBuildings";
            }
        }

        /// <summary>
        /// Last patch in the file; it follows the same live-then-archived order, with the obsolete
        /// table created first in each half.
        /// </summary>
        public PurgeObsoleteColumns027_HousingBuildings()
        {
            this.IgnoreError = false;
            try
            {
                // Starts with HousingBuildings_obsolete for the live-table purges.
                string tableName = "HousingBuildings_obsolete";
                PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, tableName, "HousingBuildings");
                // ERC-prefixed valuation columns, the "ERC" prefix used as it appears in the
                // column names.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingBuildings", "ERCFairValueClass", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingBuildings", "ERCRecurrence", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingBuildings", "ERCValMethod", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingBuildings", "ERCHighBest", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingBuildings", "ERCFairValueHierarchy", tableName);

                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingBuildings", "networkMeasure1", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingBuildings", "networkUnit1", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingBuildings", "networkMeasure2", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingBuildings", "networkUnit2", tableName);

                // Reassigned so the archived purges below go to
                // HousingBuildings_archived_obsolete.
                tableName = "HousingBuildings_archived_obsolete";
                PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, tableName, "HousingBuildings_archived");
                // Archived block repeats the live list: five ERC columns, then the network
                // columns.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingBuildings_archived", "ERCFairValueClass", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingBuildings_archived", "ERCRecurrence", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingBuildings_archived", "ERCValMethod", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingBuildings_archived", "ERCHighBest", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingBuildings_archived", "ERCFairValueHierarchy", tableName);
                                                                     
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingBuildings_archived", "networkMeasure1", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingBuildings_archived", "networkUnit1", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingBuildings_archived", "networkMeasure2", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "HousingBuildings_archived", "networkUnit2", tableName);
            }
            catch (Exception ex)
            {
                // Same policy as the other patches: log the exception and let construction
                // complete, leaving any remaining calls unrun.
                Logger.Error(ex);
            }
        }
    }

    #endregion
   
}

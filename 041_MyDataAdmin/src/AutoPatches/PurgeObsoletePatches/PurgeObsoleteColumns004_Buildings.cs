/*
 * Removes a fixed set of columns from the Buildings table and from Buildings_archived, doing all
 * of its work inside the constructor of an SqlPatch subclass. For each of the two tables it first
 * calls PatchHelper.CreateObsoleteAssetTable to set up a companion obsolete table. It then calls
 * PatchHelperOneShot.PurgeObsoleteColumn once per column, naming that companion table on every
 * call. Both helpers receive the SqlQueryCommand inherited from the base patch, so one command
 * object is shared across all 160 helper calls. The live table is handled before the archived one,
 * and a single catch block covers the whole sequence, logging any exception instead of rethrowing
 * it.
 */
using System;
using System.Linq;
using MyData.Admin.Helpers;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.PurgeObsoletePatches
{
    /// <summary>
    /// Beyond the constructor, its only members are the two overridden identity properties, so the
    /// database work happens when an instance is constructed rather than in a separate method of
    /// this class.
    /// </summary>
    class PurgeObsoleteColumns004_Buildings : SqlPatch
    {
        /// <summary>
        /// Builds a Guid from the same literal on every read, so the value is constant for the type
        /// even though a new struct is produced each time. The BuildingsMarketValue patch uses a
        /// different literal, which keeps the two patches distinguishable by ID.
        /// </summary>
        public override Guid ID { get { return new Guid("489c2ede-76aa-49e6-85fb-4f3b86aa0799"); } }
        /// <summary>
        /// Fixed text returned unchanged on every read; nothing in this class reads it.
        /// </summary>
        public override string Description { get { return "Purge obsolete columns from Buildings"; } }

        /// <summary>
        /// Constructing the object performs the whole purge. The create and purge helpers run here
        /// in source order: the live table's companion, its 79 columns, then the archived table's
        /// companion and its 79 columns.
        /// </summary>
        public PurgeObsoleteColumns004_Buildings()
        {
            // Assigned before the try block, so the flag is already set even when a helper call
            // below throws and the catch block takes over.
            IgnoreError = false;
            // A single try spans both tables. If any call throws, every later call is skipped,
            // including the whole archived section when the failure happens in the live section.
            // Nothing in this constructor reverses the calls that already ran.
            try
            {
                // Table names are local compile-time constants, and all the derived names follow
                // one pattern. For example, Buildings gives Buildings_obsolete here, and below it
                // gives Buildings_archived and Buildings_archived_obsolete.
                const string assetTable = "Buildings";
                const string obsoleteTable1 = "Buildings_obsolete";
                // Runs before the purge calls, each of which names obsoleteTable1 as its last
                // argument. The argument order here is obsolete table first and asset table
                // second. That is the reverse of the purge calls, which take the asset table, then
                // the column, then the obsolete table.
                PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, obsoleteTable1, assetTable);
                // Columns are listed in blocks of five. Each block shares one prefix and uses the
                // suffixes FairValueClass, Recurrence, ValMethod, HighBest and FairValueHierarchy
                // in that order. The 15 prefixes give 75 such calls before the four network
                // columns.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTable, "floorFairValueClass", obsoleteTable1);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTable, "floorRecurrence", obsoleteTable1);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTable, "floorValMethod", obsoleteTable1);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTable, "floorHighBest", obsoleteTable1);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTable, "floorFairValueHierarchy", obsoleteTable1);
                // Each call names the asset table, one column and the obsolete table. The column
                // is a string literal, so a misspelled name is not caught at compile time and
                // reaches the helper as written.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTable, "envelopeFairValueClass", obsoleteTable1);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTable, "envelopeRecurrence", obsoleteTable1);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTable, "envelopeValMethod", obsoleteTable1);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTable, "envelopeHighBest", obsoleteTable1);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTable, "envelopeFairValueHierarchy", obsoleteTable1);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTable, "roofFairValueClass", obsoleteTable1);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTable, "roofRecurrence", obsoleteTable1);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTable, "roofValMethod", obsoleteTable1);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTable, "roofHighBest", obsoleteTable1);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTable, "roofFairValueHierarchy", obsoleteTable1);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTable, "fitoutsFairValueClass", obsoleteTable1);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTable, "fitoutsRecurrence", obsoleteTable1);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTable, "fitoutsValMethod", obsoleteTable1);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTable, "fitoutsHighBest", obsoleteTable1);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTable, "fitoutsFairValueHierarchy", obsoleteTable1);
                // fitoutsInt is its own prefix rather than a repeat of fitouts. These five names
                // differ from the block just above, so both blocks stand.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTable, "fitoutsIntFairValueClass", obsoleteTable1);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTable, "fitoutsIntRecurrence", obsoleteTable1);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTable, "fitoutsIntValMethod", obsoleteTable1);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTable, "fitoutsIntHighBest", obsoleteTable1);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTable, "fitoutsIntFairValueHierarchy", obsoleteTable1);
                // services starts the sixth block; by this point floor, envelope, roof, fitouts
                // and fitoutsInt account for 25 calls on this table.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTable, "servicesFairValueClass", obsoleteTable1);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTable, "servicesRecurrence", obsoleteTable1);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTable, "servicesValMethod", obsoleteTable1);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTable, "servicesHighBest", obsoleteTable1);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTable, "servicesFairValueHierarchy", obsoleteTable1);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTable, "fireFairValueClass", obsoleteTable1);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTable, "fireRecurrence", obsoleteTable1);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTable, "fireValMethod", obsoleteTable1);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTable, "fireHighBest", obsoleteTable1);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTable, "fireFairValueHierarchy", obsoleteTable1);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTable, "transportFairValueClass", obsoleteTable1);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTable, "transportRecurrence", obsoleteTable1);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTable, "transportValMethod", obsoleteTable1);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTable, "transportHighBest", obsoleteTable1);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTable, "transportFairValueHierarchy", obsoleteTable1);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTable, "electricalFairValueClass", obsoleteTable1);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTable, "electricalRecurrence", obsoleteTable1);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTable, "electricalValMethod", obsoleteTable1);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTable, "electricalHighBest", obsoleteTable1);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTable, "electricalFairValueHierarchy", obsoleteTable1);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTable, "securityFairValueClass", obsoleteTable1);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTable, "securityRecurrence", obsoleteTable1);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTable, "securityValMethod", obsoleteTable1);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTable, "securityHighBest", obsoleteTable1);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTable, "securityFairValueHierarchy", obsoleteTable1);
                // other is the eleventh prefix; the 50 calls before it cover ten full blocks.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTable, "otherFairValueClass", obsoleteTable1);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTable, "otherRecurrence", obsoleteTable1);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTable, "otherValMethod", obsoleteTable1);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTable, "otherHighBest", obsoleteTable1);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTable, "otherFairValueHierarchy", obsoleteTable1);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTable, "hydraulicsFairValueClass", obsoleteTable1);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTable, "hydraulicsRecurrence", obsoleteTable1);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTable, "hydraulicsValMethod", obsoleteTable1);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTable, "hydraulicsHighBest", obsoleteTable1);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTable, "hydraulicsFairValueHierarchy", obsoleteTable1);
                // siteInf and siteServ are two separate prefixes with five columns each, giving
                // ten distinct names across the two blocks.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTable, "siteInfFairValueClass", obsoleteTable1);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTable, "siteInfRecurrence", obsoleteTable1);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTable, "siteInfValMethod", obsoleteTable1);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTable, "siteInfHighBest", obsoleteTable1);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTable, "siteInfFairValueHierarchy", obsoleteTable1);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTable, "siteServFairValueClass", obsoleteTable1);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTable, "siteServRecurrence", obsoleteTable1);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTable, "siteServValMethod", obsoleteTable1);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTable, "siteServHighBest", obsoleteTable1);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTable, "siteServFairValueHierarchy", obsoleteTable1);
                // land is the fifteenth and last five-column block, completing the 75 patterned
                // calls for this table.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTable, "landFairValueClass", obsoleteTable1);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTable, "landRecurrence", obsoleteTable1);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTable, "landValMethod", obsoleteTable1);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTable, "landHighBest", obsoleteTable1);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTable, "landFairValueHierarchy", obsoleteTable1);
                // The last four calls break the five-suffix pattern and cover two numbered
                // Measure/Unit pairs instead. They bring this table's total to 79
                // PurgeObsoleteColumn calls.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTable, "networkMeasure1", obsoleteTable1);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTable, "networkUnit1", obsoleteTable1);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTable, "networkMeasure2", obsoleteTable1);
                // Final call for the live table. The archived section starts only if this and
                // every earlier call returned without throwing.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTable, "networkUnit2", obsoleteTable1);

                // Same derivation as above, applied to the archived table: Buildings plus
                // _archived gives Buildings_archived, and adding _obsolete gives
                // Buildings_archived_obsolete.
                const string assetTableArchived = "Buildings_archived";
                const string obsoleteTable2 = "Buildings_archived_obsolete";
                // Creates the archived table's own companion instead of reusing obsoleteTable1, so
                // the purge calls for the two tables never name the same obsolete table. It is
                // called before the archived purge calls for the same reason the live one precedes
                // the live purges.
                PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, obsoleteTable2, assetTableArchived);
                // The archived list repeats the live list name for name and in the same order, 79
                // calls. Editing one list without the other would make the two tables differ in
                // which columns are purged.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTableArchived, "floorFairValueClass", obsoleteTable2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTableArchived, "floorRecurrence", obsoleteTable2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTableArchived, "floorValMethod", obsoleteTable2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTableArchived, "floorHighBest", obsoleteTable2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTableArchived, "floorFairValueHierarchy", obsoleteTable2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTableArchived, "envelopeFairValueClass", obsoleteTable2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTableArchived, "envelopeRecurrence", obsoleteTable2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTableArchived, "envelopeValMethod", obsoleteTable2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTableArchived, "envelopeHighBest", obsoleteTable2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTableArchived, "envelopeFairValueHierarchy", obsoleteTable2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTableArchived, "roofFairValueClass", obsoleteTable2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTableArchived, "roofRecurrence", obsoleteTable2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTableArchived, "roofValMethod", obsoleteTable2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTableArchived, "roofHighBest", obsoleteTable2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTableArchived, "roofFairValueHierarchy", obsoleteTable2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTableArchived, "fitoutsFairValueClass", obsoleteTable2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTableArchived, "fitoutsRecurrence", obsoleteTable2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTableArchived, "fitoutsValMethod", obsoleteTable2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTableArchived, "fitoutsHighBest", obsoleteTable2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTableArchived, "fitoutsFairValueHierarchy", obsoleteTable2);
                // As in the live section, the fitoutsInt block is distinct from the fitouts block
                // immediately before it.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTableArchived, "fitoutsIntFairValueClass", obsoleteTable2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTableArchived, "fitoutsIntRecurrence", obsoleteTable2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTableArchived, "fitoutsIntValMethod", obsoleteTable2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTableArchived, "fitoutsIntHighBest", obsoleteTable2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTableArchived, "fitoutsIntFairValueHierarchy", obsoleteTable2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTableArchived, "servicesFairValueClass", obsoleteTable2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTableArchived, "servicesRecurrence", obsoleteTable2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTableArchived, "servicesValMethod", obsoleteTable2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTableArchived, "servicesHighBest", obsoleteTable2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTableArchived, "servicesFairValueHierarchy", obsoleteTable2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTableArchived, "fireFairValueClass", obsoleteTable2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTableArchived, "fireRecurrence", obsoleteTable2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTableArchived, "fireValMethod", obsoleteTable2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTableArchived, "fireHighBest", obsoleteTable2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTableArchived, "fireFairValueHierarchy", obsoleteTable2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTableArchived, "transportFairValueClass", obsoleteTable2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTableArchived, "transportRecurrence", obsoleteTable2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTableArchived, "transportValMethod", obsoleteTable2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTableArchived, "transportHighBest", obsoleteTable2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTableArchived, "transportFairValueHierarchy", obsoleteTable2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTableArchived, "electricalFairValueClass", obsoleteTable2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTableArchived, "electricalRecurrence", obsoleteTable2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTableArchived, "electricalValMethod", obsoleteTable2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTableArchived, "electricalHighBest", obsoleteTable2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTableArchived, "electricalFairValueHierarchy", obsoleteTable2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTableArchived, "securityFairValueClass", obsoleteTable2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTableArchived, "securityRecurrence", obsoleteTable2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTableArchived, "securityValMethod", obsoleteTable2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTableArchived, "securityHighBest", obsoleteTable2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTableArchived, "securityFairValueHierarchy", obsoleteTable2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTableArchived, "otherFairValueClass", obsoleteTable2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTableArchived, "otherRecurrence", obsoleteTable2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTableArchived, "otherValMethod", obsoleteTable2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTableArchived, "otherHighBest", obsoleteTable2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTableArchived, "otherFairValueHierarchy", obsoleteTable2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTableArchived, "hydraulicsFairValueClass", obsoleteTable2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTableArchived, "hydraulicsRecurrence", obsoleteTable2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTableArchived, "hydraulicsValMethod", obsoleteTable2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTableArchived, "hydraulicsHighBest", obsoleteTable2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTableArchived, "hydraulicsFairValueHierarchy", obsoleteTable2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTableArchived, "siteInfFairValueClass", obsoleteTable2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTableArchived, "siteInfRecurrence", obsoleteTable2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTableArchived, "siteInfValMethod", obsoleteTable2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTableArchived, "siteInfHighBest", obsoleteTable2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTableArchived, "siteInfFairValueHierarchy", obsoleteTable2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTableArchived, "siteServFairValueClass", obsoleteTable2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTableArchived, "siteServRecurrence", obsoleteTable2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTableArchived, "siteServValMethod", obsoleteTable2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTableArchived, "siteServHighBest", obsoleteTable2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTableArchived, "siteServFairValueHierarchy", obsoleteTable2);
                // land again closes the patterned blocks, at 75 calls for the archived table.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTableArchived, "landFairValueClass", obsoleteTable2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTableArchived, "landRecurrence", obsoleteTable2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTableArchived, "landValMethod", obsoleteTable2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTableArchived, "landHighBest", obsoleteTable2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTableArchived, "landFairValueHierarchy", obsoleteTable2);
                // The four network columns end the archived list exactly as they end the live one.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTableArchived, "networkMeasure1", obsoleteTable2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTableArchived, "networkUnit1", obsoleteTable2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTableArchived, "networkMeasure2", obsoleteTable2);
                // Last of 158 PurgeObsoleteColumn calls in this constructor, 79 for each table.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, assetTableArchived, "networkUnit2", obsoleteTable2);
            }
            catch (Exception ex)
            {
                // Catches every Exception type, so construction completes and returns an instance
                // even when a helper fails. The logged exception is the only trace of the failure
                // left by this class.
                Logger.Error(ex);
            }
        }
    }
}

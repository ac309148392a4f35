/*
 * Declares a SqlPatch whose constructor does all of its work: for a source table it first calls
 * PatchHelper.CreateObsoleteAssetTable to set up a companion table named with an _obsolete suffix,
 * then calls PatchHelperOneShot.PurgeObsoleteColumn once per listed column, naming the source
 * table, the column and that companion table. The same 79 column names are handled first for
 * BuildingsInfrastructure and then for BuildingsInfrastructure_archived, in that order. Every
 * helper call is given the patch's SqlQueryCommand, the one piece of state the calls share. All
 * calls sit in one try block whose catch hands any exception to Logger.Error, so a failure skips
 * the remaining calls without failing construction.
 */
using System;
using System.Linq;
using MyData.Admin.Helpers;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.PurgeObsoletePatches
{
    /// <summary>
    /// Has no fields of its own: ID and Description return constants, and the helper calls all
    /// happen in the constructor, so creating an instance is what runs them.
    /// </summary>
    class PurgeObsoleteColumns008_BuildingsInfrastructure : SqlPatch
    {
        /// <summary>
        /// Builds a new Guid from the same literal on every read, so every read returns an equal
        /// value, because Guid compares by value rather than by instance.
        /// </summary>
        public override Guid ID
        {
            // The literal is in the hyphenated 8-4-4-4-12 hex form that the Guid(string)
            // constructor accepts; a malformed string would compile but throw FormatException on
            // each read of ID.
            get { return new Guid("00445384-F832-406C-8878-7D4C6F102F69"); }
        }

        /// <summary>
        /// Returns fixed text naming only the first table; the archived table and the column list
        /// appear only in the constructor.
        /// </summary>
        public override string Description
        {
            get { return "Purge obsolete columns from BuildingsInfrastructure"; }
        }
        /// <summary>
        /// Runs its steps strictly in source order: one create call and 79 purge calls for the
        /// first table, then the same for the archived table, 160 helper calls in all.
        /// </summary>
        public PurgeObsoleteColumns008_BuildingsInfrastructure()
        {
            // Set outside the try, so the assignment has already happened even when a later helper
            // call throws and the catch below swallows the exception.
            IgnoreError = false;
            // One try covers both regions, so an exception from any call skips every call after
            // it, including the whole archived region. Example: if the floorHighBest call throws,
            // the create call and the three floor calls above it have already run, while the
            // remaining 75 purge calls for this table and all 80 archived calls do not.
            try
            {
                #region BuildingsInfrastructure
                // Companion table name: the source name plus an _obsolete suffix. It goes to the
                // create call and is the last argument of every purge call in this region, so all
                // 79 columns here are paired with the same companion table.
                var tableName = "BuildingsInfrastructure_obsolete";
                // Comes before any purge call because each of them names tableName. The argument
                // order here is companion first and source second, the reverse of
                // PurgeObsoleteColumn, which takes the source first and the companion last.
                PatchHelper.CreateObsoleteAssetTable(this.SqlQueryCommand, tableName, "BuildingsInfrastructure");
                // Each purge call takes the command, the source table, one column and the
                // companion table. The source is a literal repeated in every call, so renaming it
                // means editing all 79 calls here plus the create call. Columns come in groups of
                // five per prefix, each with the suffixes FairValueClass, Recurrence, ValMethod,
                // HighBest and FairValueHierarchy; floor is the first group.
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure", "floorFairValueClass", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure", "floorRecurrence", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure", "floorValMethod", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure", "floorHighBest", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure", "floorFairValueHierarchy", tableName);

                // Column names are plain strings, so the compiler does not catch a misspelling; it
                // reaches the helper exactly as written.
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure", "envelopeFairValueClass", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure", "envelopeRecurrence", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure", "envelopeValMethod", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure", "envelopeHighBest", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure", "envelopeFairValueHierarchy", tableName);

                // fitouts and the fitoutsInt group below are separate prefixes with distinct
                // column names, so each has its own five calls.
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure", "fitoutsFairValueClass", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure", "fitoutsRecurrence", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure", "fitoutsValMethod", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure", "fitoutsHighBest", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure", "fitoutsFairValueHierarchy", tableName);

                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure", "fitoutsIntFairValueClass", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure", "fitoutsIntRecurrence", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure", "fitoutsIntValMethod", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure", "fitoutsIntHighBest", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure", "fitoutsIntFairValueHierarchy", tableName);

                // Adding a prefix means adding five calls here and the same five in the archived
                // region, so that the two lists stay identical.
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure", "roofFairValueClass", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure", "roofRecurrence", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure", "roofValMethod", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure", "roofHighBest", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure", "roofFairValueHierarchy", tableName);

                // Calls run in source order, so if a call in this services group throws, the 25
                // calls for floor, envelope, fitouts, fitoutsInt and roof have already been made.
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure", "servicesFairValueClass", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure", "servicesRecurrence", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure", "servicesValMethod", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure", "servicesHighBest", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure", "servicesFairValueHierarchy", tableName);

                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure", "fireFairValueClass", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure", "fireRecurrence", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure", "fireValMethod", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure", "fireHighBest", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure", "fireFairValueHierarchy", tableName);

                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure", "transportFairValueClass", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure", "transportRecurrence", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure", "transportValMethod", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure", "transportHighBest", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure", "transportFairValueHierarchy", tableName);

                // electrical is the ninth of fifteen groups, so 40 purge calls for this table come
                // before its first call.
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure", "electricalFairValueClass", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure", "electricalRecurrence", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure", "electricalValMethod", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure", "electricalHighBest", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure", "electricalFairValueHierarchy", tableName);

                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure", "securityFairValueClass", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure", "securityRecurrence", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure", "securityValMethod", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure", "securityHighBest", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure", "securityFairValueHierarchy", tableName);

                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure", "otherFairValueClass", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure", "otherRecurrence", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure", "otherValMethod", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure", "otherHighBest", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure", "otherFairValueHierarchy", tableName);

                // hydraulics is the twelfth group; fifteen groups of five give 75 of this region's
                // 79 column calls.
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure", "hydraulicsFairValueClass", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure", "hydraulicsRecurrence", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure", "hydraulicsValMethod", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure", "hydraulicsHighBest", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure", "hydraulicsFairValueHierarchy", tableName);

                // siteInf and the siteServ group below share the "site" start but are different
                // prefixes, each with its own five columns.
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure", "siteInfFairValueClass", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure", "siteInfRecurrence", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure", "siteInfValMethod", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure", "siteInfHighBest", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure", "siteInfFairValueHierarchy", tableName);

                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure", "siteServFairValueClass", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure", "siteServRecurrence", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure", "siteServValMethod", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure", "siteServHighBest", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure", "siteServFairValueHierarchy", tableName);

                // land is the fifteenth and last five-column group; the calls after it do not
                // follow the suffix pattern.
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure", "landFairValueClass", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure", "landRecurrence", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure", "landValMethod", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure", "landHighBest", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure", "landFairValueHierarchy", tableName);

                // The last four columns are two measure and unit pairs numbered 1 and 2, which
                // brings this region to 79 column calls.
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure", "networkMeasure1", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure", "networkUnit1", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure", "networkMeasure2", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure", "networkUnit2", tableName);
                #endregion BuildingsInfrastructure



                #region BuildingsInfrastructure_archived
                // Built the same way as tableName: the source BuildingsInfrastructure_archived
                // plus _obsolete gives BuildingsInfrastructure_archived_obsolete. A separate
                // variable keeps the archived columns from being paired with the first region's
                // companion table.
                var tableName2 = "BuildingsInfrastructure_archived_obsolete";
                // Same create step as the first region, with the archived table as the source; it
                // is reached only if all 80 calls in the first region returned without throwing.
                PatchHelper.CreateObsoleteAssetTable(this.SqlQueryCommand, tableName2, "BuildingsInfrastructure_archived");
                // The archived region repeats the first region's 79 column names in the same
                // order, changing only the source table and the companion name, so both tables get
                // the same set of calls.
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure_archived", "floorFairValueClass", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure_archived", "floorRecurrence", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure_archived", "floorValMethod", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure_archived", "floorHighBest", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure_archived", "floorFairValueHierarchy", tableName2);

                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure_archived", "envelopeFairValueClass", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure_archived", "envelopeRecurrence", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure_archived", "envelopeValMethod", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure_archived", "envelopeHighBest", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure_archived", "envelopeFairValueHierarchy", tableName2);

                // As in the first region, fitouts and the fitoutsInt group below are separate
                // five-column groups.
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure_archived", "fitoutsFairValueClass", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure_archived", "fitoutsRecurrence", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure_archived", "fitoutsValMethod", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure_archived", "fitoutsHighBest", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure_archived", "fitoutsFairValueHierarchy", tableName2);

                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure_archived", "fitoutsIntFairValueClass", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure_archived", "fitoutsIntRecurrence", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure_archived", "fitoutsIntValMethod", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure_archived", "fitoutsIntHighBest", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure_archived", "fitoutsIntFairValueHierarchy", tableName2);

                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure_archived", "roofFairValueClass", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure_archived", "roofRecurrence", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure_archived", "roofValMethod", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure_archived", "roofHighBest", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure_archived", "roofFairValueHierarchy", tableName2);

                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure_archived", "servicesFairValueClass", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure_archived", "servicesRecurrence", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure_archived", "servicesValMethod", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure_archived", "servicesHighBest", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure_archived", "servicesFairValueHierarchy", tableName2);

                // A failure in this fire group leaves every first-region call done and this region
                // partly done: its create call plus the 30 calls for floor through services.
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure_archived", "fireFairValueClass", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure_archived", "fireRecurrence", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure_archived", "fireValMethod", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure_archived", "fireHighBest", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure_archived", "fireFairValueHierarchy", tableName2);

                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure_archived", "transportFairValueClass", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure_archived", "transportRecurrence", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure_archived", "transportValMethod", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure_archived", "transportHighBest", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure_archived", "transportFairValueHierarchy", tableName2);

                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure_archived", "electricalFairValueClass", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure_archived", "electricalRecurrence", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure_archived", "electricalValMethod", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure_archived", "electricalHighBest", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure_archived", "electricalFairValueHierarchy", tableName2);

                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure_archived", "securityFairValueClass", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure_archived", "securityRecurrence", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure_archived", "securityValMethod", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure_archived", "securityHighBest", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure_archived", "securityFairValueHierarchy", tableName2);

                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure_archived", "otherFairValueClass", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure_archived", "otherRecurrence", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure_archived", "otherValMethod", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure_archived", "otherHighBest", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure_archived", "otherFairValueHierarchy", tableName2);

                // From hydraulics on, the archived calls still match the first region group for
                // group, so a difference between the two lists would show up as a mismatched line.
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure_archived", "hydraulicsFairValueClass", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure_archived", "hydraulicsRecurrence", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure_archived", "hydraulicsValMethod", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure_archived", "hydraulicsHighBest", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure_archived", "hydraulicsFairValueHierarchy", tableName2);

                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure_archived", "siteInfFairValueClass", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure_archived", "siteInfRecurrence", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure_archived", "siteInfValMethod", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure_archived", "siteInfHighBest", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure_archived", "siteInfFairValueHierarchy", tableName2);

                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure_archived", "siteServFairValueClass", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure_archived", "siteServRecurrence", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure_archived", "siteServValMethod", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure_archived", "siteServHighBest", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure_archived", "siteServFairValueHierarchy", tableName2);

                // The last five-column group for the archived table, matching the first region's
                // land group name for name.
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure_archived", "landFairValueClass", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure_archived", "landRecurrence", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure_archived", "landValMethod", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure_archived", "landHighBest", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure_archived", "landFairValueHierarchy", tableName2);

                // The same four measure and unit columns as the first region. The last call below
                // is the final one in the try block, so getting past it means all 160 helper calls
                // ran without an exception.
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure_archived", "networkMeasure1", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure_archived", "networkUnit1", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure_archived", "networkMeasure2", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "BuildingsInfrastructure_archived", "networkUnit2", tableName2);
                #endregion BuildingsInfrastructure_archived

            }
            catch (Exception ex)
            {
                // Receives any exception from the helper calls. It is not rethrown, so
                // construction finishes and the caller gets an instance even when calls were
                // skipped. Only the exception is logged, so which column failed can only be
                // learned from the exception itself.
                Logger.Error(ex);
            }
        }
    }
}

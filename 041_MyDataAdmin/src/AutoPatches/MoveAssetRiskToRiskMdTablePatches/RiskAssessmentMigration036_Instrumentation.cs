/*
 * Builds a migration for the Instrumentation asset table, all inside the constructor. The shared
 * SqlQueryCommand collection is handed to RiskPatchHelper.CopyValueToRiskTable first. Drop
 * commands for 18 old risk columns are then appended for Instrumentation and for
 * Instrumentation_archived. Next, 28 combo-box items are repointed to the "RisksForm" form, and
 * then 25 are removed for Instrumentation. Appends follow statement order, so the copy comes ahead
 * of the drops and the removals come after the updates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MyData.Components.Patch;
using Cysalix.Data;
using MyData.Util;

namespace MyData.Admin.AutoPatches.MoveAssetRiskToRiskMdTablePatches
{
    class RiskAssessmentMigration036_Instrumentation : SqlPatch
    {
        /// <summary>
        /// Every migration class here returns its own literal, so this value must stay unique to
        /// this class.
        /// </summary>
        public override Guid ID
        {
            get
            {
                return new Guid("ab98169f-d368-498e-a3a7-d6c9c239ea5a");
            }
        }

        public override string Description
        {
            get
            {
                return "Migrate Instrumentation Risk Assessment values to Risk MD List Table";
            }
        }

        /// <summary>
        /// All commands are assembled in this constructor. An exception from any step is caught and
        /// logged below, and construction still completes.
        /// </summary>
        public RiskAssessmentMigration036_Instrumentation()
        {
            IgnoreError = false;

            try
            {
                // This comes first so that its additions come before the commands that drop the
                // old Instrumentation columns.
                RiskPatchHelper.CopyValueToRiskTable(SqlQueryCommand, "Instrumentation");

                // Each of the 18 names yields one DropColumn_Command per table, so 36 drop entries
                // are appended across Instrumentation and its archive.
                var assetOldRiskColumns = new List<string>
                {
                    "overallRiskIndexRaw",
                    "typeOfCustomer",
                    "noOfCustomer",
                    "assetLocation",
                    "outageTime",
                    "noOfFailure",
                    "probabilityFailure",
                    "likelihoodFailure",
                    "publicHSCriticality",
                    "environmentalCriticality",
                    "socialCriticality",
                    "economicCriticality",
                    "criticality",
                    "failurePotential",
                    "targetRating",
                    "sizeOfPart",
                    "difficultyOfRepair",
                    "costOfRepair"
                };

                // These three columns are not dropped and only take part in repointing. None is a
                // dictionary key, so each maps to itself: "actionPriority" gives
                // "actionPriorityMDCB" on both sides.
                var assetUserRiskColumns = new List<string>
                {
                    "rater",
                    "recommendedAction",
                    "actionPriority"
                };

                // Keys are old combo-box base names and values are new base names. Only
                // "overallRiskIndex" changes (to "ori"), and the other 24 keys map to themselves.
                // All 25 keys are repointed and then removed below.
                var mdComboBoxesToBeRemoved = new Dictionary<string, string>
                {
                    {"overallRiskIndex", "ori"},
                    {"typeOfCustomerCond", "typeOfCustomerCond"},
                    {"noOfCustomerCond", "noOfCustomerCond"},
                    {"outageTimeCond", "outageTimeCond"},
                    {"noOfFailureCond", "noOfFailureCond"},
                    {"difficultyOfRepairCond", "difficultyOfRepairCond"},
                    {"probabilityFailureCond", "probabilityFailureCond"},
                    {"likelihoodFailureCond", "likelihoodFailureCond"},
                    {"criticalityCond", "criticalityCond"},
                    {"environmentalCriticalityCond", "environmentalCriticalityCond"},
                    {"socialCriticalityCond", "socialCriticalityCond"},
                    {"economicCriticalityCond", "economicCriticalityCond"},
                    {"publicHSCriticalityCond", "publicHSCriticalityCond"},
                    {"costOfRepairCond", "costOfRepairCond"},
                    {"assetLocationCond", "assetLocationCond"},
                    {"hazardRatingCond", "hazardRatingCond"},
                    {"typeOfCustomer", "typeOfCustomer"},
                    {"difficultyOfRepair", "difficultyOfRepair"},
                    {"probabilityFailure", "probabilityFailure"},
                    {"likelihoodFailure", "likelihoodFailure"},
                    {"criticality", "criticality"},
                    {"environmentalCriticality", "environmentalCriticality"},
                    {"socialCriticality", "socialCriticality"},
                    {"economicCriticality", "economicCriticality"},
                    {"publicHSCriticality", "publicHSCriticality"}
                };

                // A hit in the dictionary returns the mapped value and a miss returns the
                // fallback. "overallRiskIndex" gives "ori", and "recommendedAction" gives the
                // default it was passed.
                Func<string, string, string> getNewCollectionName =
                    (oldCollectionName, defaultCollectionName) =>
                        mdComboBoxesToBeRemoved.ContainsKey(oldCollectionName)
                        ? mdComboBoxesToBeRemoved[oldCollectionName]
                        : defaultCollectionName;

                assetOldRiskColumns.ForEach(column => SqlQueryCommand.Add(PatchHelper.DropColumn_Command("Instrumentation", column)));

                // The same 18 drops are applied to the archived table so that its columns track
                // the live table.
                assetOldRiskColumns.ForEach(column => SqlQueryCommand.Add(PatchHelper.DropColumn_Command("Instrumentation_archived", column)));

                // Union yields 28 distinct names, the 25 keys plus 3 user columns with no overlap.
                // Each becomes an update from name + "MDCB" on Instrumentation to mapped name +
                // "MDCB" on "RisksForm", for example "overallRiskIndexMDCB" to "oriMDCB".
                mdComboBoxesToBeRemoved
                    .Keys
                    .Union(assetUserRiskColumns)
                    .ToList()
                    .ForEach(mdComboBox => SqlQueryCommand.Add(

                                PatchHelper.Update_MDCB_Combo_boxItemFrom(
                                    mdComboBox + "MDCB",
                                    "Instrumentation",
                                    getNewCollectionName(mdComboBox, mdComboBox) + "MDCB",
                                    "RisksForm"
                                    )));

                // These are appended only after every update and cover just the 25 keys. The
                // rater, recommendedAction and actionPriority combo boxes are not removed here.
                mdComboBoxesToBeRemoved
                    .Keys
                    .ToList()
                    .ForEach(mdComboBox => SqlQueryCommand.Add(

                                PatchHelper.Remove_MDCB_Combo_boxItemBy(
                                    mdComboBox + "MDCB",
                                    "Instrumentation"
                                    )));


            }
            catch (Exception e)
            {
                // The exception is logged rather than rethrown, so SqlQueryCommand holds only the
                // entries added before the failure.
                Logger.Error(e);
            }
        }
    }
}

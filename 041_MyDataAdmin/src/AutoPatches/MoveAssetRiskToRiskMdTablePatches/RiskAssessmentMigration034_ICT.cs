/*
 * Builds a migration for the ICT asset table, entirely inside the constructor.
 * RiskPatchHelper.CopyValueToRiskTable receives the shared SqlQueryCommand collection first.
 * Drop-column commands for 18 old risk columns follow, on ICT and then on ICT_archived. Next, 28
 * combo-box items are repointed to the "RisksForm" form, and finally 25 are removed for ICT.
 * Append order matches statement order, so the copy comes before the drops and the removals come
 * after the updates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MyData.Components.Patch;
using Cysalix.Data;
using MyData.Util;

namespace MyData.Admin.AutoPatches.MoveAssetRiskToRiskMdTablePatches
{
    class RiskAssessmentMigration034_ICT : SqlPatch
    {
        /// <summary>
        /// Every migration class in this set returns its own literal, so this value must stay
        /// unique to this class.
        /// </summary>
        public override Guid ID
        {
            get
            {
                return new Guid("a714b39d-96be-433b-86ba-076ddad119ef");
            }
        }

        public override string Description
        {
            get
            {
                return "Migrate ICT Risk Assessment values to Risk MD List Table";
            }
        }

        /// <summary>
        /// All commands are built in this constructor. Exceptions from any step are caught and
        /// logged below, so the object is still constructed.
        /// </summary>
        public RiskAssessmentMigration034_ICT()
        {
            IgnoreError = false;

            try
            {
                // This is queued first so that whatever it adds comes before the commands that
                // drop the old ICT columns.
                RiskPatchHelper.CopyValueToRiskTable(SqlQueryCommand, "ICT");

                // Each of these 18 names yields one DropColumn_Command per table, which makes 36
                // drop entries for ICT and its archive.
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

                // These three columns are not dropped; they take part only in repointing. Because
                // none is a dictionary key, each maps to itself: "rater" becomes "raterMDCB" on
                // both sides.
                var assetUserRiskColumns = new List<string>
                {
                    "rater",
                    "recommendedAction",
                    "actionPriority"
                };

                // Keys are old combo-box base names and values are new base names. Only
                // "overallRiskIndex" becomes "ori", and the other 24 keys map to themselves. All
                // 25 keys are repointed and then removed.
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

                // A present key returns its mapped value and an absent one returns the fallback.
                // "overallRiskIndex" gives "ori", and "actionPriority" gives the default it was
                // passed.
                Func<string, string, string> getNewCollectionName =
                    (oldCollectionName, defaultCollectionName) =>
                        mdComboBoxesToBeRemoved.ContainsKey(oldCollectionName)
                        ? mdComboBoxesToBeRemoved[oldCollectionName]
                        : defaultCollectionName;

                assetOldRiskColumns.ForEach(column => SqlQueryCommand.Add(PatchHelper.DropColumn_Command("ICT", column)));

                // The same 18 drops are applied to ICT_archived so that it matches the live table.
                assetOldRiskColumns.ForEach(column => SqlQueryCommand.Add(PatchHelper.DropColumn_Command("ICT_archived", column)));

                // Union produces 28 distinct names, the 25 keys plus 3 user columns with no
                // overlap. Each becomes an update from name + "MDCB" on ICT to mapped name +
                // "MDCB" on "RisksForm", e.g. "overallRiskIndexMDCB" to "oriMDCB".
                mdComboBoxesToBeRemoved
                    .Keys
                    .Union(assetUserRiskColumns)
                    .ToList()
                    .ForEach(mdComboBox => SqlQueryCommand.Add(

                                PatchHelper.Update_MDCB_Combo_boxItemFrom(
                                    mdComboBox + "MDCB",
                                    "ICT",
                                    getNewCollectionName(mdComboBox, mdComboBox) + "MDCB",
                                    "RisksForm"
                                    )));

                // These are appended after every update and cover only the 25 keys. The three
                // user-column combo boxes are not removed here.
                mdComboBoxesToBeRemoved
                    .Keys
                    .ToList()
                    .ForEach(mdComboBox => SqlQueryCommand.Add(

                                PatchHelper.Remove_MDCB_Combo_boxItemBy(
                                    mdComboBox + "MDCB",
                                    "ICT"
                                    )));


            }
            catch (Exception e)
            {
                // The exception is logged and not rethrown, so SqlQueryCommand keeps only what was
                // appended before the failure.
                Logger.Error(e);
            }
        }
    }
}

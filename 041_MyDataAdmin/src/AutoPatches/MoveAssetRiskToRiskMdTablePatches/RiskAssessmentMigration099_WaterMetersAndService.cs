/*
 * Builds the command list that migrates the WaterMetersAndService risk assessment data, all inside
 * the constructor, adding each command to the inherited SqlQueryCommand list in the order the
 * constructor reaches it. The list goes first to RiskPatchHelper.CopyValueToRiskTable. Drops of 18
 * columns on WaterMetersAndService and WaterMetersAndService_archived are queued next. Then come
 * 28 MDCB combo box updates under "RisksForm", and finally 25 removals.
 */
using MyData.Components.Patch;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MyData.Admin.AutoPatches.MoveAssetRiskToRiskMdTablePatches
{
    class RiskAssessmentMigration099_WaterMetersAndService: SqlPatch
    {
        /// <summary>
        /// Each of these six migration patches returns its own fixed GUID, built fresh on every
        /// call.
        /// </summary>
        public override Guid ID { get { return new Guid("09aa3839-8a86-49db-8042-af7a0283ed45"); } }

        public override string Description { get { return "Migrate WaterMetersAndService Risk Assessment values to Risk MD List Table"; } }

        public RiskAssessmentMigration099_WaterMetersAndService()
          : base()
        {
            IgnoreError = false;
            // A failure while the list is being built jumps to the catch and keeps only the
            // commands queued before it, for example a duplicate dictionary key, which throws
            // ArgumentException in the initializer.
            try
            {
                // This is called before any drop is queued, so anything it adds to SqlQueryCommand
                // sits ahead of the column drops below.
                RiskPatchHelper.CopyValueToRiskTable(SqlQueryCommand, "WaterMetersAndService");

                #region Column Definition
                // These 18 names alone drive the drops, so a column left out here is not dropped
                // from either table.
                var riskAssessmentTextColumns = new List<string>()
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
                // These names get updated along with the dictionary keys but are never removed.
                // None of them is a key, so each maps to itself.
                var riskRecommendctionColumns = new List<string>()
                {
                    "rater",
                    "recommendedAction",
                    "actionPriority"
                };
                //key: Column name, value: new collection name
                var mdComboBoxesToBeRemoved = new Dictionary<string, string>
                {
                    //For risk assessment
                    {"overallRiskIndex","ori"},
                    {"typeOfCustomerCond","typeOfCustomerCond"},
                    {"noOfCustomerCond","noOfCustomerCond"},
                    {"outageTimeCond","outageTimeCond"},
                    {"noOfFailureCond","noOfFailureCond"},
                    {"difficultyOfRepairCond","difficultyOfRepairCond"},
                    {"probabilityFailureCond","probabilityFailureCond"},
                    {"likelihoodFailureCond","likelihoodFailureCond"},
                    {"criticalityCond","criticalityCond"},
                    {"environmentalCriticalityCond","environmentalCriticalityCond"},
                    {"socialCriticalityCond","socialCriticalityCond"},
                    {"economicCriticalityCond","economicCriticalityCond"},
                    {"publicHSCriticalityCond","publicHSCriticalityCond"},
                    {"costOfRepairCond","costOfRepairCond"},
                    {"assetLocationCond","assetLocationCond"},
                    {"hazardRatingCond","hazardRatingCond"},
                    //For risk list
                    {"typeOfCustomer","typeOfCustomer"},
                    {"difficultyOfRepair","difficultyOfRepair"},
                    {"probabilityFailure","probabilityFailure"},
                    {"likelihoodFailure","likelihoodFailure"},
                    {"criticality","criticality"},
                    {"environmentalCriticality","environmentalCriticality"},
                    {"socialCriticality","socialCriticality"},
                    {"economicCriticality","economicCriticality"},
                    {"publicHSCriticality","publicHSCriticality"}
                };
                // Returns the mapped name, or the default when the key is absent. For example,
                // "overallRiskIndex" gives "ori", and "rater" gives back "rater" because callers
                // pass the same name as the default.
                Func<string, string, string> getNewCollectionName = (oldCollectionName, defaultCollectionName) =>
                {
                    return mdComboBoxesToBeRemoved.ContainsKey(oldCollectionName) ? mdComboBoxesToBeRemoved[oldCollectionName] : defaultCollectionName;
                };
                #endregion Column Definition


                #region Risk Assignment Table
                riskAssessmentTextColumns.ForEach(column =>
                {
                    SqlQueryCommand.Add(PatchHelper.DropColumn_Command("WaterMetersAndService", column));
                });
                // Queues the same 18 columns for the archive table after all the live-table drops,
                // making 36 drop commands in all.
                riskAssessmentTextColumns.ForEach(column =>
                {
                    SqlQueryCommand.Add(PatchHelper.DropColumn_Command("WaterMetersAndService_archived", column));
                });
                #endregion Risk Assignment Table

                #region Risk MD List Table
                // The 25 keys and 3 recommendation names share no entry, so Union yields 28
                // updates. For example, "overallRiskIndexMDCB" goes to "oriMDCB" and
                // "criticalityMDCB" goes to itself.
                mdComboBoxesToBeRemoved.Keys.Union(riskRecommendctionColumns).ToList().ForEach(mdComboBox =>
                {
                    //Apply to RiskAssessment and RiskList
                    SqlQueryCommand.Add(PatchHelper.Update_MDCB_Combo_boxItemFrom(mdComboBox + "MDCB", "WaterMetersAndService", getNewCollectionName(mdComboBox, mdComboBox) + "MDCB", "RisksForm"));
                });
                // These are queued after every update, so each removal follows the update that
                // names the same combo box. The three recommendation names get no removal.
                mdComboBoxesToBeRemoved.Keys.ToList().ForEach(mdComboBox =>
                {
                    SqlQueryCommand.Add(PatchHelper.Remove_MDCB_Combo_boxItemBy(mdComboBox + "MDCB", "WaterMetersAndService"));
                });
                #endregion Risk MD List Table
            }
            catch (Exception e)
            {
                // The exception is logged and swallowed, so construction still succeeds with
                // whatever part of the command list was queued.
                Logger.Error(e);
            }
        }
    }
}

/*
 * Builds a migration for the Fleet table in the constructor by appending commands to the inherited
 * SqlQueryCommand list, doing no database work of its own. The list is first passed to
 * RiskPatchHelper.CopyValueToRiskTable. Then 18 risk columns are dropped from Fleet and
 * Fleet_archived, 28 combo-box items go to the update helper with RisksForm, and 25 go to the
 * remove helper. The order of appends fixes the order of the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.MoveAssetRiskToRiskMdTablePatches
{
    /// <summary>
    /// Overrides ID and Description from SqlPatch, and does all of its queuing in the constructor.
    /// </summary>
    class RiskAssessmentMigration024_Fleet : SqlPatch
    {
        public override Guid ID
        {
            // One literal is parsed on each get, so the Guid compares equal every time.
            get { return new Guid("e711cbb7-c1a9-40fe-86ec-64539c61ee53"); }
        }

        public override string Description
        {
            get { return "Migrate Fleet Risk Assessment values to Risk MD List Table"; }
        }

        public RiskAssessmentMigration024_Fleet()
        {
            IgnoreError = false;
            try
            {

                // Placed ahead of the drops, so anything it appends precedes the removal of the
                // columns it reads.
                RiskPatchHelper.CopyValueToRiskTable(SqlQueryCommand, "Fleet");

                // Each of these 18 is dropped from Fleet and then from Fleet_archived, totalling
                // 36 commands.
                var riskSourceColumns = new List<string>()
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


                // These are not keys below, so they are updated and then kept rather than removed.
                var mdListRelatedColumns = new List<string>()
                {
                    "rater",
                    "recommendedAction",
                    "actionPriority"
                };

                // Each old combo-box name maps to a new one, and MDCB is appended later.
                // overallRiskIndex becomes ori, and the other 24 are unchanged. All 25 keys are
                // both updated and removed.
                var mdComboBoxesToBeRemoved = new Dictionary<string, string>()
                {
                    { "overallRiskIndex", "ori" },
                    { "typeOfCustomerCond", "typeOfCustomerCond" },
                    { "noOfCustomerCond", "noOfCustomerCond" },
                    { "outageTimeCond", "outageTimeCond" },
                    { "noOfFailureCond", "noOfFailureCond" },
                    { "difficultyOfRepairCond", "difficultyOfRepairCond" },
                    { "probabilityFailureCond", "probabilityFailureCond" },
                    { "likelihoodFailureCond", "likelihoodFailureCond" },
                    { "criticalityCond", "criticalityCond" },
                    { "environmentalCriticalityCond", "environmentalCriticalityCond" },
                    { "socialCriticalityCond", "socialCriticalityCond" },
                    { "economicCriticalityCond", "economicCriticalityCond" },
                    { "publicHSCriticalityCond", "publicHSCriticalityCond" },
                    { "costOfRepairCond", "costOfRepairCond" },
                    { "assetLocationCond", "assetLocationCond" },
                    { "hazardRatingCond", "hazardRatingCond" },
                    { "typeOfCustomer", "typeOfCustomer" },
                    { "difficultyOfRepair", "difficultyOfRepair" },
                    { "probabilityFailure", "probabilityFailure" },
                    { "likelihoodFailure", "likelihoodFailure" },
                    { "criticality", "criticality" },
                    { "environmentalCriticality", "environmentalCriticality" },
                    { "socialCriticality", "socialCriticality" },
                    { "economicCriticality", "economicCriticality" },
                    { "publicHSCriticality", "publicHSCriticality" }
                };

                // Returns the mapped value for a key and the default otherwise. Given identical
                // arguments, recommendedAction maps to itself and overallRiskIndex maps to ori.
                Func<string, string, string> getNewCollectionName = (string oldCollectionName, string defaultCollectionName) =>
                {
                    return mdComboBoxesToBeRemoved.ContainsKey(oldCollectionName) ?
                        mdComboBoxesToBeRemoved[oldCollectionName] :
                        defaultCollectionName;
                };

                // Fleet drops precede Fleet_archived drops, each following list order.
                riskSourceColumns.ForEach(column => { SqlQueryCommand.Add(PatchHelper.DropColumn_Command("Fleet", column));  });
                riskSourceColumns.ForEach(column => { SqlQueryCommand.Add(PatchHelper.DropColumn_Command("Fleet_archived", column)); });

                // With no overlap, Union produces 28 names in first-seen order. Each call gets old
                // MDCB name, Fleet, new MDCB name and RisksForm, e.g. overallRiskIndexMDCB with
                // oriMDCB.
                mdComboBoxesToBeRemoved.Keys.Union(mdListRelatedColumns).ToList().ForEach(mdComboBox => SqlQueryCommand.Add(PatchHelper.Update_MDCB_Combo_boxItemFrom(mdComboBox + "MDCB", "Fleet",
                    getNewCollectionName(mdComboBox, mdComboBox) + "MDCB",
                    "RisksForm")));

                // These come after every update, cover just the 25 keys, and pass the old MDCB
                // name against Fleet.
                mdComboBoxesToBeRemoved.Keys.ToList().ForEach(mdComboBox => SqlQueryCommand.Add(PatchHelper.Remove_MDCB_Combo_boxItemBy(mdComboBox + "MDCB", "Fleet")));
            }
            catch (Exception ex)
            {
                // Exceptions while queuing are logged and not rethrown, so the list keeps only the
                // commands added before the failure.
                Logger.Error(ex);
            }
        }
    }
}

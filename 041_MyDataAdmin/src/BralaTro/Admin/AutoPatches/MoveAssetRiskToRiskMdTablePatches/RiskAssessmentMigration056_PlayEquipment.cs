/*
 * Builds the command list that migrates PlayEquipment risk-assessment values to the risk table and
 * removes the old risk columns and combo-box entries. All work happens in the constructor, and
 * each step appends to the shared SqlQueryCommand in turn. The copy helper runs first, then drops
 * on PlayEquipment and PlayEquipment_archived. After that come updates that pass RisksForm for 28
 * combo-box names, then removals for 25 of them. A failure at any point is logged and construction
 * still finishes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.MoveAssetRiskToRiskMdTablePatches
{
    class RiskAssessmentMigration056_PlayEquipment: SqlPatch
    {
        public override Guid ID 
        {
            get { return new Guid("78148df0-eb87-4e07-b616-cc8b9968c611"); }
        }

        public override string Description
        {
            get { return "Migrate PlayEquipment Risk Assessment values to Risk MD List Table"; }
        }

        public RiskAssessmentMigration056_PlayEquipment()
        {
            try
            {
                // Set before any command is queued, so it applies to everything this constructor
                // adds.
                IgnoreError = false;

                // Runs before the drops so that any copy commands it queues come before the
                // columns they read are deleted.
                RiskPatchHelper.CopyValueToRiskTable(SqlQueryCommand, "PlayEquipment");

                // 18 column names, used twice below, which yields 36 drop commands.
                List<string> riskColumnsTobeRemoved = new List<string>
                {
                    "overallRiskIndexRaw", "typeOfCustomer", "noOfCustomer", "assetLocation", "outageTime", "noOfFailure",
                    "probabilityFailure", "likelihoodFailure", "publicHSCriticality", "environmentalCriticality", "socialCriticality",
                    "economicCriticality", "criticality", "failurePotential", "targetRating", "sizeOfPart", "difficultyOfRepair", "costOfRepair"
                };

                // Present in the update list but absent from the removal list, so these three
                // entries are kept after being updated.
                List<string> mdComboBoxesToBeRemovedAsOverriddenList = new List<string> { "rater", "recommendedAction", "actionPriority" };

                // 25 combo-box names and their update targets; every key maps to itself except
                // overallRiskIndex, which maps to ori.
                Dictionary<string, string> mdComboBoxesToBeRemoved = new Dictionary<string, string>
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

                // The value is looked up when present, otherwise the default is used; for example
                // likelihoodFailure gives likelihoodFailureMDCB, and actionPriority, not a key,
                // gives actionPriorityMDCB.
                Func<string, string, string> getNewCollectionName = (oldCollectionName, defaultCollectionName) =>
                    mdComboBoxesToBeRemoved.ContainsKey(oldCollectionName) ? mdComboBoxesToBeRemoved[oldCollectionName] : defaultCollectionName;

                foreach (string column in riskColumnsTobeRemoved)
                    SqlQueryCommand.Add(PatchHelper.DropColumn_Command("PlayEquipment", column));

                foreach (string column in riskColumnsTobeRemoved)
                    SqlQueryCommand.Add(PatchHelper.DropColumn_Command("PlayEquipment_archived", column));

                // Union drops duplicates, and there are none between the 25 keys and the 3 extras,
                // so 28 updates are queued.
                List<string> riskComboBoxesToBeRemoved = mdComboBoxesToBeRemoved.Keys.Union(mdComboBoxesToBeRemovedAsOverriddenList).ToList();
                riskComboBoxesToBeRemoved.ForEach(
                    (mdComboBox) =>
                    SqlQueryCommand.Add(PatchHelper.Update_MDCB_Combo_boxItemFrom(mdComboBox + "MDCB", "PlayEquipment", getNewCollectionName(mdComboBox, mdComboBox) + "MDCB", "RisksForm"))
                );

                // Only the dictionary keys are removed here.
                List<string> originalWantedCbs = mdComboBoxesToBeRemoved.Keys.ToList();
                originalWantedCbs.ForEach(
                    (mdComboBox) =>
                        SqlQueryCommand.Add(PatchHelper.Remove_MDCB_Combo_boxItemBy(mdComboBox + "MDCB", "PlayEquipment"))
                );

            }
            catch(Exception ex)
            {
                // Logging instead of rethrowing leaves a partly built command list if the failure
                // came midway.
                Logger.Error(ex);
            }
        }
    }
}

/*
 * Assembles the SQL commands that carry HousingBuildings risk assessment values over to the risk
 * list table and then remove the obsolete risk fields. Everything runs in the constructor, in
 * order: RiskPatchHelper.CopyValueToRiskTable with SqlQueryCommand, then drop-column commands for
 * HousingBuildings and its archived table, then combo box item updates to new collection names,
 * and last the removal of the old combo boxes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.MoveAssetRiskToRiskMdTablePatches
{
    class RiskAssessmentMigration027_HousingBuildings : SqlPatch
    {
        public override Guid ID
        {
            get
            {
                return new Guid("fa3ef6ef-983d-4da3-b6bc-ffa9e2f4814c");
            }
        }

        public override string Description
        {
            get
            {
                return "Migrate HousingBuildings Risk Assessment values to Risk MD List Table";
            }
        }

        public RiskAssessmentMigration027_HousingBuildings()
        {
            IgnoreError = false;
            try
            {
                // This is called before any drop is appended, so commands it adds to
                // SqlQueryCommand come before the column drops.
                RiskPatchHelper.CopyValueToRiskTable(SqlQueryCommand, "HousingBuildings");
                // These 18 columns are dropped from both HousingBuildings and
                // HousingBuildings_archived, giving 36 drop commands.
                var columnsToBeRemoved = new List<string> { "overallRiskIndexRaw", "typeOfCustomer", "noOfCustomer", "assetLocation", "outageTime", "noOfFailure", "probabilityFailure", "likelihoodFailure", "publicHSCriticality", "environmentalCriticality", "socialCriticality", "economicCriticality", "criticality", "failurePotential", "targetRating", "sizeOfPart", "difficultyOfRepair", "costOfRepair" };
                var mdCombosNoLongerUses = new List<string> { "rater", "recommendedAction", "actionPriority" };
                // Old combo box name to new collection name. Of the 25 entries, only
                // overallRiskIndex differs, mapping to ori.
                var mdComboBoxesToBeRemoved = new Dictionary<string, string> { 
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
                // Returns the dictionary value when the name is a key, otherwise the default. For
                // example, overallRiskIndex gives ori, so the target is oriMDCB, and
                // actionPriority is not a key, so it stays actionPriorityMDCB.
                Func<string, string, string> getNewCollectionName = (oldCollectionName, defaultCollectionName) => { 
                    return mdComboBoxesToBeRemoved.ContainsKey(oldCollectionName) ? mdComboBoxesToBeRemoved[oldCollectionName] : defaultCollectionName; 
                };
                columnsToBeRemoved.ForEach(column => { SqlQueryCommand.Add(PatchHelper.DropColumn_Command("HousingBuildings", column)); });
                columnsToBeRemoved.ForEach(column => { SqlQueryCommand.Add(PatchHelper.DropColumn_Command("HousingBuildings_archived", column)); });
                // The Union of 25 keys and 3 unused names gives 28 distinct names, each producing
                // one update command on RisksForm.
                mdComboBoxesToBeRemoved.Keys.Union(mdCombosNoLongerUses).ToList().ForEach(mdComboBox => SqlQueryCommand.Add(PatchHelper.Update_MDCB_Combo_boxItemFrom(mdComboBox + "MDCB", "HousingBuildings", getNewCollectionName(mdComboBox, mdComboBox) + "MDCB", "RisksForm")));
                // Appended after all updates, and only for the 25 keys, so the three unused names
                // are updated but not removed here.
                mdComboBoxesToBeRemoved.Keys.ToList().ForEach(mdComboBox => SqlQueryCommand.Add(PatchHelper.Remove_MDCB_Combo_boxItemBy(mdComboBox + "MDCB", "HousingBuildings")));
            }
            catch (Exception ex)
            {
                // Failures while building commands are logged and not rethrown, which leaves a
                // partly filled SqlQueryCommand.
                Logger.Error(ex);
            }

        }
    }
}

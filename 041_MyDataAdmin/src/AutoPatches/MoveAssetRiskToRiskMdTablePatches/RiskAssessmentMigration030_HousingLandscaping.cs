/*
 * Builds the SQL commands that migrate HousingLandscaping risk assessment values to the risk list
 * table and then clear out the old risk columns and combo boxes. The constructor performs the
 * steps in order: it gives SqlQueryCommand to RiskPatchHelper.CopyValueToRiskTable, appends drops
 * for HousingLandscaping and HousingLandscaping_archived, appends combo box updates pointing at
 * new collection names, and finally appends removals of the old combo boxes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.MoveAssetRiskToRiskMdTablePatches
{
    class RiskAssessmentMigration030_HousingLandscaping : SqlPatch
    {
        public override Guid ID
        {
            get
            {
                return new Guid("d03ad779-5253-43b2-a7ec-05f0aa9c1482");
            }
        }

        public override string Description
        {
            get
            {
                return "Migrate HousingLandscaping Risk Assessment values to Risk MD List Table";
            }
        }

        public RiskAssessmentMigration030_HousingLandscaping()
        {
            IgnoreError = false;
            try
            {
                // Called before any drop is added, so anything it appends to SqlQueryCommand stays
                // ahead of the column drops.
                RiskPatchHelper.CopyValueToRiskTable(SqlQueryCommand, "HousingLandscaping");
                // The 18 columns are dropped from both the live and the _archived table, producing
                // 36 drop commands.
                var columnsToBeRemoved = new List<string> { "overallRiskIndexRaw", "typeOfCustomer", "noOfCustomer", "assetLocation", "outageTime", "noOfFailure", "probabilityFailure", "likelihoodFailure", "publicHSCriticality", "environmentalCriticality", "socialCriticality", "economicCriticality", "criticality", "failurePotential", "targetRating", "sizeOfPart", "difficultyOfRepair", "costOfRepair" };
                var mdCombosNoLongerUses = new List<string> { "rater", "recommendedAction", "actionPriority" };
                // Gives each of the 25 old combo boxes its new collection name. Only
                // overallRiskIndex is changed, to ori.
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
                // Uses the dictionary value when the name is a key, else the default. For example,
                // overallRiskIndex becomes oriMDCB, while actionPriority, which is not a key,
                // keeps actionPriorityMDCB.
                Func<string, string, string> getNewCollectionName = (oldCollectionName, defaultCollectionName) => { 
                    return mdComboBoxesToBeRemoved.ContainsKey(oldCollectionName) ? mdComboBoxesToBeRemoved[oldCollectionName] : defaultCollectionName; 
                };
                columnsToBeRemoved.ForEach(column => { SqlQueryCommand.Add(PatchHelper.DropColumn_Command("HousingLandscaping", column)); });
                columnsToBeRemoved.ForEach(column => { SqlQueryCommand.Add(PatchHelper.DropColumn_Command("HousingLandscaping_archived", column)); });
                // Union yields 28 distinct names, the 25 keys plus rater, recommendedAction and
                // actionPriority, each updated on RisksForm.
                mdComboBoxesToBeRemoved.Keys.Union(mdCombosNoLongerUses).ToList().ForEach(mdComboBox => SqlQueryCommand.Add(PatchHelper.Update_MDCB_Combo_boxItemFrom(mdComboBox + "MDCB", "HousingLandscaping", getNewCollectionName(mdComboBox, mdComboBox) + "MDCB", "RisksForm")));
                // Removes only the 25 keys, appended after the updates so that every name is
                // updated before it is removed.
                mdComboBoxesToBeRemoved.Keys.ToList().ForEach(mdComboBox => SqlQueryCommand.Add(PatchHelper.Remove_MDCB_Combo_boxItemBy(mdComboBox + "MDCB", "HousingLandscaping")));
            }
            catch (Exception ex)
            {
                // Errors are logged but not rethrown, so construction completes with any commands
                // appended up to the failure.
                Logger.Error(ex);
            }

        }
    }
}

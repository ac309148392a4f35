/*
 * Produces the SQL commands that migrate HousingFunctionalSpaces risk assessment values into the
 * risk list table and then remove the superseded risk columns and combo boxes. The constructor
 * does this in sequence: it passes SqlQueryCommand to RiskPatchHelper.CopyValueToRiskTable,
 * appends drops for the live and _archived tables, then appends combo box updates that redirect
 * items to new collection names, and finally appends the old combo box removals.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.MoveAssetRiskToRiskMdTablePatches
{
    class RiskAssessmentMigration028_HousingFunctionalSpaces : SqlPatch
    {
        public override Guid ID
        {
            get
            {
                return new Guid("e1be4969-076f-4419-8f37-dacbc87e50a1");
            }
        }

        public override string Description
        {
            get
            {
                return "Migrate HousingFunctionalSpaces Risk Assessment values to Risk MD List Table";
            }
        }

        public RiskAssessmentMigration028_HousingFunctionalSpaces()
        {
            IgnoreError = false;
            try
            {
                // Runs ahead of the drop commands, so whatever it appends to SqlQueryCommand is
                // ordered before them.
                RiskPatchHelper.CopyValueToRiskTable(SqlQueryCommand, "HousingFunctionalSpaces");
                // All 18 names are dropped from HousingFunctionalSpaces and again from
                // HousingFunctionalSpaces_archived, making 36 commands.
                var columnsToBeRemoved = new List<string> { "overallRiskIndexRaw", "typeOfCustomer", "noOfCustomer", "assetLocation", "outageTime", "noOfFailure", "probabilityFailure", "likelihoodFailure", "publicHSCriticality", "environmentalCriticality", "socialCriticality", "economicCriticality", "criticality", "failurePotential", "targetRating", "sizeOfPart", "difficultyOfRepair", "costOfRepair" };
                var mdCombosNoLongerUses = new List<string> { "rater", "recommendedAction", "actionPriority" };
                // Holds the new collection name for each of 25 old combo boxes. overallRiskIndex
                // maps to ori, and every other key maps to itself.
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
                // Picks the mapped name for a key, or the default when the name is missing. For
                // example, overallRiskIndex becomes oriMDCB, and rater, which is not a key,
                // becomes raterMDCB.
                Func<string, string, string> getNewCollectionName = (oldCollectionName, defaultCollectionName) => { 
                    return mdComboBoxesToBeRemoved.ContainsKey(oldCollectionName) ? mdComboBoxesToBeRemoved[oldCollectionName] : defaultCollectionName; 
                };
                columnsToBeRemoved.ForEach(column => { SqlQueryCommand.Add(PatchHelper.DropColumn_Command("HousingFunctionalSpaces", column)); });
                columnsToBeRemoved.ForEach(column => { SqlQueryCommand.Add(PatchHelper.DropColumn_Command("HousingFunctionalSpaces_archived", column)); });
                // Union merges the 25 keys with the 3 unused names into 28 distinct names, and
                // each gets an update command tied to RisksForm.
                mdComboBoxesToBeRemoved.Keys.Union(mdCombosNoLongerUses).ToList().ForEach(mdComboBox => SqlQueryCommand.Add(PatchHelper.Update_MDCB_Combo_boxItemFrom(mdComboBox + "MDCB", "HousingFunctionalSpaces", getNewCollectionName(mdComboBox, mdComboBox) + "MDCB", "RisksForm")));
                // The removals follow every update and cover only the 25 keys, never rater,
                // recommendedAction or actionPriority.
                mdComboBoxesToBeRemoved.Keys.ToList().ForEach(mdComboBox => SqlQueryCommand.Add(PatchHelper.Remove_MDCB_Combo_boxItemBy(mdComboBox + "MDCB", "HousingFunctionalSpaces")));
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, so the constructor returns normally with
                // whatever commands were added before it.
                Logger.Error(ex);
            }

        }
    }
}

/*
 * Generates the SQL commands that migrate Footpaths risk assessment values into the risk list
 * table and then discard the old risk columns and combo boxes. The constructor runs the steps in a
 * set order: it hands SqlQueryCommand to RiskPatchHelper.CopyValueToRiskTable, appends drops for
 * Footpaths and Footpaths_archived, then appends combo box updates pointing at new collection
 * names, and finally removes the old combo boxes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.MoveAssetRiskToRiskMdTablePatches
{
    class RiskAssessmentMigration026_Footpaths : SqlPatch
    {
        public override Guid ID
        {
            get
            {
                return new Guid("923c7910-aef6-4823-981e-82921309ebf0");
            }
        }

        public override string Description
        {
            get
            {
                return "Migrate Footpaths Risk Assessment values to Risk MD List Table";
            }
        }

        public RiskAssessmentMigration026_Footpaths()
        {
            IgnoreError = false;
            try
            {
                // This comes first, so anything it appends to SqlQueryCommand precedes every drop
                // command.
                RiskPatchHelper.CopyValueToRiskTable(SqlQueryCommand, "Footpaths");
                // Each of these 18 columns is dropped twice, from Footpaths and from
                // Footpaths_archived, for 36 commands.
                var columnsToBeRemoved = new List<string> { "overallRiskIndexRaw", "typeOfCustomer", "noOfCustomer", "assetLocation", "outageTime", "noOfFailure", "probabilityFailure", "likelihoodFailure", "publicHSCriticality", "environmentalCriticality", "socialCriticality", "economicCriticality", "criticality", "failurePotential", "targetRating", "sizeOfPart", "difficultyOfRepair", "costOfRepair" };
                var mdCombosNoLongerUses = new List<string> { "rater", "recommendedAction", "actionPriority" };
                // Gives the target collection name for each of the 25 old combo boxes. Only
                // overallRiskIndex changes, to ori; the rest map to themselves.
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
                // Looks the name up in the dictionary and falls back to the default. For example,
                // overallRiskIndex yields ori and becomes oriMDCB, while recommendedAction is
                // absent and stays recommendedActionMDCB.
                Func<string, string, string> getNewCollectionName = (oldCollectionName, defaultCollectionName) => { 
                    return mdComboBoxesToBeRemoved.ContainsKey(oldCollectionName) ? mdComboBoxesToBeRemoved[oldCollectionName] : defaultCollectionName; 
                };
                columnsToBeRemoved.ForEach(column => { SqlQueryCommand.Add(PatchHelper.DropColumn_Command("Footpaths", column)); });
                columnsToBeRemoved.ForEach(column => { SqlQueryCommand.Add(PatchHelper.DropColumn_Command("Footpaths_archived", column)); });
                // The 25 keys plus the three unused names form 28 distinct names after Union, and
                // each gets one update command for RisksForm.
                mdComboBoxesToBeRemoved.Keys.Union(mdCombosNoLongerUses).ToList().ForEach(mdComboBox => SqlQueryCommand.Add(PatchHelper.Update_MDCB_Combo_boxItemFrom(mdComboBox + "MDCB", "Footpaths", getNewCollectionName(mdComboBox, mdComboBox) + "MDCB", "RisksForm")));
                // Removal covers the 25 keys only and is appended after every update, so no name
                // is removed before it is updated.
                mdComboBoxesToBeRemoved.Keys.ToList().ForEach(mdComboBox => SqlQueryCommand.Add(PatchHelper.Remove_MDCB_Combo_boxItemBy(mdComboBox + "MDCB", "Footpaths")));
            }
            catch (Exception ex)
            {
                // A thrown exception is only logged, so the patch object is still created and
                // holds any commands added before the failure.
                Logger.Error(ex);
            }

        }
    }
}

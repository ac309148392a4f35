/*
 * Creates the SQL commands that move HousingHardSurfaces risk assessment values to the risk list
 * table and then drop the old risk fields. The constructor holds the whole sequence:
 * RiskPatchHelper.CopyValueToRiskTable receives SqlQueryCommand first, then column drops are
 * appended for HousingHardSurfaces and its archived table, then combo box item updates to new
 * collection names, then removal of the old combo boxes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.MoveAssetRiskToRiskMdTablePatches
{
    class RiskAssessmentMigration029_HousingHardSurfaces : SqlPatch
    {
        public override Guid ID
        {
            get
            {
                return new Guid("9421250b-14ea-41e0-af42-3815d90ae508");
            }
        }

        public override string Description
        {
            get
            {
                return "Migrate HousingHardSurfaces Risk Assessment values to Risk MD List Table";
            }
        }

        public RiskAssessmentMigration029_HousingHardSurfaces()
        {
            IgnoreError = false;
            try
            {
                // Placed first, so any commands it puts in SqlQueryCommand run in sequence ahead
                // of the drops.
                RiskPatchHelper.CopyValueToRiskTable(SqlQueryCommand, "HousingHardSurfaces");
                // Eighteen columns, each dropped from HousingHardSurfaces and from
                // HousingHardSurfaces_archived, for 36 drop commands in all.
                var columnsToBeRemoved = new List<string> { "overallRiskIndexRaw", "typeOfCustomer", "noOfCustomer", "assetLocation", "outageTime", "noOfFailure", "probabilityFailure", "likelihoodFailure", "publicHSCriticality", "environmentalCriticality", "socialCriticality", "economicCriticality", "criticality", "failurePotential", "targetRating", "sizeOfPart", "difficultyOfRepair", "costOfRepair" };
                var mdCombosNoLongerUses = new List<string> { "rater", "recommendedAction", "actionPriority" };
                // Old combo box names mapped to collection names. Only overallRiskIndex is
                // renamed, to ori, among the 25 entries.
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
                // Returns the mapping for a known key and the default otherwise. For example,
                // overallRiskIndex maps to ori, giving oriMDCB, and recommendedAction is not a
                // key, giving recommendedActionMDCB.
                Func<string, string, string> getNewCollectionName = (oldCollectionName, defaultCollectionName) => { 
                    return mdComboBoxesToBeRemoved.ContainsKey(oldCollectionName) ? mdComboBoxesToBeRemoved[oldCollectionName] : defaultCollectionName; 
                };
                columnsToBeRemoved.ForEach(column => { SqlQueryCommand.Add(PatchHelper.DropColumn_Command("HousingHardSurfaces", column)); });
                columnsToBeRemoved.ForEach(column => { SqlQueryCommand.Add(PatchHelper.DropColumn_Command("HousingHardSurfaces_archived", column)); });
                // There are 28 distinct names after Union of the 25 keys and the 3 unused ones,
                // and one RisksForm update command is appended for each.
                mdComboBoxesToBeRemoved.Keys.Union(mdCombosNoLongerUses).ToList().ForEach(mdComboBox => SqlQueryCommand.Add(PatchHelper.Update_MDCB_Combo_boxItemFrom(mdComboBox + "MDCB", "HousingHardSurfaces", getNewCollectionName(mdComboBox, mdComboBox) + "MDCB", "RisksForm")));
                // Only the 25 keys are removed, and only after all updates, so each update
                // precedes the removal of the same name.
                mdComboBoxesToBeRemoved.Keys.ToList().ForEach(mdComboBox => SqlQueryCommand.Add(PatchHelper.Remove_MDCB_Combo_boxItemBy(mdComboBox + "MDCB", "HousingHardSurfaces")));
            }
            catch (Exception ex)
            {
                // Any exception is logged instead of thrown, so the patch exists even if
                // SqlQueryCommand was only partly built.
                Logger.Error(ex);
            }

        }
    }
}

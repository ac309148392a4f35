/*
 * Builds the SQL commands that move FleetPlantAndEquipment risk assessment values to the risk list
 * table and strip the old risk fields. All the work happens in the constructor, in a fixed order:
 * RiskPatchHelper.CopyValueToRiskTable first, then column drops on the live and archived tables,
 * then combo box item updates to the new collection names, then removal of the old combo boxes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.MoveAssetRiskToRiskMdTablePatches
{
    class RiskAssessmentMigration025_FleetPlantAndEquipment : SqlPatch
    {
        public override Guid ID
        {
            get
            {
                return new Guid("c85a0c34-d52e-4cae-a57c-16134db255a5");
            }
        }

        public override string Description
        {
            get
            {
                return "Migrate FleetPlantAndEquipment Risk Assessment values to Risk MD List Table";
            }
        }

        public RiskAssessmentMigration025_FleetPlantAndEquipment()
        {
            IgnoreError = false;
            try
            {
                // This call gets SqlQueryCommand before any drop command is appended, so anything
                // it adds comes ahead of the column drops.
                RiskPatchHelper.CopyValueToRiskTable(SqlQueryCommand, "FleetPlantAndEquipment");
                // Eighteen names, each dropped from both the live table and its _archived copy,
                // which gives 36 drop commands.
                var columnsToBeRemoved = new List<string> { "overallRiskIndexRaw", "typeOfCustomer", "noOfCustomer", "assetLocation", "outageTime", "noOfFailure", "probabilityFailure", "likelihoodFailure", "publicHSCriticality", "environmentalCriticality", "socialCriticality", "economicCriticality", "criticality", "failurePotential", "targetRating", "sizeOfPart", "difficultyOfRepair", "costOfRepair" };
                var mdCombosNoLongerUses = new List<string> { "rater", "recommendedAction", "actionPriority" };
                // Maps each old combo box name to its target collection name. Only
                // overallRiskIndex is renamed, to ori; the other 24 keys map to themselves.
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
                // Returns the mapped name for a dictionary key and the default otherwise. For
                // example, overallRiskIndex gives ori, so the target is oriMDCB, while rater is
                // not a key, so it stays raterMDCB.
                Func<string, string, string> getNewCollectionName = (oldCollectionName, defaultCollectionName) => { 
                    return mdComboBoxesToBeRemoved.ContainsKey(oldCollectionName) ? mdComboBoxesToBeRemoved[oldCollectionName] : defaultCollectionName; 
                };
                columnsToBeRemoved.ForEach(column => { SqlQueryCommand.Add(PatchHelper.DropColumn_Command("FleetPlantAndEquipment", column)); });
                columnsToBeRemoved.ForEach(column => { SqlQueryCommand.Add(PatchHelper.DropColumn_Command("FleetPlantAndEquipment_archived", column)); });
                // Union joins the 25 keys with the three names no longer used and drops
                // duplicates, so 28 update commands are appended, all for RisksForm.
                mdComboBoxesToBeRemoved.Keys.Union(mdCombosNoLongerUses).ToList().ForEach(mdComboBox => SqlQueryCommand.Add(PatchHelper.Update_MDCB_Combo_boxItemFrom(mdComboBox + "MDCB", "FleetPlantAndEquipment", getNewCollectionName(mdComboBox, mdComboBox) + "MDCB", "RisksForm")));
                // Only the 25 keys are removed, after all the updates, so each name's update comes
                // before its removal.
                mdComboBoxesToBeRemoved.Keys.ToList().ForEach(mdComboBox => SqlQueryCommand.Add(PatchHelper.Remove_MDCB_Combo_boxItemBy(mdComboBox + "MDCB", "FleetPlantAndEquipment")));
            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed, so construction still succeeds and any
                // commands appended before the throw remain.
                Logger.Error(ex);
            }

        }
    }
}

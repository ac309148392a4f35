using System;
using System.Collections.Generic;
using System.Linq;
using MyData.Components.Patch;
using MyData.Util;

namespace MyData.Admin.AutoPatches.MoveAssetRiskToRiskMdTablePatches
{
    /// <summary>
    /// One-time upgrade step for the LandfillCells asset type. The constructor only queues SQL into
    /// SqlQueryCommand, and the commands keep the order they are added: copy, drop from both
    /// tables, repoint the combo box items, then remove the old ones.
    /// </summary>
    internal class RiskAssessmentMigration045_LandfillCells : SqlPatch
    {
        public override Guid ID
        {
            get
            {
                // This ID is a fixed literal, so every run sees the same value for this step. It
                // must stay distinct from the IDs of the other five asset patches in this folder.
                return new Guid("e99ace75-77b7-4708-9d9c-9db6cfe45577");
            }
        }

        public override string Description
        {
            get
            {
                return "Migrate LandfillCells Risk Assessment values to Risk MD List Table";
            }
        }

        public RiskAssessmentMigration045_LandfillCells()
        {
            // This flag is set before any command is queued. Any behaviour it controls applies to
            // every command added below.
            IgnoreError = false;
            // If anything in this block throws, it is only logged. Commands already added stay in
            // SqlQueryCommand and the rest are never queued.
            try
            {
                //Carry over the Value stored in LandfillCells table to Risk MD table.
                RiskPatchHelper.CopyValueToRiskTable(SqlQueryCommand, "LandfillCells");

                // There are 19 columns here. Each one is dropped from LandfillCells and from
                // LandfillCells_archived, which makes 38 commands. The copy step is queued before
                // these drops, so anything it reads from these columns must be queued first.
                List<string> allRiskInfoColumnToBeRemovedFromSheetTable = new List<string> {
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

                // These three names go through the update loop only and are never removed. They
                // keep their own name, so "recommendedAction" becomes "recommendedActionMDCB".
                List<string> otherRiskInfoToBeMovedToRiskInfoTable = new List<string> { "rater", "recommendedAction", "actionPriority" };
                
                // Background information of how mdComboBoxColumn and calculating value are crossed referenced.
                //
                // "typeOfCustomerCond" and "typeOfCustomer" are mdCombo box items and calculating value.
                // When mdCombo box value for "typeOfCustomerCond" changes "typeOfCustomer" updates its own value 

                // Just storing each mdcombobox unique name with its default replacement name.
                Dictionary<string, string> mdComboBoxesToBeRemoved = new Dictionary<string, string>
                {
                    { "overallRiskIndex", "ori"},
                    { "typeOfCustomerCond", "typeOfCustomerCond"},
                    { "noOfCustomerCond", "noOfCustomerCond"},
                    { "outageTimeCond", "outageTimeCond" },
                    { "noOfFailureCond", "noOfFailureCond" },
                    { "difficultyOfRepairCond", "difficultyOfRepairCond"},
                    { "probabilityFailureCond", "probabilityFailureCond" },
                    { "likelihoodFailureCond", "likelihoodFailureCond" },
                    { "criticalityCond", "criticalityCond"},
                    { "environmentalCriticalityCond", "environmentalCriticalityCond"}, 
                    { "socialCriticalityCond", "socialCriticalityCond" }, 
                    { "economicCriticalityCond", "economicCriticalityCond" },
                    { "publicHSCriticalityCond", "publicHSCriticalityCond" },
                    { "costOfRepairCond", "costOfRepairCond" },
                    { "assetLocationCond", "assetLocationCond" }, 
                    { "hazardRatingCond", "hazardRatingCond"},
                    
                    { "typeOfCustomer", "typeOfCustomer" },// First time update
                    { "difficultyOfRepair", "difficultyOfRepair"},// First time update
                    { "probabilityFailure", "probabilityFailure" },// First time update
                    { "likelihoodFailure", "likelihoodFailure"},// First time update
                    { "criticality", "criticality" },// First time update
                    { "environmentalCriticality", "environmentalCriticality" },// First time update
                    { "socialCriticality", "socialCriticality"},// First time update
                    { "economicCriticality", "economicCriticality"},// First time update
                    { "publicHSCriticality", "publicHSCriticality"},// First time update
                };
                
                // Every dictionary key has a value, so the fallback only serves the three names
                // outside the dictionary. For example, "overallRiskIndex" resolves to "ori", which
                // is suffixed to "oriMDCB", while "hazardRatingCond" stays the same. A duplicate
                // key in the dictionary throws while it is built and lands in the catch.
                Func<string, string, string> getNewCollectionName
                    = (oldCollectionName, defaultCollectionName)
                    => mdComboBoxesToBeRemoved.ContainsKey(oldCollectionName) ? mdComboBoxesToBeRemoved[oldCollectionName] : defaultCollectionName;
                
                // Remove all of the risk info columns from LandfillCells table
                allRiskInfoColumnToBeRemovedFromSheetTable.ForEach(column => SqlQueryCommand.Add(PatchHelper.DropColumn_Command("LandfillCells", column)));
                // Remove all of the risk info columns from LandfillCells_archived table
                allRiskInfoColumnToBeRemovedFromSheetTable.ForEach(column => SqlQueryCommand.Add(PatchHelper.DropColumn_Command("LandfillCells_archived", column)));

                // Now convert Combo box from LandfillCells to MDCB.
                mdComboBoxesToBeRemoved.Keys.Union(otherRiskInfoToBeMovedToRiskInfoTable).ToList()

                .ForEach(mdComboBox => SqlQueryCommand.Add(
                    PatchHelper.Update_MDCB_Combo_boxItemFrom(
                        mdComboBox + "MDCB",
                        "LandfillCells",
                        getNewCollectionName(mdComboBox, mdComboBox) + "MDCB",
                        "RisksForm")));

                // This runs after the update loop, so each of the 25 dictionary keys has been
                // repointed before its LandfillCells item is removed. The Union above gives 28
                // distinct names, because the three extra names are not dictionary keys.
                mdComboBoxesToBeRemoved.Keys.ToList()
                .ForEach(mdComboBox => SqlQueryCommand.Add(
                    PatchHelper.Remove_MDCB_Combo_boxItemBy(
                        mdComboBox + "MDCB",
                        "LandfillCells")));
            }
            catch (Exception ex)
            {
                // The exception is only logged and not rethrown, so the constructor still
                // completes.
                Logger.Error(ex);
            }
        }
    }
}

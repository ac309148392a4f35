using System;
using System.Collections.Generic;
using System.Linq;
using MyData.Components.Patch;
using MyData.Util;

namespace MyData.Admin.AutoPatches.MoveAssetRiskToRiskMdTablePatches
{
    /// <summary>
    /// One-time upgrade step for the Lagoon asset type. The constructor only queues SQL into
    /// SqlQueryCommand, in the order it is added: copy the values, drop the columns from both
    /// tables, repoint the combo box items, then remove the old ones.
    /// </summary>
    internal class RiskAssessmentMigration043_Lagoon : SqlPatch
    {
        public override Guid ID
        {
            get
            {
                // This ID is a fixed literal, so every run sees the same value for this step. It
                // must stay distinct from the IDs of the other five asset patches in this folder.
                return new Guid("1a889f4c-d0d0-482e-98be-1c4d09f05bec");
            }
        }

        public override string Description
        {
            get
            {
                return "Migrate Lagoon Risk Assessment values to Risk MD List Table";
            }
        }

        public RiskAssessmentMigration043_Lagoon()
        {
            // This flag is set before anything is queued. Any behaviour it controls applies to
            // every command added below.
            IgnoreError = false;
            // If anything in this block throws, it is only logged. Commands already added to
            // SqlQueryCommand stay queued and the rest are never added.
            try
            {
                //Carry over the Value stored in Lagoon table to Risk MD table.
                RiskPatchHelper.CopyValueToRiskTable(SqlQueryCommand, "Lagoon");

                // There are 19 columns here. Each one gets a drop command for Lagoon and another
                // for Lagoon_archived, which makes 38 commands. The copy step is queued before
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

                // These three names only take part in the combo box update below, never in the
                // removal. They resolve to the same name, so "rater" becomes "raterMDCB".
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
                
                // Every dictionary key maps to a value, so the fallback only applies to the three
                // names in otherRiskInfoToBeMovedToRiskInfoTable. For example, "overallRiskIndex"
                // becomes "ori", which is then suffixed to "oriMDCB", while "typeOfCustomerCond"
                // keeps its own name. Adding a duplicate key to the dictionary above throws while
                // it is built, so the failure lands in the catch.
                Func<string, string, string> getNewCollectionName
                    = (oldCollectionName, defaultCollectionName)
                    => mdComboBoxesToBeRemoved.ContainsKey(oldCollectionName) ? mdComboBoxesToBeRemoved[oldCollectionName] : defaultCollectionName;
                
                // Remove all of the risk info columns from Lagoon table
                allRiskInfoColumnToBeRemovedFromSheetTable.ForEach(column => SqlQueryCommand.Add(PatchHelper.DropColumn_Command("Lagoon", column)));
                // Remove all of the risk info columns from Lagoon_archived table
                allRiskInfoColumnToBeRemovedFromSheetTable.ForEach(column => SqlQueryCommand.Add(PatchHelper.DropColumn_Command("Lagoon_archived", column)));

                // Now convert Combo box from Lagoon to MDCB.
                mdComboBoxesToBeRemoved.Keys.Union(otherRiskInfoToBeMovedToRiskInfoTable).ToList()

                .ForEach(mdComboBox => SqlQueryCommand.Add(
                    PatchHelper.Update_MDCB_Combo_boxItemFrom(
                        mdComboBox + "MDCB",
                        "Lagoon",
                        getNewCollectionName(mdComboBox, mdComboBox) + "MDCB",
                        "RisksForm")));

                // This runs after the update loop, so the 25 dictionary keys are removed from
                // Lagoon only after they have been repointed. The Union above has 28 distinct
                // names, because none of the three extra names is a dictionary key.
                mdComboBoxesToBeRemoved.Keys.ToList()
                .ForEach(mdComboBox => SqlQueryCommand.Add(
                    PatchHelper.Remove_MDCB_Combo_boxItemBy(
                        mdComboBox + "MDCB",
                        "Lagoon")));
            }
            catch (Exception ex)
            {
                // The exception is only written to the log and is not rethrown, so the constructor
                // still completes.
                Logger.Error(ex);
            }
        }
    }
}

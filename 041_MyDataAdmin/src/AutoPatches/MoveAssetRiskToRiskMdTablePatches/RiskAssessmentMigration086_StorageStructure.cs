/*
 * Queues the SQL that moves StorageStructure risk assessment values into the risk table and then
 * removes the old risk columns and combo box items. The constructor appends, in order, the copy
 * commands from RiskPatchHelper, DROP commands for 18 columns on both StorageStructure and
 * StorageStructure_archived, combo box item updates pointing at RisksForm, and combo box item
 * removals. The three lookup collections are local to the constructor; the name-mapping lambda
 * reads the dictionary when the update pass runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.MoveAssetRiskToRiskMdTablePatches
{
    class RiskAssessmentMigration086_StorageStructure : SqlPatch
    {
        public override Guid ID
        {
            get
            {
                // The literal is fixed, so the Guid is the same on every read, and it differs from
                // the literals in the other five migration classes.
                return new Guid("4d0042a5-130e-4948-a8d3-3e3786e95d38");
            }
        }

        public override string Description
        {
            get
            {
                return "Migrate StorageStructure Risk Assessment values to Risk MD List Table";
            }
        }

        /// <summary>
        /// All of the work happens during construction, so creating the object is what fills
        /// SqlQueryCommand.
        /// </summary>
        public RiskAssessmentMigration086_StorageStructure()
        {
            IgnoreError = false;

            try
            {
                //1. Risk data recalculation
                RiskPatchHelper.CopyValueToRiskTable(this.SqlQueryCommand, "StorageStructure");

                //2. Drop fields(both base and archived table), Update MDCB Items, Remove MDCB Items
                List<string> fieldsToBeRemoved = new List<string> 
                {
                    "overallRiskIndexRaw", "typeOfCustomer", "noOfCustomer", "assetLocation", "outageTime", "noOfFailure",
                    "probabilityFailure", "likelihoodFailure", "publicHSCriticality", "environmentalCriticality", "socialCriticality",
                    "economicCriticality", "criticality", "failurePotential", "targetRating", "sizeOfPart", "difficultyOfRepair", 
                    "costOfRepair"
                };

                // None of these names is a dictionary key, so they reach the update pass but not
                // the removal pass, and their items stay in place.
                List<string> fieldsToBeRemained = new List<string> { "rater", "recommendedAction", "actionPriority" };

                // Keys are the old combo box names and values are the target collection names;
                // only overallRiskIndex is renamed, to "ori". Because the initializer calls Add, a
                // duplicated key would throw here, leaving only the copy step queued.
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
                    { "publicHSCriticality", "publicHSCriticality" },
                };

                // The caller passes mdComboBox as both arguments, so a missing key yields the same
                // name. For example, "actionPriority" stays "actionPriority", while
                // "overallRiskIndex" becomes "ori".
                Func<string, string, string> getNewCollectionName = new Func<string, string, string>((oldCollectionName, defaultCollectionName) => mdComboBoxesToBeRemoved.ContainsKey(oldCollectionName) ? mdComboBoxesToBeRemoved[oldCollectionName] : defaultCollectionName);

                //drop risk related fields
                fieldsToBeRemoved.ForEach(column => this.SqlQueryCommand.Add(PatchHelper.DropColumn_Command("StorageStructure", column)));
                // The archived table loses the same 18 columns, with these drops queued after
                // those for the base table.
                fieldsToBeRemoved.ForEach(column => this.SqlQueryCommand.Add(PatchHelper.DropColumn_Command("StorageStructure_archived", column)));

                //update mdcb to be removed and to be keeped
                mdComboBoxesToBeRemoved.Keys.Union(fieldsToBeRemained).ToList().ForEach(mdComboBox => this.SqlQueryCommand.Add(PatchHelper.Update_MDCB_Combo_boxItemFrom(mdComboBox + "MDCB", "StorageStructure", getNewCollectionName(mdComboBox, mdComboBox) + "MDCB", "RisksForm")));
                // The 28 update commands above come from 25 keys united with 3 kept names, which
                // do not overlap. They are all queued ahead of these 25 removals.
                mdComboBoxesToBeRemoved.Keys.ToList().ForEach(mdComboBox => this.SqlQueryCommand.Add(PatchHelper.Remove_MDCB_Combo_boxItemBy(mdComboBox + "MDCB", "StorageStructure")));

            }
            catch (Exception ex)
            {
                // Exceptions are logged but not rethrown, so construction still succeeds with a
                // partial command list.
                SqlPatch.Logger.Error(ex);
            }
        }
    }
}

/*
 * Builds, in its constructor, an ordered list of SQL commands that migrates Irrigation
 * risk-assessment values into a risk table and removes the fields that held them. The
 * helper-generated copy commands go first. Then eighteen columns are dropped from Irrigation and
 * Irrigation_archived, 28 combo-box bindings are retargeted, and 25 of them are removed. Every
 * step appends to the inherited SqlQueryCommand, so the append order is the order the commands
 * appear in.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MyData.Components.Patch;
using Guid = System.Guid;
using DataTable = System.Data.DataTable;
using Cysalix.Data;
using MyData.Data;
using MyData.Admin.Patch;

namespace MyData.Admin.AutoPatches.MoveAssetRiskToRiskMdTablePatches
{
    class RiskAssessmentMigration038_Irrigation : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid("da654d62-bf46-44c7-a135-87aa55729845"); }
        }

        public override string Description
        {
            get { return "Migrate Irrigation Risk Assessment values to Risk MD List Table"; }
        }

        public RiskAssessmentMigration038_Irrigation()
        {
            IgnoreError = false;
            try
            {
                // This runs first, so whatever it adds to SqlQueryCommand precedes the drops of
                // the columns it may read.
                RiskPatchHelper.CopyValueToRiskTable(SqlQueryCommand, "Irrigation");

                // Column names are dropped from both the Irrigation table and its _archived copy,
                // which makes 36 drops in total.
                var columnsToBeRemoved = new List<string> { "overallRiskIndexRaw", "typeOfCustomer", "noOfCustomer", "assetLocation", "outageTime", "noOfFailure", "probabilityFailure", "likelihoodFailure", "publicHSCriticality", "environmentalCriticality", "socialCriticality", "economicCriticality", "criticality", "failurePotential", "targetRating", "sizeOfPart", "difficultyOfRepair", "costOfRepair" };
                // These three are retargeted with an unchanged name, because they are absent from
                // the dictionary, and they are not removed afterwards.
                var extraComboBoxesToBeRemoved = new List<string> { "rater", "recommendedAction", "actionPriority" };
                // This map goes from old combo-box name to new name. Its keys also define exactly
                // which bindings get removed at the end. Every entry maps to itself except
                // overallRiskIndex, which maps to ori.
                var mdComboBoxesToBeRemoved = new Dictionary<string, string>
                    {
                        {"overallRiskIndex", "ori"},
                        {"typeOfCustomerCond", "typeOfCustomerCond"},
                        {"noOfCustomerCond", "noOfCustomerCond"},
                        {"outageTimeCond", "outageTimeCond"},
                        {"noOfFailureCond", "noOfFailureCond"},
                        {"difficultyOfRepairCond", "difficultyOfRepairCond"},
                        {"probabilityFailureCond", "probabilityFailureCond"},
                        {"likelihoodFailureCond", "likelihoodFailureCond"},
                        {"criticalityCond", "criticalityCond"},
                        {"environmentalCriticalityCond", "environmentalCriticalityCond"},
                        {"socialCriticalityCond", "socialCriticalityCond"},
                        {"economicCriticalityCond", "economicCriticalityCond"},
                        {"publicHSCriticalityCond", "publicHSCriticalityCond"},
                        {"costOfRepairCond", "costOfRepairCond"},
                        {"assetLocationCond", "assetLocationCond"},
                        {"hazardRatingCond", "hazardRatingCond"},
                        {"typeOfCustomer", "typeOfCustomer"},
                        {"difficultyOfRepair", "difficultyOfRepair"},
                        {"probabilityFailure", "probabilityFailure"},
                        {"likelihoodFailure", "likelihoodFailure"},
                        {"criticality", "criticality"},
                        {"environmentalCriticality", "environmentalCriticality"},
                        {"socialCriticality", "socialCriticality"},
                        {"economicCriticality", "economicCriticality"},
                        {"publicHSCriticality", "publicHSCriticality"},
                    };

                // The dictionary lookup falls back to the default. Since both arguments are always
                // the same name, non-keys such as actionPriority come back unchanged.
                Func<string, string, string> getNewCollectionName = (oldCollectionName, defaultCollectionName) => (mdComboBoxesToBeRemoved.ContainsKey(oldCollectionName) ? mdComboBoxesToBeRemoved[oldCollectionName] : defaultCollectionName);

                // The archived table gets the identical list, so the two tables keep matching
                // column sets.
                columnsToBeRemoved.ForEach(column => SqlQueryCommand.Add(PatchHelper.DropColumn_Command("Irrigation", column)));
                columnsToBeRemoved.ForEach(
                    column => SqlQueryCommand.Add(PatchHelper.DropColumn_Command("Irrigation_archived", column)));

                // Union deduplicates, but none of the 3 extras is a key, so all 28 names are used.
                // For example, overallRiskIndexMDCB is updated to oriMDCB, while
                // recommendedActionMDCB is updated to itself, for Irrigation and RisksForm.
                mdComboBoxesToBeRemoved.Keys.Union(extraComboBoxesToBeRemoved).ToList().ForEach(mdComboBox => SqlQueryCommand.Add(PatchHelper.Update_MDCB_Combo_boxItemFrom(
                    mdComboBox + "MDCB", "Irrigation", getNewCollectionName(mdComboBox, mdComboBox) + "MDCB",
                    "RisksForm")));

                // This runs after the update loop, so every name is retargeted before its removal
                // is queued. The 3 extras are left out.
                mdComboBoxesToBeRemoved.Keys.ToList().ForEach(
                    mdComboBox => SqlQueryCommand.Add(PatchHelper.Remove_MDCB_Combo_boxItemBy(mdComboBox + "MDCB", "Irrigation")));
            }
            catch (Exception exp)
            {
                // Exceptions are logged and not rethrown, so construction succeeds with whatever
                // part of the list was built.
                Logger.Error(exp);
            }
        }
    }
}

/*
 * Queues the SQL that moves Pits risk assessment values out of the Pits columns. The constructor
 * adds the risk table copy through RiskPatchHelper, then DROP commands for 18 columns on Pits and
 * then Pits_archived. After that come combo box item updates toward RisksForm for 28 names and
 * removals for 25 of them. Every step appends to the shared SqlQueryCommand list, so the written
 * order is the queued order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.MoveAssetRiskToRiskMdTablePatches
{
    class RiskAssessmentMigration089_Pits : SqlPatch
    {
        public override Guid ID
        {
            get
            {
                // Every read creates a Guid from this constant, so the value never changes. The
                // literal is unique among the six migration classes.
                return new Guid("dcd2c7f3-b40b-4e08-b0f6-1bda780d2303");
            }
        }

        public override string Description
        {
            get
            {
                return "Migrate Pits Risk Assessment values to Risk MD List Table";
            }
        }

        public RiskAssessmentMigration089_Pits()
        {
            IgnoreError = false;

            // Anything queued before an exception stays in SqlQueryCommand; the catch below does
            // not clear the list.
            try
            {
                //1. Risk data recalculation
                RiskPatchHelper.CopyValueToRiskTable(this.SqlQueryCommand, "Pits");

                //2. Drop fields(both base and archived table), Update MDCB Items, Remove MDCB Items
                List<string> fieldsToBeRemoved = new List<string> 
                {
                    "overallRiskIndexRaw", "typeOfCustomer", "noOfCustomer", "assetLocation", "outageTime", "noOfFailure",
                    "probabilityFailure", "likelihoodFailure", "publicHSCriticality", "environmentalCriticality", "socialCriticality",
                    "economicCriticality", "criticality", "failurePotential", "targetRating", "sizeOfPart", "difficultyOfRepair", 
                    "costOfRepair"
                };

                // These names are excluded from removal because they are not dictionary keys. They
                // still go through the update pass below.
                List<string> fieldsToBeRemained = new List<string> { "rater", "recommendedAction", "actionPriority" };

                // The keys are the old combo box names, and each value becomes the new collection
                // name. The only real rename is overallRiskIndex to "ori". A repeated key would
                // throw from the initializer's Add.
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

                // Looks up the key and returns the default on a miss. For example,
                // "hazardRatingCond" maps to itself, giving "hazardRatingCondMDCB", and "rater",
                // which is absent, gives "raterMDCB".
                Func<string, string, string> getNewCollectionName = new Func<string, string, string>((oldCollectionName, defaultCollectionName) => mdComboBoxesToBeRemoved.ContainsKey(oldCollectionName) ? mdComboBoxesToBeRemoved[oldCollectionName] : defaultCollectionName);

                //drop risk related fields
                fieldsToBeRemoved.ForEach(column => this.SqlQueryCommand.Add(PatchHelper.DropColumn_Command("Pits", column)));
                // The same 18 columns are dropped from the archived table after the base table,
                // making 36 drops in total.
                fieldsToBeRemoved.ForEach(column => this.SqlQueryCommand.Add(PatchHelper.DropColumn_Command("Pits_archived", column)));

                //update mdcb to be removed and to be keeped
                mdComboBoxesToBeRemoved.Keys.Union(fieldsToBeRemained).ToList().ForEach(mdComboBox => this.SqlQueryCommand.Add(PatchHelper.Update_MDCB_Combo_boxItemFrom(mdComboBox + "MDCB", "Pits", getNewCollectionName(mdComboBox, mdComboBox) + "MDCB", "RisksForm")));
                // All 28 updates (the 25 keys and the 3 kept names, with no overlap) are queued
                // before these 25 removals.
                mdComboBoxesToBeRemoved.Keys.ToList().ForEach(mdComboBox => this.SqlQueryCommand.Add(PatchHelper.Remove_MDCB_Combo_boxItemBy(mdComboBox + "MDCB", "Pits")));

            }
            catch (Exception ex)
            {
                // The error is logged and swallowed, so construction completes with a partial
                // command list.
                SqlPatch.Logger.Error(ex);
            }
        }
    }
}

/*
 * Assembles the SQL commands for a patch on the Creeks table and Creeks_archived, all inside the
 * constructor. The inherited SqlQueryCommand collection is passed to
 * RiskPatchHelper.CopyValueToRiskTable first. The collection then collects 36 column drops, 28
 * combo box updates and 25 combo box removals, in that order. A fixed GUID and description
 * identify the patch, and build errors are logged, not thrown.
 */
using MyData.Components.Patch;
using MyData.Resource;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MyData.Admin.AutoPatches.MoveAssetRiskToRiskMdTablePatches
{
    class RiskAssessmentMigration016_Creeks : SqlPatch
    {
        public override Guid ID
        {
            get
            {
                // A new Guid is parsed from the same literal on every get, so the ID never varies
                // between calls.
                return new Guid("f4224645-f531-4c96-a58b-cdddcd39592a");
            }
        }

        public override string Description
        {
            get
            {
                return "Migrate Creeks Risk Assessment values to Risk MD List Table";
            }
        }
        public RiskAssessmentMigration016_Creeks()
        {
            this.IgnoreError = false;

            try
            {

                // This comes before the drop commands are added, so whatever it queues precedes
                // them in the collection.
                RiskPatchHelper.CopyValueToRiskTable(SqlQueryCommand, "Creeks");

                // There are 18 names, queued as drops on Creeks and on Creeks_archived alike.
                var columnsToBeDropped = new List<string> { "overallRiskIndexRaw", "typeOfCustomer", "noOfCustomer", 
                    "assetLocation", "outageTime", "noOfFailure", "probabilityFailure", "likelihoodFailure",
                    "publicHSCriticality", "environmentalCriticality", "socialCriticality", "economicCriticality", 
                    "criticality", "failurePotential", "targetRating", "sizeOfPart", "difficultyOfRepair", "costOfRepair" };

                var mdComboBoxesToBeUpdated = new List<string> { "rater", "recommendedAction", "actionPriority" };
                // Keys name the boxes to remove; values give the target collection name used by
                // the updates. Only overallRiskIndex differs, with ori.
                var mdComboBoxesToBeRemoved = new Dictionary<string, string>
                {
                    { "overallRiskIndex", "ori" },
                    { "typeOfCustomerCond", "typeOfCustomerCond" },{ "noOfCustomerCond", "noOfCustomerCond" },{ "outageTimeCond", "outageTimeCond" },
                    { "noOfFailureCond", "noOfFailureCond" },{ "difficultyOfRepairCond", "difficultyOfRepairCond" },{ "probabilityFailureCond", "probabilityFailureCond" },{ "likelihoodFailureCond", "likelihoodFailureCond" },{ "criticalityCond", "criticalityCond" },
                    { "environmentalCriticalityCond", "environmentalCriticalityCond" },{ "socialCriticalityCond", "socialCriticalityCond" },{ "economicCriticalityCond", "economicCriticalityCond" },{ "publicHSCriticalityCond", "publicHSCriticalityCond" },
                    { "costOfRepairCond", "costOfRepairCond" },{ "assetLocationCond", "assetLocationCond" },{ "hazardRatingCond", "hazardRatingCond" },
                    { "typeOfCustomer", "typeOfCustomer" },{ "difficultyOfRepair", "difficultyOfRepair" },{ "probabilityFailure", "probabilityFailure" },{ "likelihoodFailure", "likelihoodFailure" },
                    { "criticality", "criticality" }, { "environmentalCriticality", "environmentalCriticality" },{ "socialCriticality", "socialCriticality" },{ "economicCriticality", "economicCriticality" },
                    { "publicHSCriticality", "publicHSCriticality" } };


                // Given ("rater", "rater"), returns "rater" because rater is not a key. Given
                // ("overallRiskIndex", "overallRiskIndex"), returns "ori".
                Func<string, string, string> getNewCollectionName = (oldCollectionName, defaultCollectionName) =>
                {
                    return mdComboBoxesToBeRemoved.ContainsKey(oldCollectionName) ? mdComboBoxesToBeRemoved[oldCollectionName] : defaultCollectionName;

                };

                //remove column from risk table
                columnsToBeDropped.ForEach(column => SqlQueryCommand.Add(PatchHelper.DropColumn_Command("Creeks", column)));
                columnsToBeDropped.ForEach(column => SqlQueryCommand.Add(PatchHelper.DropColumn_Command("Creeks_archived", column)));

                // 25 keys and 3 update-only names with no overlap give 28 updates. MDCB is
                // appended to both arguments, e.g. overallRiskIndexMDCB to oriMDCB.
                mdComboBoxesToBeRemoved.Keys.Union(mdComboBoxesToBeUpdated).ToList()
                    .ForEach(mdComboBox =>
                           SqlQueryCommand.Add(PatchHelper.Update_MDCB_Combo_boxItemFrom(mdComboBox + "MDCB", "Creeks", getNewCollectionName(mdComboBox, mdComboBox) + "MDCB", "RisksForm")));



                /* remove violated mdComboBoxes from table. */
                mdComboBoxesToBeRemoved.Keys.ToList().ForEach(mdComboBox => SqlQueryCommand.Add(
                    PatchHelper.Remove_MDCB_Combo_boxItemBy(mdComboBox + "MDCB", "Creeks")));

            }
            catch (Exception ex)
            {
                // After a logged failure, the patch keeps only the commands queued before the
                // exception.
                Logger.Error(ex);
            }
        }
    }
}

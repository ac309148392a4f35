/*
 * Creates the SQL command set for a patch on the EDUBuildingsFunctionalSpaces table and its
 * _archived table. Everything goes through the constructor into the inherited SqlQueryCommand
 * collection, in this order: the commands from RiskPatchHelper.CopyValueToRiskTable, then 36
 * column drops, then 28 combo box updates, then 25 removals. The patch has a constant GUID and
 * description. A failure while building is logged and not passed on.
 */
using MyData.Components.Patch;
using MyData.Resource;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MyData.Admin.AutoPatches.MoveAssetRiskToRiskMdTablePatches
{
    class RiskAssessmentMigration018_EDUBuildingsFunctionalSpaces : SqlPatch
    {
        public override Guid ID
        {
            get
            {
                return new Guid("3b16d04b-237f-45dc-bf74-14c5bdf8e231");
            }
        }

        public override string Description
        {
            get
            {
                return "Migrate EDUBuildingsFunctionalSpaces Risk Assessment values to Risk MD List Table";
            }
        }
        /// <summary>
        /// All commands are queued here at construction time, so creating the object is what
        /// prepares the patch.
        /// </summary>
        public RiskAssessmentMigration018_EDUBuildingsFunctionalSpaces()
        {
            this.IgnoreError = false;

            try
            {

                // This runs before the drops are added, so its commands come first in the shared
                // collection.
                RiskPatchHelper.CopyValueToRiskTable(SqlQueryCommand, "EDUBuildingsFunctionalSpaces");

                // Eighteen names are queued for dropping from the live table and again from the
                // archived table.
                var columnsToBeDropped = new List<string> { "overallRiskIndexRaw", "typeOfCustomer", "noOfCustomer", 
                    "assetLocation", "outageTime", "noOfFailure", "probabilityFailure", "likelihoodFailure",
                    "publicHSCriticality", "environmentalCriticality", "socialCriticality", "economicCriticality", 
                    "criticality", "failurePotential", "targetRating", "sizeOfPart", "difficultyOfRepair", "costOfRepair" };

                var mdComboBoxesToBeUpdated = new List<string> { "rater", "recommendedAction", "actionPriority" };
                // There are 25 keys; every target equals its key except overallRiskIndex, which
                // points at ori. A repeated key would throw here, and the catch would leave just
                // the copy commands queued.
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


                // Example: "overallRiskIndex" yields "ori"; "actionPriority" is not a key and
                // yields the fallback, itself.
                Func<string, string, string> getNewCollectionName = (oldCollectionName, defaultCollectionName) =>
                {
                    return mdComboBoxesToBeRemoved.ContainsKey(oldCollectionName) ? mdComboBoxesToBeRemoved[oldCollectionName] : defaultCollectionName;

                };

                //remove column from risk table
                columnsToBeDropped.ForEach(column => SqlQueryCommand.Add(PatchHelper.DropColumn_Command("EDUBuildingsFunctionalSpaces", column)));
                // This repeats the 18 drops on the archived table.
                columnsToBeDropped.ForEach(column => SqlQueryCommand.Add(PatchHelper.DropColumn_Command("EDUBuildingsFunctionalSpaces_archived", column)));

                // The union gives 28 distinct names, each updated with an MDCB suffix on both
                // sides and the RisksForm argument. These updates are queued before the 25
                // removals.
                mdComboBoxesToBeRemoved.Keys.Union(mdComboBoxesToBeUpdated).ToList()
                    .ForEach(mdComboBox =>
                           SqlQueryCommand.Add(PatchHelper.Update_MDCB_Combo_boxItemFrom(mdComboBox + "MDCB", "EDUBuildingsFunctionalSpaces", getNewCollectionName(mdComboBox, mdComboBox) + "MDCB", "RisksForm")));



                /* remove violated mdComboBoxes from table. */
                mdComboBoxesToBeRemoved.Keys.ToList().ForEach(mdComboBox => SqlQueryCommand.Add(
                    PatchHelper.Remove_MDCB_Combo_boxItemBy(mdComboBox + "MDCB", "EDUBuildingsFunctionalSpaces")));

            }
            catch (Exception ex)
            {
                // Because the exception is swallowed, the constructor returns normally, holding
                // only the commands added before the error.
                Logger.Error(ex);
            }
        }
    }
}

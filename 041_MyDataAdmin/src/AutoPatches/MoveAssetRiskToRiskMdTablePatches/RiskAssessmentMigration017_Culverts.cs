/*
 * Fills the inherited SqlQueryCommand collection with the commands for a patch on the Culverts
 * table and Culverts_archived. The constructor calls RiskPatchHelper.CopyValueToRiskTable first.
 * It then queues column drops on both tables, combo box updates for every name in the removal map
 * plus three more, and finally removals for the map keys only. Exceptions during this build are
 * logged and swallowed.
 */
using MyData.Components.Patch;
using MyData.Resource;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MyData.Admin.AutoPatches.MoveAssetRiskToRiskMdTablePatches
{
    class RiskAssessmentMigration017_Culverts : SqlPatch
    {
        public override Guid ID
        {
            get
            {
                return new Guid("a90868fa-eb03-4c92-85a8-dbcfb265edbf");
            }
        }

        public override string Description
        {
            get
            {
                return "Migrate Culverts Risk Assessment values to Risk MD List Table";
            }
        }
        public RiskAssessmentMigration017_Culverts()
        {
            this.IgnoreError = false;

            try
            {

                // Called first with the shared collection, so its commands sit ahead of everything
                // queued below.
                RiskPatchHelper.CopyValueToRiskTable(SqlQueryCommand, "Culverts");

                // 18 columns, each dropped from Culverts and from Culverts_archived, for 36
                // commands.
                var columnsToBeDropped = new List<string> { "overallRiskIndexRaw", "typeOfCustomer", "noOfCustomer", 
                    "assetLocation", "outageTime", "noOfFailure", "probabilityFailure", "likelihoodFailure",
                    "publicHSCriticality", "environmentalCriticality", "socialCriticality", "economicCriticality", 
                    "criticality", "failurePotential", "targetRating", "sizeOfPart", "difficultyOfRepair", "costOfRepair" };

                // These three names are outside the map, so they are updated against their own
                // collection name and never removed.
                var mdComboBoxesToBeUpdated = new List<string> { "rater", "recommendedAction", "actionPriority" };
                // 25 entries; the map doubles as the removal list and the rename table, where
                // overallRiskIndex alone becomes ori.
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


                Func<string, string, string> getNewCollectionName = (oldCollectionName, defaultCollectionName) =>
                {
                    // The ContainsKey test avoids the indexer's exception for the three
                    // update-only names, which take the fallback instead.
                    return mdComboBoxesToBeRemoved.ContainsKey(oldCollectionName) ? mdComboBoxesToBeRemoved[oldCollectionName] : defaultCollectionName;

                };

                //remove column from risk table
                columnsToBeDropped.ForEach(column => SqlQueryCommand.Add(PatchHelper.DropColumn_Command("Culverts", column)));
                columnsToBeDropped.ForEach(column => SqlQueryCommand.Add(PatchHelper.DropColumn_Command("Culverts_archived", column)));

                // 28 distinct names result, each updated from nameMDCB to targetMDCB with
                // RisksForm; all of these are queued before the removals.
                mdComboBoxesToBeRemoved.Keys.Union(mdComboBoxesToBeUpdated).ToList()
                    .ForEach(mdComboBox =>
                           SqlQueryCommand.Add(PatchHelper.Update_MDCB_Combo_boxItemFrom(mdComboBox + "MDCB", "Culverts", getNewCollectionName(mdComboBox, mdComboBox) + "MDCB", "RisksForm")));



                /* remove violated mdComboBoxes from table. */
                mdComboBoxesToBeRemoved.Keys.ToList().ForEach(mdComboBox => SqlQueryCommand.Add(
                    PatchHelper.Remove_MDCB_Combo_boxItemBy(mdComboBox + "MDCB", "Culverts")));

            }
            catch (Exception ex)
            {
                // Not rethrown, so construction completes even when command building stopped
                // early.
                Logger.Error(ex);
            }
        }
    }
}

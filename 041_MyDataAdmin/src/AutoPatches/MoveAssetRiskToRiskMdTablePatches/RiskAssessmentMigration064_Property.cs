/*
 * Builds, in its constructor, the SQL command list that moves Property risk assessment values into
 * the risk table and then removes the old risk fields. Each step appends to the inherited
 * SqlQueryCommand in sequence: RiskPatchHelper queues the value copy; drop commands follow for
 * Property and Property_archived; then update commands for MDCB combo box items; and last, remove
 * commands. An exception during building is logged rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.MoveAssetRiskToRiskMdTablePatches
{
    class RiskAssessmentMigration064_Property : SqlPatch
    {
        public override Guid ID { get { return new Guid("da3c53c5-6923-441b-a849-c0611c749ae7"); } }

        public override string Description { get { return "Migrate Property Risk Assessment values to Risk MD List Table"; } }

        public RiskAssessmentMigration064_Property()
        {
            IgnoreError = false;

            try
            {
                // Runs before any drop command is added, so anything it appends to SqlQueryCommand
                // comes before the Property column drops.
                RiskPatchHelper.CopyValueToRiskTable(SqlQueryCommand, "Property");

                //Remove columns
                var columnsToRemove = new List<string>()
                {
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
                    "costOfRepair",
                };

                // These names are updated but skipped by the remove step, so their MDCB items
                // remain. None is a dictionary key, so each maps to itself: rater gives raterMDCB
                // as both old and new name.
                var columnsNotToBeRemoved = new List<string>()
                {
                    "rater",
                    "recommendedAction",
                    "actionPriority",
                };

                // Maps an old name to its new name. Only overallRiskIndex changes, to ori; the
                // rest map to themselves. All keys are updated and then removed. A duplicate key
                // would throw ArgumentException at construction, caught and logged below.
                var listToBeRemoved = new Dictionary<string, string>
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

                // Gives the mapped name for a known key, otherwise the default. Callers pass the
                // same name as both arguments, so unknown names map to themselves; for example,
                // overallRiskIndex gives ori, then oriMDCB.
                Func<string, string, string> getNewCollectionName = (oldCollectionName, defaultCollectionName) =>
                    listToBeRemoved.ContainsKey(oldCollectionName) ? listToBeRemoved[oldCollectionName] : defaultCollectionName;

                // Queues one drop for each of the 18 listed columns. The same list is then applied
                // to the archived table, so both lose the same columns.
                columnsToRemove.ForEach(column => SqlQueryCommand.Add(PatchHelper.DropColumn_Command("Property", column)));
                columnsToRemove.ForEach(column => SqlQueryCommand.Add(PatchHelper.DropColumn_Command("Property_archived", column)));

                // Union joins the 25 keys and the 3 kept names with repeats removed, giving 28
                // updates. Each takes the old name plus MDCB, the table, the mapped name plus
                // MDCB, and RisksForm.
                listToBeRemoved.Keys.Union(columnsNotToBeRemoved).ToList().ForEach(mdComboBox =>
                    SqlQueryCommand.Add(PatchHelper.Update_MDCB_Combo_boxItemFrom(mdComboBox + "MDCB", "Property", getNewCollectionName(mdComboBox, mdComboBox) + "MDCB", "RisksForm")));

                // Queued after every update and only for the 25 keys, so rater, recommendedAction
                // and actionPriority keep their items.
                listToBeRemoved.Keys.ToList().ForEach(mdComboBox =>
                    SqlQueryCommand.Add(PatchHelper.Remove_MDCB_Combo_boxItemBy(mdComboBox + "MDCB", "Property")));
            }
            catch (Exception ex)
            {
                // Logged and not rethrown, so the constructor returns normally. Commands added
                // before the failure stay in SqlQueryCommand.
                Logger.Error(ex);
            }
        }
    }
}

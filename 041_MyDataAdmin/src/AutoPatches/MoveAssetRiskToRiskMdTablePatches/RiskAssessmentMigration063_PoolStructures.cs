/*
 * Builds, in its constructor, the SQL command list that moves PoolStructures risk assessment
 * values into the risk table and then clears the old risk fields. All steps append to the
 * inherited SqlQueryCommand in order: RiskPatchHelper queues the value copy; drop commands follow
 * for PoolStructures and PoolStructures_archived; then update commands for MDCB combo box items;
 * and finally, remove commands. Exceptions raised while the list is built are logged instead of
 * thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.MoveAssetRiskToRiskMdTablePatches
{
    class RiskAssessmentMigration063_PoolStructures : SqlPatch
    {
        public override Guid ID { get { return new Guid("0057c27e-3e1c-4be6-8e41-7d9f65661c02"); } }

        public override string Description { get { return "Migrate PoolStructures Risk Assessment values to Risk MD List Table"; } }

        public RiskAssessmentMigration063_PoolStructures()
        {
            IgnoreError = false;

            try
            {
                // Called first, so whatever it appends to SqlQueryCommand lies ahead of the
                // PoolStructures column drops queued below.
                RiskPatchHelper.CopyValueToRiskTable(SqlQueryCommand, "PoolStructures");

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

                // These names pass through the update step but are never removed, so their MDCB
                // items stay. None is a dictionary key, so each maps to itself: actionPriority
                // gives actionPriorityMDCB on both sides.
                var columnsNotToBeRemoved = new List<string>()
                {
                    "rater",
                    "recommendedAction",
                    "actionPriority",
                };

                // Maps an old name to its new name. Only overallRiskIndex is renamed, to ori;
                // every other entry maps to itself. Each key is updated and then removed. A
                // duplicate key would throw ArgumentException here, and the catch below would log
                // it.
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

                // Returns the dictionary value for a known key, otherwise the default. The calls
                // pass one name twice, so missing names map to themselves; for example,
                // overallRiskIndex becomes ori, then oriMDCB.
                Func<string, string, string> getNewCollectionName = (oldCollectionName, defaultCollectionName) =>
                    listToBeRemoved.ContainsKey(oldCollectionName) ? listToBeRemoved[oldCollectionName] : defaultCollectionName;

                // Queues one drop for each of the 18 listed columns. The archived table gets the
                // same list on the next line, so both lose the same columns.
                columnsToRemove.ForEach(column => SqlQueryCommand.Add(PatchHelper.DropColumn_Command("PoolStructures", column)));
                columnsToRemove.ForEach(column => SqlQueryCommand.Add(PatchHelper.DropColumn_Command("PoolStructures_archived", column)));

                // Union merges the 25 keys and 3 kept names without duplicates, giving 28 update
                // commands. Each takes the old name plus MDCB, the table, the mapped name plus
                // MDCB, and RisksForm.
                listToBeRemoved.Keys.Union(columnsNotToBeRemoved).ToList().ForEach(mdComboBox =>
                    SqlQueryCommand.Add(PatchHelper.Update_MDCB_Combo_boxItemFrom(mdComboBox + "MDCB", "PoolStructures", getNewCollectionName(mdComboBox, mdComboBox) + "MDCB", "RisksForm")));

                // Queued after all updates and limited to the 25 keys, so rater, recommendedAction
                // and actionPriority keep their items.
                listToBeRemoved.Keys.ToList().ForEach(mdComboBox =>
                    SqlQueryCommand.Add(PatchHelper.Remove_MDCB_Combo_boxItemBy(mdComboBox + "MDCB", "PoolStructures")));
            }
            catch (Exception ex)
            {
                // The error is logged and not rethrown, so construction finishes. Commands queued
                // before the failure are left in SqlQueryCommand.
                Logger.Error(ex);
            }
        }
    }
}

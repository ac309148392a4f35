/*
 * Builds, in its constructor, the SQL command list that moves RetainingWalls risk assessment
 * values into the risk table and then clears the old risk fields. Steps append to the inherited
 * SqlQueryCommand in this order: RiskPatchHelper queues the value copy; drop commands follow for
 * RetainingWalls and RetainingWalls_archived; then update commands for MDCB combo box items; and
 * finally, remove commands. Exceptions while building the list are logged, not thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.MoveAssetRiskToRiskMdTablePatches
{
    class RiskAssessmentMigration065_RetainingWalls : SqlPatch
    {
        public override Guid ID { get { return new Guid("7b382bbb-0ea4-4400-a0ba-b358468938fa"); } }

        public override string Description { get { return "Migrate RetainingWalls Risk Assessment values to Risk MD List Table"; } }

        public RiskAssessmentMigration065_RetainingWalls()
        {
            IgnoreError = false;

            try
            {
                // Called before any drop command is queued, so what it adds to SqlQueryCommand
                // precedes the RetainingWalls column drops.
                RiskPatchHelper.CopyValueToRiskTable(SqlQueryCommand, "RetainingWalls");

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

                // These names go through the update step only and are never removed, so their MDCB
                // items are kept. None is a dictionary key, so each maps to itself:
                // recommendedAction gives recommendedActionMDCB on both sides.
                var columnsNotToBeRemoved = new List<string>()
                {
                    "rater",
                    "recommendedAction",
                    "actionPriority",
                };

                // Maps an old name to its new name. Only overallRiskIndex is renamed, to ori; all
                // other entries map to themselves. Each key is updated and then removed. A
                // duplicate key would throw ArgumentException here, which the catch below logs.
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

                // Returns the mapped value for a present key, else the default. Both arguments get
                // the same name below, so absent names map to themselves; for example,
                // overallRiskIndex turns into ori, then oriMDCB.
                Func<string, string, string> getNewCollectionName = (oldCollectionName, defaultCollectionName) =>
                    listToBeRemoved.ContainsKey(oldCollectionName) ? listToBeRemoved[oldCollectionName] : defaultCollectionName;

                // Queues one drop for each of the 18 listed columns. The archived table gets the
                // same list next, so both lose the same columns.
                columnsToRemove.ForEach(column => SqlQueryCommand.Add(PatchHelper.DropColumn_Command("RetainingWalls", column)));
                columnsToRemove.ForEach(column => SqlQueryCommand.Add(PatchHelper.DropColumn_Command("RetainingWalls_archived", column)));

                // Union merges the 25 keys with the 3 kept names, dropping repeats, for 28 update
                // commands. Each takes the old name plus MDCB, the table, the mapped name plus
                // MDCB, and RisksForm.
                listToBeRemoved.Keys.Union(columnsNotToBeRemoved).ToList().ForEach(mdComboBox =>
                    SqlQueryCommand.Add(PatchHelper.Update_MDCB_Combo_boxItemFrom(mdComboBox + "MDCB", "RetainingWalls", getNewCollectionName(mdComboBox, mdComboBox) + "MDCB", "RisksForm")));

                // Queued after all updates and only for the 25 keys, so rater, recommendedAction
                // and actionPriority keep their items.
                listToBeRemoved.Keys.ToList().ForEach(mdComboBox =>
                    SqlQueryCommand.Add(PatchHelper.Remove_MDCB_Combo_boxItemBy(mdComboBox + "MDCB", "RetainingWalls")));
            }
            catch (Exception ex)
            {
                // Logged without rethrowing, so the constructor still completes. Commands queued
                // before the failure remain in SqlQueryCommand.
                Logger.Error(ex);
            }
        }
    }
}

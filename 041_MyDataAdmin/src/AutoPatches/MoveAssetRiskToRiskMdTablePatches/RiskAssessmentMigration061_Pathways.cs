/*
 * Builds, in its constructor, the list of SQL commands that moves Pathways risk assessment values
 * into the risk table and then clears out the old risk fields. Each step appends to the inherited
 * SqlQueryCommand in this order: RiskPatchHelper queues the value copy; drop commands follow for
 * Pathways and Pathways_archived; then update commands for MDCB combo box items; and last, remove
 * commands. Any exception while the list is being built is logged rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.MoveAssetRiskToRiskMdTablePatches
{
    class RiskAssessmentMigration061_Pathways : SqlPatch
    {
        public override Guid ID { get { return new Guid("90867d0a-667c-4b27-91f7-0908d1852ad3"); } }

        public override string Description { get { return "Migrate Pathways Risk Assessment values to Risk MD List Table"; } }

        public RiskAssessmentMigration061_Pathways()
        {
            IgnoreError = false;

            try
            {
                // Called before any drop command is queued, so whatever it adds to SqlQueryCommand
                // comes ahead of the Pathways column drops.
                RiskPatchHelper.CopyValueToRiskTable(SqlQueryCommand, "Pathways");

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

                // These names go through the update step but not the remove step, so their MDCB
                // items are updated and kept. None is a dictionary key, so each maps to itself:
                // rater gives raterMDCB on both sides.
                var columnsNotToBeRemoved = new List<string>()
                {
                    "rater",
                    "recommendedAction",
                    "actionPriority",
                };

                // Maps an old name to its new name. Only overallRiskIndex changes, to ori; every
                // other entry maps to itself. Each key is updated and then removed. A duplicate
                // key would throw ArgumentException here, which the catch below logs.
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

                // Returns the mapped name if the key exists, otherwise the default. The calls
                // below pass the same name twice, so an unknown name falls back to itself; for
                // example, overallRiskIndex gives ori and then oriMDCB.
                Func<string, string, string> getNewCollectionName = (oldCollectionName, defaultCollectionName) =>
                    listToBeRemoved.ContainsKey(oldCollectionName) ? listToBeRemoved[oldCollectionName] : defaultCollectionName;

                // Queues one drop for each of the 18 listed columns. The same list is then applied
                // to the archived table, so both lose the same columns.
                columnsToRemove.ForEach(column => SqlQueryCommand.Add(PatchHelper.DropColumn_Command("Pathways", column)));
                columnsToRemove.ForEach(column => SqlQueryCommand.Add(PatchHelper.DropColumn_Command("Pathways_archived", column)));

                // Union merges the 25 keys and the 3 kept names with no repeats, giving 28 update
                // commands. Each takes the old name plus MDCB, the table, the mapped name plus
                // MDCB, and RisksForm.
                listToBeRemoved.Keys.Union(columnsNotToBeRemoved).ToList().ForEach(mdComboBox =>
                    SqlQueryCommand.Add(PatchHelper.Update_MDCB_Combo_boxItemFrom(mdComboBox + "MDCB", "Pathways", getNewCollectionName(mdComboBox, mdComboBox) + "MDCB", "RisksForm")));

                // Queued after every update and only for the 25 keys, so rater, recommendedAction
                // and actionPriority keep their items.
                listToBeRemoved.Keys.ToList().ForEach(mdComboBox =>
                    SqlQueryCommand.Add(PatchHelper.Remove_MDCB_Combo_boxItemBy(mdComboBox + "MDCB", "Pathways")));
            }
            catch (Exception ex)
            {
                // Logged and not rethrown, so the constructor still returns. Commands added before
                // the failure stay in SqlQueryCommand.
                Logger.Error(ex);
            }
        }
    }
}

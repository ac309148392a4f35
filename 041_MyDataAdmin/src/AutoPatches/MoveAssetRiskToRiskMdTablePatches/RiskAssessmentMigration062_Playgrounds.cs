/*
 * Builds, in its constructor, the SQL command list that moves Playgrounds risk assessment values
 * into the risk table and then removes the old risk fields. Every step appends to the inherited
 * SqlQueryCommand in this order: RiskPatchHelper queues the value copy; drop commands follow for
 * Playgrounds and Playgrounds_archived; then update commands for MDCB combo box items; and last,
 * remove commands. An exception while the list is being built is logged, not thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.MoveAssetRiskToRiskMdTablePatches
{
    class RiskAssessmentMigration062_Playgrounds : SqlPatch
    {
        public override Guid ID { get { return new Guid("5de52064-06ee-4ada-90ce-a4ab0c3ddc73"); } }

        public override string Description { get { return "Migrate Playgrounds Risk Assessment values to Risk MD List Table"; } }

        public RiskAssessmentMigration062_Playgrounds()
        {
            IgnoreError = false;

            try
            {
                // Runs before any drop command is queued, so anything it adds to SqlQueryCommand
                // precedes the Playgrounds column drops.
                RiskPatchHelper.CopyValueToRiskTable(SqlQueryCommand, "Playgrounds");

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

                // These names are updated but never removed, so their MDCB items survive. None is
                // a dictionary key, so each maps to itself: recommendedAction gives
                // recommendedActionMDCB as both old and new name.
                var columnsNotToBeRemoved = new List<string>()
                {
                    "rater",
                    "recommendedAction",
                    "actionPriority",
                };

                // Maps an old name to its new name. Only overallRiskIndex changes, to ori; all
                // others map to themselves. Every key is both updated and removed. A duplicate key
                // would throw ArgumentException during construction, which the catch below logs.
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

                // Looks up the mapped name and falls back to the default when the key is absent.
                // Callers pass the same name twice, so unknown names map to themselves; for
                // example, overallRiskIndex yields ori, then oriMDCB.
                Func<string, string, string> getNewCollectionName = (oldCollectionName, defaultCollectionName) =>
                    listToBeRemoved.ContainsKey(oldCollectionName) ? listToBeRemoved[oldCollectionName] : defaultCollectionName;

                // Queues one drop for each of the 18 listed columns. The same list is applied to
                // the archived table next, so both lose identical columns.
                columnsToRemove.ForEach(column => SqlQueryCommand.Add(PatchHelper.DropColumn_Command("Playgrounds", column)));
                columnsToRemove.ForEach(column => SqlQueryCommand.Add(PatchHelper.DropColumn_Command("Playgrounds_archived", column)));

                // Union combines the 25 keys with the 3 kept names and drops repeats, giving 28
                // updates. Each takes the old name plus MDCB, the table, the mapped name plus
                // MDCB, and RisksForm.
                listToBeRemoved.Keys.Union(columnsNotToBeRemoved).ToList().ForEach(mdComboBox =>
                    SqlQueryCommand.Add(PatchHelper.Update_MDCB_Combo_boxItemFrom(mdComboBox + "MDCB", "Playgrounds", getNewCollectionName(mdComboBox, mdComboBox) + "MDCB", "RisksForm")));

                // Queued after all updates and only for the 25 keys, so rater, recommendedAction
                // and actionPriority keep their items.
                listToBeRemoved.Keys.ToList().ForEach(mdComboBox =>
                    SqlQueryCommand.Add(PatchHelper.Remove_MDCB_Combo_boxItemBy(mdComboBox + "MDCB", "Playgrounds")));
            }
            catch (Exception ex)
            {
                // Logged without rethrowing, so the constructor completes. Commands added before
                // the failure remain in SqlQueryCommand.
                Logger.Error(ex);
            }
        }
    }
}

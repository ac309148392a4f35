/*
 * Builds, in its constructor, the SQL command list that moves Riverbanks risk assessment values
 * into the risk table and then removes the old risk fields. Every step appends to the inherited
 * SqlQueryCommand in order: RiskPatchHelper queues the value copy; drop commands follow for
 * Riverbanks and Riverbanks_archived; then update commands for MDCB combo box items; and last,
 * remove commands. An exception while the list is built is logged rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.MoveAssetRiskToRiskMdTablePatches
{
    class RiskAssessmentMigration066_Riverbanks : SqlPatch
    {
        public override Guid ID { get { return new Guid("4481567c-4117-453c-8280-1e22281e56a2"); } }

        public override string Description { get { return "Migrate Riverbanks Risk Assessment values to Risk MD List Table"; } }

        public RiskAssessmentMigration066_Riverbanks()
        {
            IgnoreError = false;

            try
            {
                // Runs before any drop command is queued, so whatever it adds to SqlQueryCommand
                // comes ahead of the Riverbanks column drops.
                RiskPatchHelper.CopyValueToRiskTable(SqlQueryCommand, "Riverbanks");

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

                // These names are updated but never removed, so their MDCB items survive the
                // patch. None is a dictionary key, so each maps to itself: actionPriority gives
                // actionPriorityMDCB on both sides.
                var columnsNotToBeRemoved = new List<string>()
                {
                    "rater",
                    "recommendedAction",
                    "actionPriority",
                };

                // Maps an old name to its new name. Only overallRiskIndex changes, to ori; every
                // other entry maps to itself. Each key is updated and then removed. A duplicate
                // key would throw ArgumentException at construction, which the catch below logs.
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

                // Returns the mapped name if the key is present, otherwise the default. The calls
                // pass one name twice, so unknown names fall back to themselves; for example,
                // overallRiskIndex gives ori, then oriMDCB.
                Func<string, string, string> getNewCollectionName = (oldCollectionName, defaultCollectionName) =>
                    listToBeRemoved.ContainsKey(oldCollectionName) ? listToBeRemoved[oldCollectionName] : defaultCollectionName;

                // Queues one drop for each of the 18 listed columns. The same list is applied to
                // the archived table next, so both lose identical columns.
                columnsToRemove.ForEach(column => SqlQueryCommand.Add(PatchHelper.DropColumn_Command("Riverbanks", column)));
                columnsToRemove.ForEach(column => SqlQueryCommand.Add(PatchHelper.DropColumn_Command("Riverbanks_archived", column)));

                // Union combines the 25 keys and the 3 kept names without repeats, giving 28
                // updates. Each takes the old name plus MDCB, the table, the mapped name plus
                // MDCB, and RisksForm.
                listToBeRemoved.Keys.Union(columnsNotToBeRemoved).ToList().ForEach(mdComboBox =>
                    SqlQueryCommand.Add(PatchHelper.Update_MDCB_Combo_boxItemFrom(mdComboBox + "MDCB", "Riverbanks", getNewCollectionName(mdComboBox, mdComboBox) + "MDCB", "RisksForm")));

                // Queued after every update and only for the 25 keys, so rater, recommendedAction
                // and actionPriority keep their items.
                listToBeRemoved.Keys.ToList().ForEach(mdComboBox =>
                    SqlQueryCommand.Add(PatchHelper.Remove_MDCB_Combo_boxItemBy(mdComboBox + "MDCB", "Riverbanks")));
            }
            catch (Exception ex)
            {
                // The error is logged, not rethrown, so the constructor completes. Commands added
                // before the failure stay in SqlQueryCommand.
                Logger.Error(ex);
            }
        }
    }
}

/*
 * Queues the SQL that migrates KerbsAndPits risk-assessment values into a risk table and then
 * clears the legacy risk fields, all from the constructor. Commands accumulate in the inherited
 * SqlQueryCommand in this order: the helper's copy, 18 column drops on each of KerbsAndPits and
 * KerbsAndPits_archived, 28 combo-box updates passed RisksForm, and 25 combo-box removals. The
 * combo-box dictionary decides both the new names in the updates and which boxes get removed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MyData.Components.Patch;
using Guid = System.Guid;
using DataTable = System.Data.DataTable;
using Cysalix.Data;
using MyData.Data;
using MyData.Admin.Patch;

namespace MyData.Admin.AutoPatches.MoveAssetRiskToRiskMdTablePatches
{
    class RiskAssessmentMigration042_KerbsAndPits : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid("c50afd49-1d1f-4098-96d2-69cd29a1c45d"); }
        }

        public override string Description
        {
            get { return "Migrate KerbsAndPits Risk Assessment values to Risk MD List Table"; }
        }

        public RiskAssessmentMigration042_KerbsAndPits()
        {
            IgnoreError = false;
            try
            {
                // Added before any drop, so the copy commands sit ahead of every DROP COLUMN in
                // SqlQueryCommand.
                RiskPatchHelper.CopyValueToRiskTable(SqlQueryCommand, "KerbsAndPits");

                // The same 18 names are dropped from KerbsAndPits and from KerbsAndPits_archived,
                // giving 36 commands.
                var columnsToBeRemoved = new List<string> { "overallRiskIndexRaw", "typeOfCustomer", "noOfCustomer", "assetLocation", "outageTime", "noOfFailure", "probabilityFailure", "likelihoodFailure", "publicHSCriticality", "environmentalCriticality", "socialCriticality", "economicCriticality", "criticality", "failurePotential", "targetRating", "sizeOfPart", "difficultyOfRepair", "costOfRepair" };
                // These three join the update step through the union but are never removed,
                // because they are not keys.
                var extraComboBoxesToBeRemoved = new List<string> { "rater", "recommendedAction", "actionPriority" };
                // This maps each old name to its new name, and the keys also form the removal
                // list. Only overallRiskIndex is renamed, to ori; the remaining 24 entries are
                // identity pairs.
                var mdComboBoxesToBeRemoved = new Dictionary<string, string>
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

                // Given the same name twice, this returns the mapped name for a key and the input
                // itself otherwise. For example, it returns ori for overallRiskIndex and rater for
                // rater.
                Func<string, string, string> getNewCollectionName = (oldCollectionName, defaultCollectionName) => (mdComboBoxesToBeRemoved.ContainsKey(oldCollectionName) ? mdComboBoxesToBeRemoved[oldCollectionName] : defaultCollectionName);

                // The two drop loops share one list, so the live and archived tables end up with
                // identical column removals.
                columnsToBeRemoved.ForEach(column => SqlQueryCommand.Add(PatchHelper.DropColumn_Command("KerbsAndPits", column)));
                columnsToBeRemoved.ForEach(
                    column => SqlQueryCommand.Add(PatchHelper.DropColumn_Command("KerbsAndPits_archived", column)));

                // Each of the 28 distinct names becomes one update, from name+MDCB to
                // newName+MDCB, with KerbsAndPits and RisksForm passed along. For example,
                // overallRiskIndexMDCB becomes oriMDCB.
                mdComboBoxesToBeRemoved.Keys.Union(extraComboBoxesToBeRemoved).ToList().ForEach(mdComboBox => SqlQueryCommand.Add(PatchHelper.Update_MDCB_Combo_boxItemFrom(
                    mdComboBox + "MDCB", "KerbsAndPits", getNewCollectionName(mdComboBox, mdComboBox) + "MDCB",
                    "RisksForm")));

                // These are queued last, after every update, and are limited to the 25 dictionary
                // keys. The three extras stay in place.
                mdComboBoxesToBeRemoved.Keys.ToList().ForEach(
                    mdComboBox => SqlQueryCommand.Add(PatchHelper.Remove_MDCB_Combo_boxItemBy(mdComboBox + "MDCB", "KerbsAndPits")));
            }
            catch (Exception exp)
            {
                // A failure anywhere above is only logged. The patch still constructs, holding a
                // partial command list.
                Logger.Error(exp);
            }
        }
    }
}

/*
 * Queues SQL commands that move IntersectionRoads risk-assessment values into a risk table and
 * then strip the old risk columns and combo-box bindings. All of the work happens in the
 * constructor, which appends to the inherited SqlQueryCommand list in a fixed order. The value
 * copy comes first, then column drops on the live and _archived tables, then combo-box
 * retargeting, then combo-box removals. The constructor only builds this list and runs none of the
 * commands.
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
    class RiskAssessmentMigration037_IntersectionRoads : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid("13fc6054-a3d9-4a35-9532-c47b571e305e"); }
        }

        public override string Description
        {
            get { return "Migrate IntersectionRoads Risk Assessment values to Risk MD List Table"; }
        }

        public RiskAssessmentMigration037_IntersectionRoads()
        {
            IgnoreError = false;
            try
            {
                // This call comes before any drop is added, so any commands it appends to
                // SqlQueryCommand sit ahead of the DROP COLUMN commands. If it reads these
                // columns, moving it later would place it after their drops.
                RiskPatchHelper.CopyValueToRiskTable(SqlQueryCommand, "IntersectionRoads");

                // There are eighteen columns, and each is dropped from both IntersectionRoads and
                // IntersectionRoads_archived, which gives 36 drop commands.
                var columnsToBeRemoved = new List<string> { "overallRiskIndexRaw", "typeOfCustomer", "noOfCustomer", "assetLocation", "outageTime", "noOfFailure", "probabilityFailure", "likelihoodFailure", "publicHSCriticality", "environmentalCriticality", "socialCriticality", "economicCriticality", "criticality", "failurePotential", "targetRating", "sizeOfPart", "difficultyOfRepair", "costOfRepair" };
                // These names go through the update step, but they are not dictionary keys, so the
                // removal step never sees them.
                var extraComboBoxesToBeRemoved = new List<string> { "rater", "recommendedAction", "actionPriority" };
                // Keys are the current combo-box names and values are their target names. Only
                // overallRiskIndex changes, to ori; the other 24 keys map to themselves.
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

                // Returns the mapped name for a key and the default otherwise. Callers pass one
                // name as both arguments, so rater yields rater and overallRiskIndex yields ori.
                Func<string, string, string> getNewCollectionName = (oldCollectionName, defaultCollectionName) => (mdComboBoxesToBeRemoved.ContainsKey(oldCollectionName) ? mdComboBoxesToBeRemoved[oldCollectionName] : defaultCollectionName);

                // One list drives both tables, so the live and archived schemas lose the same
                // columns.
                columnsToBeRemoved.ForEach(column => SqlQueryCommand.Add(PatchHelper.DropColumn_Command("IntersectionRoads", column)));
                columnsToBeRemoved.ForEach(
                    column => SqlQueryCommand.Add(PatchHelper.DropColumn_Command("IntersectionRoads_archived", column)));

                // The union of the 25 keys and 3 extras gives 28 distinct names. Each queues an
                // update from name+MDCB to newName+MDCB, with IntersectionRoads and RisksForm as
                // the other arguments; for example, overallRiskIndexMDCB goes to oriMDCB.
                mdComboBoxesToBeRemoved.Keys.Union(extraComboBoxesToBeRemoved).ToList().ForEach(mdComboBox => SqlQueryCommand.Add(PatchHelper.Update_MDCB_Combo_boxItemFrom(
                    mdComboBox + "MDCB", "IntersectionRoads", getNewCollectionName(mdComboBox, mdComboBox) + "MDCB",
                    "RisksForm")));

                // Removals are queued after every update. Only the 25 dictionary keys are removed,
                // so raterMDCB, recommendedActionMDCB and actionPriorityMDCB are left in place.
                mdComboBoxesToBeRemoved.Keys.ToList().ForEach(
                    mdComboBox => SqlQueryCommand.Add(PatchHelper.Remove_MDCB_Combo_boxItemBy(mdComboBox + "MDCB", "IntersectionRoads")));
            }
            catch (Exception exp)
            {
                // A throw from any helper is logged and swallowed. The object is still
                // constructed, holding only the commands appended before the failure.
                Logger.Error(exp);
            }
        }
    }
}

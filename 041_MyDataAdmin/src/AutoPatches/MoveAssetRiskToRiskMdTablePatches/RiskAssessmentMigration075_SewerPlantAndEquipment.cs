/*
 * Queues the commands that migrate SewerPlantAndEquipment risk assessment data to the risk table
 * and then retire the old risk columns and combo-box items for that asset type. All work happens
 * in the constructor by appending to the inherited SqlQueryCommand collection, so the call
 * sequence is the queue sequence. That sequence is: copy values, drop eighteen columns from
 * SewerPlantAndEquipment and from SewerPlantAndEquipment_archived, reassign combo-box items, then
 * remove the old ones.
 */
using MyData.Components.Patch;
using System;
using System.Data.Common;
using System.Collections.Generic;
using System.Linq;

namespace MyData.Admin.AutoPatches.MoveAssetRiskToRiskMdTablePatches
{
    class RiskAssessmentMigration075_SewerPlantAndEquipment : SqlPatch
    {
        /// <summary>
        /// Always the same Guid, parsed from a fixed literal on every call, which gives this patch
        /// a stable identity distinct from its siblings.
        /// </summary>
        public override Guid ID
        {
            get
            {
                return new Guid("7ed4ae62-c991-4ae1-be6d-9bdc71595225");
            }
        }

        public override string Description
        {
            get
            {
                return "Migrate SewerPlantAndEquipment Risk Assessment values to Risk MD List Table";
            }
        }

        public RiskAssessmentMigration075_SewerPlantAndEquipment()
        {
            // Set before anything that can throw, so the value holds regardless of how far the
            // command list gets built.
            IgnoreError = false;
            try
            {
                // Must stay ahead of the drops below if the copy reads any of the dropped columns,
                // because commands are queued in call order.
                RiskPatchHelper.CopyValueToRiskTable(SqlQueryCommand, "SewerPlantAndEquipment");

                // Eighteen columns dropped from both SewerPlantAndEquipment and its _archived
                // table. There is no deduplication, so a repeated name would queue a second drop
                // of the same column.
                List<string> columnRemoveList = new List<string>()
                {
                    "overallRiskIndexRaw","typeOfCustomer","noOfCustomer","assetLocation","outageTime","noOfFailure","probabilityFailure","likelihoodFailure","publicHSCriticality","environmentalCriticality","socialCriticality","economicCriticality","criticality","failurePotential","targetRating","sizeOfPart","difficultyOfRepair","costOfRepair"
                };
                // These are reassigned but never removed. Because no dictionary key matches them,
                // each maps to itself; for example, actionPriorityMDCB is copied to
                // actionPriorityMDCB.
                List<string> mdComboBoxToBeUpdateOnly = new List<string>
               {
                     "rater","recommendedAction","actionPriority",
               };

                #region Put into Dictionary
                // Each key is reassigned to its mapped name and then removed for
                // SewerPlantAndEquipment. Only overallRiskIndex differs, becoming oriMDCB. Union
                // with the update-only list gives 25 + 3 = 28 reassignment commands, and
                // duplicates between the lists would be collapsed.
                Dictionary<string, string> mdComboBoxesToBeRemoved = new Dictionary<string, string>
                {
                    {"overallRiskIndex"                ,"ori"},
                    {"typeOfCustomerCond"              ,"typeOfCustomerCond"},
                    {"noOfCustomerCond"                ,"noOfCustomerCond"},
                    {"outageTimeCond"                  ,"outageTimeCond"},
                    {"noOfFailureCond"                 ,"noOfFailureCond"},
                    {"difficultyOfRepairCond"          ,"difficultyOfRepairCond"},
                    {"probabilityFailureCond"          ,"probabilityFailureCond"},
                    {"likelihoodFailureCond"           ,"likelihoodFailureCond"},
                    {"criticalityCond"                 ,"criticalityCond"},
                    {"environmentalCriticalityCond"    ,"environmentalCriticalityCond"},
                    {"socialCriticalityCond"           ,"socialCriticalityCond"},
                    {"economicCriticalityCond"         ,"economicCriticalityCond"},
                    {"publicHSCriticalityCond"         ,"publicHSCriticalityCond"},
                    {"costOfRepairCond"                ,"costOfRepairCond"},
                    {"assetLocationCond"               ,"assetLocationCond"},
                    {"hazardRatingCond"                ,"hazardRatingCond"},
                    {"typeOfCustomer"                  ,"typeOfCustomer"},
                    {"difficultyOfRepair"              ,"difficultyOfRepair"},
                    {"probabilityFailure"              ,"probabilityFailure"},
                    {"likelihoodFailure"               ,"likelihoodFailure"},
                    {"criticality"                     ,"criticality"},
                    {"environmentalCriticality"        ,"environmentalCriticality"},
                    {"socialCriticality"               ,"socialCriticality"},
                    {"economicCriticality"             ,"economicCriticality"},
                    {"publicHSCriticality"             ,"publicHSCriticality"},
                };
                #endregion

                //Get new collection from old column name
                var getNewCollectionName =
                    new Func<string, string, string>(
                        (oldCollectionName, defaultCollectionName) =>
                            mdComboBoxesToBeRemoved.ContainsKey(oldCollectionName)
                                ? mdComboBoxesToBeRemoved[oldCollectionName]
                                : defaultCollectionName);

                //Remove columns
                columnRemoveList.ForEach(
                    column =>
                        SqlQueryCommand.Add(PatchHelper.DropColumn_Command("SewerPlantAndEquipment", column)));
                // Queued after the live-table drops. Reassignment is queued before removal, so no
                // key reaches Remove_MDCB_Combo_boxItemBy before it has passed through
                // Update_MDCB_Combo_boxItemFrom.
                columnRemoveList.ForEach(
                    column =>
                        SqlQueryCommand.Add(PatchHelper
                            .DropColumn_Command("SewerPlantAndEquipment_archived", column)));

                //Assign old value in OLd MDCombo to New MDCombo
                mdComboBoxesToBeRemoved.Keys.Union(mdComboBoxToBeUpdateOnly)
                    .ToList()
                    .ForEach(
                        mdComboBox =>
                            SqlQueryCommand.Add(
                                PatchHelper.Update_MDCB_Combo_boxItemFrom(mdComboBox + "MDCB", "SewerPlantAndEquipment",
                                    getNewCollectionName(mdComboBox, mdComboBox) + "MDCB", "RisksForm")));
                //Deleting old MDCombo infos by assetType
                mdComboBoxesToBeRemoved.Keys.ToList()
                    .ForEach(
                        mdComboBox =>
                            SqlQueryCommand.Add(
                                PatchHelper.Remove_MDCB_Combo_boxItemBy(mdComboBox + "MDCB", "SewerPlantAndEquipment")));


            }
            catch (Exception ex)
            {
                // The exception is caught and logged only; the patch is still constructed, holding
                // whatever commands were queued before the error.
                Logger.Error(ex);
            }
        }
    }
}

/*
 * Builds, when constructed, the SQL command list that migrates EquipmentSewerage risk data.
 * RiskPatchHelper.CopyValueToRiskTable queues its commands into SqlQueryCommand first. Then 18
 * legacy columns are dropped from EquipmentSewerage and EquipmentSewerage_archived, 28 MDCB combo
 * boxes are re-pointed to RisksForm, and 25 are removed from EquipmentSewerage. Each step only
 * appends, so the order of the Add calls fixes the order of the commands.
 */
using MyData.Components.Patch;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MyData.Admin.AutoPatches.MoveAssetRiskToRiskMdTablePatches
{
    class RiskAssessmentMigration083_EquipmentSewerage : SqlPatch
    {
        /// <summary>
        /// Each read parses the same fixed string, so the patch reports one unchanging identity.
        /// </summary>
        public override Guid ID
        {
            get { return new Guid("0308cc03-e190-49a4-929e-344e943542cd"); }
        }

        public override string Description
        {
            get { return "Migrate EquipmentSewerage Risk Assessment values to Risk MD List Table"; }
        }

        public RiskAssessmentMigration083_EquipmentSewerage()
        {
            IgnoreError = false;

            try
            {
                // Receives the shared list first, so its commands for this table precede all of
                // the drop, update and remove commands added below.
                RiskPatchHelper.CopyValueToRiskTable(SqlQueryCommand, "EquipmentSewerage");

                // These are column names, dropped from both the live and archived tables; the
                // combo-box names used later are a different set.
                var oldColumnsForAssetRisk = new List<string>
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
                    "costOfRepair"
                };

                // These are not dictionary keys, so they are re-pointed to RisksForm but left out
                // of the removal step.
                var oldColumnsForAssetElementRiskMD = new List<string>
                {
                    "rater",
                    "recommendedAction",
                    "actionPriority"
                };

                // Maps each old combo-box name to its RisksForm name. Only overallRiskIndex gets a
                // new name (ori); the other 24 map to themselves. Repeating a key would throw
                // here, and the catch below would then log it.
                var mdComboBoxesToBeRemoved = new Dictionary<string, string>
                {
                    { "overallRiskIndex", "ori" },
                    { "typeOfCustomerCond", "typeOfCustomerCond" },
                    { "noOfCustomerCond", "noOfCustomerCond" },
                    { "outageTimeCond", "outageTimeCond" },
                    { "noOfFailureCond", "noOfFailureCond" },
                    { "difficultyOfRepairCond", "difficultyOfRepairCond" },
                    { "probabilityFailureCond", "probabilityFailureCond" },
                    { "likelihoodFailureCond", "likelihoodFailureCond" },
                    { "criticalityCond", "criticalityCond" },
                    { "environmentalCriticalityCond", "environmentalCriticalityCond" },
                    { "socialCriticalityCond", "socialCriticalityCond" },
                    { "economicCriticalityCond", "economicCriticalityCond" },
                    { "publicHSCriticalityCond", "publicHSCriticalityCond" },
                    { "costOfRepairCond", "costOfRepairCond" },
                    { "assetLocationCond", "assetLocationCond" },
                    { "hazardRatingCond", "hazardRatingCond"},
                    { "typeOfCustomer", "typeOfCustomer" },
                    { "difficultyOfRepair", "difficultyOfRepair" },
                    { "probabilityFailure", "probabilityFailure" },
                    { "likelihoodFailure", "likelihoodFailure" },
                    { "criticality", "criticality" },
                    { "environmentalCriticality", "environmentalCriticality" },
                    { "socialCriticality", "socialCriticality" },
                    { "economicCriticality", "economicCriticality" },
                    { "publicHSCriticality", "publicHSCriticality" }
                };

                // Returns the dictionary value for a key and the default otherwise. Both arguments
                // are the same name, so a name that is not a key passes through unchanged.
                Func<string, string, string> getNewCollectionName = (oldCollectionName, defaultCollectionName) =>
                {
                    return mdComboBoxesToBeRemoved.ContainsKey(oldCollectionName) ? mdComboBoxesToBeRemoved[oldCollectionName] : defaultCollectionName;
                };

                oldColumnsForAssetRisk.ForEach(column => SqlQueryCommand.Add(PatchHelper.DropColumn_Command("EquipmentSewerage", column)));
                oldColumnsForAssetRisk.ForEach(column => SqlQueryCommand.Add(PatchHelper.DropColumn_Command("EquipmentSewerage_archived", column)));

                // 25 keys plus 3 extra names give 28 updates. For example, overallRiskIndexMDCB on
                // EquipmentSewerage maps to oriMDCB on RisksForm, while actionPriorityMDCB keeps
                // its name.
                mdComboBoxesToBeRemoved.Keys.Union(oldColumnsForAssetElementRiskMD).ToList().ForEach(mdComboBox => SqlQueryCommand.Add(PatchHelper.Update_MDCB_Combo_boxItemFrom($"{mdComboBox}MDCB", "EquipmentSewerage", $"{getNewCollectionName(mdComboBox, mdComboBox)}MDCB", "RisksForm")));
                // Only the 25 keys are removed, and these commands are queued after every update,
                // so each box's re-pointing appears first in the list.
                mdComboBoxesToBeRemoved.Keys.ToList().ForEach(mdComboBox => SqlQueryCommand.Add(PatchHelper.Remove_MDCB_Combo_boxItemBy($"{mdComboBox}MDCB", "EquipmentSewerage")));
            }
            catch (Exception ex)
            {
                // Errors while building are logged, not rethrown; commands queued before the error
                // stay in SqlQueryCommand.
                Logger.Error(ex);
            }
        }
    }
}

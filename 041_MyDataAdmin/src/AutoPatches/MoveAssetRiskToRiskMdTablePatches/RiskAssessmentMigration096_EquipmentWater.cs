/*
 * Appends SQL commands to the inherited SqlQueryCommand list that move EquipmentWater risk data
 * out of EquipmentWater and EquipmentWater_archived. The copy helper comes first, then column
 * drops for both tables. Combo-box updates for RisksForm follow, then removals, so copying
 * precedes dropping and every update precedes every removal.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.MoveAssetRiskToRiskMdTablePatches
{
    class RiskAssessmentMigration096_EquipmentWater : SqlPatch
    {
        #region Overrides of SqlPatch

        /// <summary>
        /// Gets a value that indicates the ID of this patch.
        /// </summary>
        public override Guid ID
        {
            get { return new Guid("a909cf1d-a0c1-4a8d-989f-8fb81d9eb508"); }
        }

        /// <summary>
        /// Gets a value that describes this patch.
        /// </summary>
        public override string Description
        {
            get { return "Migrate EquipmentWater Risk Assessment values to Risk MD List Table"; }
        }

        #endregion

        /// <summary>
        /// Constructs an instance of this class.
        /// </summary>
        public RiskAssessmentMigration096_EquipmentWater()
        {
            // Set before the try block, so it is in place even if an exception cuts command
            // building short.
            IgnoreError = false;

            try
            {
                // Given the list first, so its commands come before those dropping the
                // EquipmentWater columns.
                RiskPatchHelper.CopyValueToRiskTable(SqlQueryCommand, "EquipmentWater");
                // Eighteen columns, each dropped from EquipmentWater and then from
                // EquipmentWater_archived, for 36 drop commands.
                var columnsToBeRemoved = new List<string> {
                    "overallRiskIndexRaw", "typeOfCustomer", "noOfCustomer",
                    "assetLocation", "outageTime", "noOfFailure",
                    "probabilityFailure", "likelihoodFailure",
                    "publicHSCriticality", "environmentalCriticality", "socialCriticality",
                    "economicCriticality", "criticality", "failurePotential", "targetRating",
                    "sizeOfPart", "difficultyOfRepair", "costOfRepair"
                };

                // Not keys below, so each maps to itself in the update and is never passed to the
                // removal.
                var sharedMDColumn = new List<string> { "rater", "recommendedAction", "actionPriority" };

                // Maps old combo-box names to new ones. overallRiskIndex goes to ori and the other
                // 24 are unchanged. A duplicate key would throw at initialization, and the catch
                // would log it before any drop was queued.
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
                    {"publicHSCriticality", "publicHSCriticality"}
                };

                // Returns the mapped value for a key, else the default; because callers pass the
                // same name twice, unknown names map to themselves.
                Func<string, string, string> getNewCollectionName =
                    (oldCollectionName, defaultCollectionName) =>
                        mdComboBoxesToBeRemoved.ContainsKey(oldCollectionName) ? mdComboBoxesToBeRemoved[oldCollectionName] : defaultCollectionName;

                columnsToBeRemoved.ForEach(column => SqlQueryCommand.Add(PatchHelper.DropColumn_Command("EquipmentWater", column)));
                columnsToBeRemoved.ForEach(column => SqlQueryCommand.Add(PatchHelper.DropColumn_Command("EquipmentWater_archived", column)));

                // 25 keys plus 3 shared names make 28 update commands. MDCB is appended to both
                // names, so overallRiskIndexMDCB is updated to oriMDCB for EquipmentWater under
                // RisksForm.
                mdComboBoxesToBeRemoved.Keys.Union(sharedMDColumn).ToList().ForEach(mdComboBox =>
                SqlQueryCommand.Add(PatchHelper.Update_MDCB_Combo_boxItemFrom(mdComboBox + "MDCB", "EquipmentWater", getNewCollectionName(mdComboBox, mdComboBox) + "MDCB", "RisksForm")));

                // Only the 25 keys are removed, and only after every update is queued, so the
                // shared combo boxes stay.
                mdComboBoxesToBeRemoved.Keys.ToList().ForEach(mdComboBox => SqlQueryCommand.Add(PatchHelper.Remove_MDCB_Combo_boxItemBy(mdComboBox + "MDCB", "EquipmentWater")));
                
            }
            catch (Exception error)
            {
                // The error is logged but not rethrown, so the patch holds the commands appended
                // before the failure.
                Logger.Error(error);
            }

        }
    }
}

/*
 * Appends SQL commands to the inherited SqlQueryCommand list that move Structures risk data out of
 * Structures and Structures_archived. The copy helper is called first. Column drops for both
 * tables follow, then 28 combo-box updates under RisksForm, then 25 removals, so the order copies,
 * drops, updates and then removes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.MoveAssetRiskToRiskMdTablePatches
{
    class RiskAssessmentMigration093_Structures : SqlPatch
    {
        #region Overrides of SqlPatch

        /// <summary>
        /// Gets a value that indicates the ID of this patch.
        /// </summary>
        public override Guid ID
        {
            get { return new Guid("710a98b9-e0ee-46ae-a07b-283199bde6df"); }
        }

        /// <summary>
        /// Gets a value that describes this patch.
        /// </summary>
        public override string Description
        {
            get { return "Migrate Structures Risk Assessment values to Risk MD List Table"; }
        }

        #endregion

        /// <summary>
        /// Constructs an instance of this class.
        /// </summary>
        public RiskAssessmentMigration093_Structures()
        {
            // Set before the try block so it applies even when the list is only partly built.
            IgnoreError = false;

            try
            {
                // Handed the command list ahead of every drop, so what it appends precedes
                // deletion of the Structures columns.
                RiskPatchHelper.CopyValueToRiskTable(SqlQueryCommand, "Structures");
                // Eighteen columns, dropped first from Structures and then from
                // Structures_archived, for 36 drop commands.
                var columnsToBeRemoved = new List<string> {
                    "overallRiskIndexRaw", "typeOfCustomer", "noOfCustomer",
                    "assetLocation", "outageTime", "noOfFailure",
                    "probabilityFailure", "likelihoodFailure",
                    "publicHSCriticality", "environmentalCriticality", "socialCriticality",
                    "economicCriticality", "criticality", "failurePotential", "targetRating",
                    "sizeOfPart", "difficultyOfRepair", "costOfRepair"
                };

                // Not keys of the dictionary, so these map to themselves in the update and are
                // left out of the removal.
                var sharedMDColumn = new List<string> { "rater", "recommendedAction", "actionPriority" };

                // Old combo-box name to new name. Only overallRiskIndex becomes ori, and the other
                // 24 entries are identical pairs. A duplicate key would throw during
                // initialization and be caught and logged.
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

                // Returns the dictionary value for a key, else the default passed in; with rater
                // as both arguments it returns rater.
                Func<string, string, string> getNewCollectionName =
                    (oldCollectionName, defaultCollectionName) =>
                        mdComboBoxesToBeRemoved.ContainsKey(oldCollectionName) ? mdComboBoxesToBeRemoved[oldCollectionName] : defaultCollectionName;

                columnsToBeRemoved.ForEach(column => SqlQueryCommand.Add(PatchHelper.DropColumn_Command("Structures", column)));
                columnsToBeRemoved.ForEach(column => SqlQueryCommand.Add(PatchHelper.DropColumn_Command("Structures_archived", column)));

                // Union yields 28 distinct names, 25 keys then 3 shared. Both sides get MDCB
                // appended, for example overallRiskIndexMDCB updated to oriMDCB under RisksForm.
                mdComboBoxesToBeRemoved.Keys.Union(sharedMDColumn).ToList().ForEach(mdComboBox =>
                SqlQueryCommand.Add(PatchHelper.Update_MDCB_Combo_boxItemFrom(mdComboBox + "MDCB", "Structures", getNewCollectionName(mdComboBox, mdComboBox) + "MDCB", "RisksForm")));

                // Removal covers only the 25 keys and is queued after all updates, leaving the
                // three shared names in place.
                mdComboBoxesToBeRemoved.Keys.ToList().ForEach(mdComboBox => SqlQueryCommand.Add(PatchHelper.Remove_MDCB_Combo_boxItemBy(mdComboBox + "MDCB", "Structures")));
                
            }
            catch (Exception error)
            {
                // Logged and not rethrown, so construction succeeds with the commands gathered
                // before the error.
                Logger.Error(error);
            }

        }
    }
}

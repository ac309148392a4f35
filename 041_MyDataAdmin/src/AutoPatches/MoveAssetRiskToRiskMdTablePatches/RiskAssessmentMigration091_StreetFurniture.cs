/*
 * Appends SQL commands to the inherited SqlQueryCommand list that move StreetFurniture risk data
 * out of the asset tables. The copy helper goes first. Column drops on StreetFurniture and
 * StreetFurniture_archived follow, then combo-box updates under RisksForm, then combo-box
 * removals, so every update is queued before any removal.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.MoveAssetRiskToRiskMdTablePatches
{
    class RiskAssessmentMigration091_StreetFurniture : SqlPatch
    {
        #region Overrides of SqlPatch

        /// <summary>
        /// Gets a value that indicates the ID of this patch.
        /// </summary>
        public override Guid ID
        {
            get { return new Guid("88ed34e2-b5b1-4f8a-9fd7-16de88b198e2"); }
        }

        /// <summary>
        /// Gets a value that describes this patch.
        /// </summary>
        public override string Description
        {
            get { return "Migrate StreetFurniture Risk Assessment values to Risk MD List Table"; }
        }

        #endregion

        /// <summary>
        /// Constructs an instance of this class.
        /// </summary>
        public RiskAssessmentMigration091_StreetFurniture()
        {
            // Set before the try block, so it holds even when building the command list fails.
            IgnoreError = false;

            try
            {
                // Gets the shared command list first, so whatever it appends sits ahead of the
                // drops that delete these columns.
                RiskPatchHelper.CopyValueToRiskTable(SqlQueryCommand, "StreetFurniture");
                // Eighteen names; each one produces one drop for the live table and one for the
                // archived table, 36 commands in all.
                var columnsToBeRemoved = new List<string> {
                    "overallRiskIndexRaw", "typeOfCustomer", "noOfCustomer",
                    "assetLocation", "outageTime", "noOfFailure",
                    "probabilityFailure", "likelihoodFailure",
                    "publicHSCriticality", "environmentalCriticality", "socialCriticality",
                    "economicCriticality", "criticality", "failurePotential", "targetRating",
                    "sizeOfPart", "difficultyOfRepair", "costOfRepair"
                };

                // These three names have no dictionary entry, so each gets an update mapped to
                // itself and is never removed.
                var sharedMDColumn = new List<string> { "rater", "recommendedAction", "actionPriority" };

                // Keys are old combo-box names and values are the names they are updated to. Only
                // overallRiskIndex changes, to ori, and the other 24 map to themselves. A
                // duplicate key would make this initializer throw, which the catch only logs.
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

                // Returns the mapped name for a key and otherwise the default, so overallRiskIndex
                // yields ori while rater yields rater.
                Func<string, string, string> getNewCollectionName =
                    (oldCollectionName, defaultCollectionName) =>
                        mdComboBoxesToBeRemoved.ContainsKey(oldCollectionName) ? mdComboBoxesToBeRemoved[oldCollectionName] : defaultCollectionName;

                columnsToBeRemoved.ForEach(column => SqlQueryCommand.Add(PatchHelper.DropColumn_Command("StreetFurniture", column)));
                columnsToBeRemoved.ForEach(column => SqlQueryCommand.Add(PatchHelper.DropColumn_Command("StreetFurniture_archived", column)));

                // The union of 25 keys and 3 shared names gives 28 items. MDCB is appended to both
                // the old and the new name, so overallRiskIndexMDCB is updated to oriMDCB.
                mdComboBoxesToBeRemoved.Keys.Union(sharedMDColumn).ToList().ForEach(mdComboBox => 
                SqlQueryCommand.Add(PatchHelper.Update_MDCB_Combo_boxItemFrom(mdComboBox + "MDCB", "StreetFurniture", getNewCollectionName(mdComboBox, mdComboBox) + "MDCB", "RisksForm")));

                // Removes only the 25 dictionary keys, after all updates are queued, so the three
                // shared names survive.
                mdComboBoxesToBeRemoved.Keys.ToList().ForEach(mdComboBox => SqlQueryCommand.Add(PatchHelper.Remove_MDCB_Combo_boxItemBy(mdComboBox + "MDCB", "StreetFurniture")));
                
            }
            catch (Exception error)
            {
                // The exception is logged, not rethrown, so the patch keeps only the commands
                // appended before the failure.
                Logger.Error(error);
            }

        }
    }
}

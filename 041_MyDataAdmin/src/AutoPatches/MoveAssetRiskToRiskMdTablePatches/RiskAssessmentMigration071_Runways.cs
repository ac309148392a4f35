/*
 * Queues the SQL that moves the Runways risk assessment out of the asset's own tables. The
 * constructor appends its work to the inherited SqlQueryCommand list in this order: the commands
 * from RiskPatchHelper.CopyValueToRiskTable; drops of 18 risk columns from Runways and then from
 * Runways_archived; 28 updates that point RisksForm combo box items at their new MDCB source; and
 * 25 removals of the old Runways combo boxes. ID and Description only return constants.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.MoveAssetRiskToRiskMdTablePatches
{
    /// <summary>
    /// Migration of Risk Assessment of Runways in the RisksForm
    /// </summary>
    class RiskAssessmentMigration071_Runways : SqlPatch
    {
        /// <summary>
        /// Identifies this patch. The literal differs from every other migration in this document,
        /// so each one keeps its own ID.
        /// </summary>
        public override Guid ID
        {
            get
            {
                // A new Guid is parsed from the same literal on every read, so repeated reads
                // compare equal.
                return new Guid("497ea399-fc77-497a-89ba-3f1a9f669483");
            }
        }
        
        public override string Description
        {
            get
            {
                // Fixed text that names Runways. It has no effect on the commands the constructor
                // queues.
                return "Migrate Runways Risk Assessment values to Risk MD List Table";
            }
        }

        /// <summary>
        /// Constructor of the migration
        /// </summary>
        public RiskAssessmentMigration071_Runways()
        {
            // Set before anything is queued, so the flag is already in place if the try block
            // below stops part way.
            this.IgnoreError = false;

            // The copy is appended ahead of the 36 column drops, so in list order the values are
            // copied while their columns still exist. Each combo box's update is also appended
            // ahead of its removal. The lambda maps overallRiskIndex to "ori", which gives
            // overallRiskIndexMDCB → oriMDCB. The name actionPriority is not a dictionary key, so
            // it falls back to its default and gives actionPriorityMDCB → actionPriorityMDCB.
            // Union drops names that appear in both sources: 25 keys plus 3 mapping columns give
            // 28 updates, while the removal step covers only the 25 keys.
            try
            {
                // Copy Asset Risk Assessment Values to Risk MD List Tables
                RiskPatchHelper.CopyValueToRiskTable(SqlQueryCommand, "Runways");

                // Remove Asset Type Columns
                List<string> assetRiskColumnsToRemove = new List<string> {
                    "overallRiskIndexRaw","typeOfCustomer","noOfCustomer",
                    "assetLocation","outageTime","noOfFailure",
                    "probabilityFailure","likelihoodFailure","publicHSCriticality",
                    "environmentalCriticality","socialCriticality",
                    "economicCriticality","criticality","failurePotential",
                    "targetRating","sizeOfPart","difficultyOfRepair","costOfRepair"
                };

                // Remove Asset Type Mapping Table Columns
                List<string> mapTableColumnsToRemove = new List<string> {
                    "rater","recommendedAction","actionPriority"
                };

                // ComboBoxes to be removed with new Mapping
                Dictionary<string, string> mdComboBoxesToBeRemoved = new Dictionary<string, string>{
                    { "overallRiskIndex", "ori"},
                    { "typeOfCustomerCond", "typeOfCustomerCond"},
                    { "noOfCustomerCond", "noOfCustomerCond"},
                    { "outageTimeCond", "outageTimeCond"},
                    { "noOfFailureCond", "noOfFailureCond"},
                    { "difficultyOfRepairCond", "difficultyOfRepairCond"},
                    { "probabilityFailureCond", "probabilityFailureCond"},
                    { "likelihoodFailureCond", "likelihoodFailureCond"},
                    { "criticalityCond", "criticalityCond"},
                    { "environmentalCriticalityCond", "environmentalCriticalityCond"},
                    { "socialCriticalityCond", "socialCriticalityCond"},
                    { "economicCriticalityCond", "economicCriticalityCond"},
                    { "publicHSCriticalityCond", "publicHSCriticalityCond"},
                    { "costOfRepairCond", "costOfRepairCond"},
                    { "assetLocationCond", "assetLocationCond"},
                    { "hazardRatingCond", "hazardRatingCond"},

                    { "typeOfCustomer", "typeOfCustomer"},
                    { "difficultyOfRepair", "difficultyOfRepair"},
                    { "probabilityFailure", "probabilityFailure"},
                    { "likelihoodFailure", "likelihoodFailure"},
                    { "criticality", "criticality"},
                    { "environmentalCriticality", "environmentalCriticality"},
                    { "socialCriticality", "socialCriticality"},
                    { "economicCriticality", "economicCriticality"},
                    { "publicHSCriticality", "publicHSCriticality"},
                };

                // Determines the new combo box name if exists, else use the default.
                Func<String, String, String> getNewCollectionName = 
                    (oldCollectionName, defaultCollectionName) => mdComboBoxesToBeRemoved.ContainsKey(oldCollectionName) ? mdComboBoxesToBeRemoved[oldCollectionName] : defaultCollectionName;

                // Drop the Columns in the Asset's Table
                assetRiskColumnsToRemove.ForEach(
                    column => SqlQueryCommand.Add(PatchHelper.DropColumn_Command("Runways", column))
                );

                // Drop the Columns in the Asset's archived Table
                assetRiskColumnsToRemove.ForEach(
                    column => SqlQueryCommand.Add(PatchHelper.DropColumn_Command("Runways_archived", column))
                );

                // Update the Combo Box Item From value to the new Map
                mdComboBoxesToBeRemoved.Keys.Union(mapTableColumnsToRemove).ToList().ForEach(
                    mdComboBox => SqlQueryCommand.Add(PatchHelper.Update_MDCB_Combo_boxItemFrom(mdComboBox + "MDCB", "Runways", getNewCollectionName(mdComboBox, mdComboBox) + "MDCB", "RisksForm"))
                );

                // Remove the combo boxes for the Asset Type
                mdComboBoxesToBeRemoved.Keys.ToList().ForEach(
                    mdComboBox => SqlQueryCommand.Add(PatchHelper.Remove_MDCB_Combo_boxItemBy(mdComboBox + "MDCB", "Runways"))
                );
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, so the constructor still returns.
                // SqlQueryCommand keeps whatever was appended before the failure. For example, a
                // duplicate key in the dictionary initializer throws ArgumentException after the
                // copy commands have already been added.
                SqlPatch.Logger.Error(ex);
            }
        }
    }
}

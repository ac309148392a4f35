/*
 * Builds a migration for the EquipmentAndPlant table in the constructor, appending commands to the
 * inherited SqlQueryCommand list rather than executing anything here.
 * RiskPatchHelper.CopyValueToRiskTable takes the list first. Then 18 risk columns are dropped from
 * EquipmentAndPlant and EquipmentAndPlant_archived, 28 combo-box items are passed to the update
 * helper with RisksForm, and the 25 dictionary keys are passed to the remove helper. Commands end
 * up in the list in exactly that sequence.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.MoveAssetRiskToRiskMdTablePatches
{
    /// <summary>
    /// Overrides the SqlPatch ID and Description, and does its work during construction.
    /// </summary>
    class RiskAssessmentMigration022_EquipmentAndPlant : SqlPatch
    {
        public override Guid ID
        {
            // Every get parses the same literal, so the returned Guid is equal across calls and
            // instances.
            get { return new Guid("044a7a43-35ea-4919-94b2-163069f00038"); }
        }

        public override string Description
        {
            get { return "Migrate EquipmentAndPlant Risk Assessment values to Risk MD List Table"; }
        }

        public RiskAssessmentMigration022_EquipmentAndPlant()
        {
            IgnoreError = false;
            try
            {

                // Because this precedes the drops, anything it puts in SqlQueryCommand is queued
                // before the source columns are removed.
                RiskPatchHelper.CopyValueToRiskTable(SqlQueryCommand, "EquipmentAndPlant");

                // These 18 columns are dropped from EquipmentAndPlant and again from
                // EquipmentAndPlant_archived, making 36 commands.
                var riskSourceColumns = new List<string>()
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


                // These three are outside the dictionary keys, so they are updated but left in
                // place, not removed.
                var mdListRelatedColumns = new List<string>()
                {
                    "rater",
                    "recommendedAction",
                    "actionPriority"
                };

                // Old combo-box names map to new names, with MDCB added later. overallRiskIndex
                // becomes ori, and the other 24 keep their names. Each of the 25 keys is first
                // updated and then removed.
                var mdComboBoxesToBeRemoved = new Dictionary<string, string>()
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
                    { "hazardRatingCond", "hazardRatingCond" },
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

                // Returns the mapped value when the name is a key, otherwise the supplied default.
                // With both arguments equal, rater stays rater and overallRiskIndex turns into
                // ori.
                Func<string, string, string> getNewCollectionName = (string oldCollectionName, string defaultCollectionName) =>
                {
                    return mdComboBoxesToBeRemoved.ContainsKey(oldCollectionName) ?
                        mdComboBoxesToBeRemoved[oldCollectionName] :
                        defaultCollectionName;
                };

                // All live-table drops are queued before the archived-table drops, in list order.
                riskSourceColumns.ForEach(column => { SqlQueryCommand.Add(PatchHelper.DropColumn_Command("EquipmentAndPlant", column));  });
                riskSourceColumns.ForEach(column => { SqlQueryCommand.Add(PatchHelper.DropColumn_Command("EquipmentAndPlant_archived", column)); });

                // Union of 25 keys and 3 non-overlapping names yields 28 in first-seen order. Each
                // call gets old MDCB name, EquipmentAndPlant, new MDCB name and RisksForm, so
                // overallRiskIndexMDCB pairs with oriMDCB.
                mdComboBoxesToBeRemoved.Keys.Union(mdListRelatedColumns).ToList().ForEach(mdComboBox => SqlQueryCommand.Add(PatchHelper.Update_MDCB_Combo_boxItemFrom(mdComboBox + "MDCB", "EquipmentAndPlant",
                    getNewCollectionName(mdComboBox, mdComboBox) + "MDCB",
                    "RisksForm")));

                // These follow every update, cover the 25 keys only, and pass the old MDCB name
                // for EquipmentAndPlant.
                mdComboBoxesToBeRemoved.Keys.ToList().ForEach(mdComboBox => SqlQueryCommand.Add(PatchHelper.Remove_MDCB_Combo_boxItemBy(mdComboBox + "MDCB", "EquipmentAndPlant")));
            }
            catch (Exception ex)
            {
                // Exceptions during queuing are logged and suppressed, leaving any commands
                // already appended in the list.
                Logger.Error(ex);
            }
        }
    }
}

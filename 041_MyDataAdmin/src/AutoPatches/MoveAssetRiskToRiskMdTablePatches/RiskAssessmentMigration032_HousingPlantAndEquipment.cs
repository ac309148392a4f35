/*
 * Builds a migration for the HousingPlantAndEquipment asset table, entirely inside the
 * constructor. RiskPatchHelper.CopyValueToRiskTable is given the shared SqlQueryCommand collection
 * first. Drop-column commands for 18 old risk columns follow, once for the live table and once for
 * HousingPlantAndEquipment_archived. Then 28 combo-box items are repointed to the "RisksForm"
 * form, and finally 25 of them are removed for this asset. Statement order equals append order, so
 * the copy comes before any drop and the removals come after all updates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MyData.Components.Patch;
using Cysalix.Data;
using MyData.Util;

namespace MyData.Admin.AutoPatches.MoveAssetRiskToRiskMdTablePatches
{
    class RiskAssessmentMigration032_HousingPlantAndEquipment : SqlPatch
    {
        /// <summary>
        /// This literal differs in every migration class here and must stay unique to this class.
        /// </summary>
        public override Guid ID
        {
            get
            {
                return new Guid("d7b33de0-0d3b-42f2-a3e1-6ae9fb200a66");
            }
        }

        public override string Description
        {
            get
            {
                return "Migrate HousingPlantAndEquipment Risk Assessment values to Risk MD List Table";
            }
        }

        /// <summary>
        /// All commands are assembled in this constructor. An exception from any step is caught and
        /// logged below, so the object is still created.
        /// </summary>
        public RiskAssessmentMigration032_HousingPlantAndEquipment()
        {
            IgnoreError = false;

            try
            {
                // This is placed first so that anything it appends comes before the drop commands
                // for the old HousingPlantAndEquipment columns.
                RiskPatchHelper.CopyValueToRiskTable(SqlQueryCommand, "HousingPlantAndEquipment");

                // These 18 names each give one DropColumn_Command for the live table and one for
                // the archived table, which is 36 entries in all.
                var assetOldRiskColumns = new List<string>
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

                // These three columns are kept on the table. They only join the repointing step,
                // and since none is a dictionary key each maps to itself: "recommendedAction" goes
                // to "recommendedActionMDCB" on both sides.
                var assetUserRiskColumns = new List<string>
                {
                    "rater",
                    "recommendedAction",
                    "actionPriority"
                };

                // Each key is an old combo-box base name and each value is its new base name. Only
                // "overallRiskIndex" changes (to "ori"); the other 24 keys map to themselves. All
                // 25 keys are both repointed and removed below.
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

                // A dictionary hit returns the mapped value and a miss returns the fallback. For
                // example, ("overallRiskIndex", "overallRiskIndex") gives "ori", and ("rater",
                // "rater") gives "rater".
                Func<string, string, string> getNewCollectionName =
                    (oldCollectionName, defaultCollectionName) =>
                        mdComboBoxesToBeRemoved.ContainsKey(oldCollectionName)
                        ? mdComboBoxesToBeRemoved[oldCollectionName]
                        : defaultCollectionName;

                assetOldRiskColumns.ForEach(column => SqlQueryCommand.Add(PatchHelper.DropColumn_Command("HousingPlantAndEquipment", column)));

                // This applies the same 18 drops to the archived table so that the two stay in
                // step.
                assetOldRiskColumns.ForEach(column => SqlQueryCommand.Add(PatchHelper.DropColumn_Command("HousingPlantAndEquipment_archived", column)));

                // Union gives 28 distinct names: the 25 keys plus the 3 user columns, with no
                // overlap. Each name turns into one update from name + "MDCB" on
                // HousingPlantAndEquipment to the mapped name + "MDCB" on "RisksForm", such as
                // "typeOfCustomerMDCB" to "typeOfCustomerMDCB".
                mdComboBoxesToBeRemoved
                    .Keys
                    .Union(assetUserRiskColumns)
                    .ToList()
                    .ForEach(mdComboBox => SqlQueryCommand.Add(

                                PatchHelper.Update_MDCB_Combo_boxItemFrom(
                                    mdComboBox + "MDCB",
                                    "HousingPlantAndEquipment",
                                    getNewCollectionName(mdComboBox, mdComboBox) + "MDCB",
                                    "RisksForm"
                                    )));

                // These are appended only after every update and take just the 25 keys. The rater,
                // recommendedAction and actionPriority combo boxes are not removed here.
                mdComboBoxesToBeRemoved
                    .Keys
                    .ToList()
                    .ForEach(mdComboBox => SqlQueryCommand.Add(

                                PatchHelper.Remove_MDCB_Combo_boxItemBy(
                                    mdComboBox + "MDCB",
                                    "HousingPlantAndEquipment"
                                    )));


            }
            catch (Exception e)
            {
                // The exception is logged and swallowed, so SqlQueryCommand keeps only the entries
                // that were added before the failure.
                Logger.Error(e);
            }
        }
    }
}

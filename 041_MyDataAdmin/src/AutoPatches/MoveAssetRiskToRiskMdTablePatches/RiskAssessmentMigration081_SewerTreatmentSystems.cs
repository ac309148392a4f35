/*
 * Assembles, in the constructor, the SQL commands that migrate SewerTreatmentSystems risk data.
 * RiskPatchHelper.CopyValueToRiskTable adds its commands to SqlQueryCommand first. After that, 18
 * legacy columns are dropped from SewerTreatmentSystems and SewerTreatmentSystems_archived, 28
 * MDCB combo boxes are re-pointed to RisksForm, and 25 are then removed. Each step only appends to
 * the list, so the Add order is the command order.
 */
using MyData.Components.Patch;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MyData.Admin.AutoPatches.MoveAssetRiskToRiskMdTablePatches
{
    class RiskAssessmentMigration081_SewerTreatmentSystems : SqlPatch
    {
        /// <summary>
        /// Each read parses the same fixed string, so the patch identity never changes between
        /// reads.
        /// </summary>
        public override Guid ID
        {
            get { return new Guid("52e4a58a-641c-4504-85cb-1c5e33268a25"); }
        }

        public override string Description
        {
            get { return "Migrate SewerTreatmentSystems Risk Assessment values to Risk MD List Table"; }
        }

        public RiskAssessmentMigration081_SewerTreatmentSystems()
        {
            IgnoreError = false;

            try
            {
                // Called first with the shared list, so anything it queues for this table comes
                // before the drop, update and remove commands below.
                RiskPatchHelper.CopyValueToRiskTable(SqlQueryCommand, "SewerTreatmentSystems");

                // These are column names, dropped from both the live and archived tables; they are
                // not combo-box names, which get an MDCB suffix below.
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

                // These names are not dictionary keys, so the removal step skips them; they are
                // only re-pointed to RisksForm.
                var oldColumnsForAssetElementRiskMD = new List<string>
                {
                    "rater",
                    "recommendedAction",
                    "actionPriority"
                };

                // Maps each old combo-box name to its RisksForm name. Only overallRiskIndex
                // changes (to ori); the other 24 keep their names. A duplicate key would throw
                // during initialization, and the catch below would then log it.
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

                // Returns the mapped value for a dictionary key and the default for anything else.
                // Since both arguments receive the same name, names that are not keys come back as
                // they are.
                Func<string, string, string> getNewCollectionName = (oldCollectionName, defaultCollectionName) =>
                {
                    return mdComboBoxesToBeRemoved.ContainsKey(oldCollectionName) ? mdComboBoxesToBeRemoved[oldCollectionName] : defaultCollectionName;
                };

                oldColumnsForAssetRisk.ForEach(column => SqlQueryCommand.Add(PatchHelper.DropColumn_Command("SewerTreatmentSystems", column)));
                oldColumnsForAssetRisk.ForEach(column => SqlQueryCommand.Add(PatchHelper.DropColumn_Command("SewerTreatmentSystems_archived", column)));

                // 25 keys plus 3 extra names give 28 updates. For example, overallRiskIndexMDCB on
                // SewerTreatmentSystems goes to oriMDCB on RisksForm, and recommendedActionMDCB
                // keeps its name.
                mdComboBoxesToBeRemoved.Keys.Union(oldColumnsForAssetElementRiskMD).ToList().ForEach(mdComboBox => SqlQueryCommand.Add(PatchHelper.Update_MDCB_Combo_boxItemFrom($"{mdComboBox}MDCB", "SewerTreatmentSystems", $"{getNewCollectionName(mdComboBox, mdComboBox)}MDCB", "RisksForm")));
                // Only the 25 keys are removed, and these commands are appended after every
                // update, so each box's re-pointing comes first in the list.
                mdComboBoxesToBeRemoved.Keys.ToList().ForEach(mdComboBox => SqlQueryCommand.Add(PatchHelper.Remove_MDCB_Combo_boxItemBy($"{mdComboBox}MDCB", "SewerTreatmentSystems")));
            }
            catch (Exception ex)
            {
                // A failure while building is logged rather than rethrown, and commands added
                // before it stay queued.
                Logger.Error(ex);
            }
        }
    }
}

/*
 * Builds, in its constructor, the SQL commands that migrate Signals risk data.
 * RiskPatchHelper.CopyValueToRiskTable is handed SqlQueryCommand first. Then 18 legacy columns are
 * dropped from Signals and Signals_archived, 28 MDCB combo boxes are re-pointed to RisksForm, and
 * 25 of them are removed from Signals. All steps only append, so the Add order is the order the
 * commands are listed in.
 */
using MyData.Components.Patch;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MyData.Admin.AutoPatches.MoveAssetRiskToRiskMdTablePatches
{
    class RiskAssessmentMigration084_Signals : SqlPatch
    {
        /// <summary>
        /// Parses the same fixed string on every read, so the patch keeps one identity.
        /// </summary>
        public override Guid ID
        {
            get { return new Guid("19f454a6-ff61-47fb-8c5e-3a6261a7c2cc"); }
        }

        public override string Description
        {
            get { return "Migrate Signals Risk Assessment values to Risk MD List Table"; }
        }

        public RiskAssessmentMigration084_Signals()
        {
            IgnoreError = false;

            try
            {
                // Runs first with the shared list, so its commands for this table come before
                // every drop, update and remove command below.
                RiskPatchHelper.CopyValueToRiskTable(SqlQueryCommand, "Signals");

                // These are column names, dropped from both the live and archived tables; the
                // combo-box names later get an MDCB suffix.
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

                // These are missing from the dictionary keys, so they receive an update below but
                // no removal.
                var oldColumnsForAssetElementRiskMD = new List<string>
                {
                    "rater",
                    "recommendedAction",
                    "actionPriority"
                };

                // Maps each old combo-box name to its RisksForm name. overallRiskIndex is the only
                // one renamed (to ori); the other 24 stay the same. A duplicate key would throw
                // during initialization, and that exception would reach the catch below.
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

                // Returns the mapped value when the name is a key, otherwise the default. Callers
                // pass the same name twice, so names that are not keys come back unchanged.
                Func<string, string, string> getNewCollectionName = (oldCollectionName, defaultCollectionName) =>
                {
                    return mdComboBoxesToBeRemoved.ContainsKey(oldCollectionName) ? mdComboBoxesToBeRemoved[oldCollectionName] : defaultCollectionName;
                };

                oldColumnsForAssetRisk.ForEach(column => SqlQueryCommand.Add(PatchHelper.DropColumn_Command("Signals", column)));
                oldColumnsForAssetRisk.ForEach(column => SqlQueryCommand.Add(PatchHelper.DropColumn_Command("Signals_archived", column)));

                // 25 keys plus 3 extra names give 28 update commands. For example,
                // overallRiskIndexMDCB on Signals maps to oriMDCB on RisksForm, and
                // recommendedActionMDCB keeps its name.
                mdComboBoxesToBeRemoved.Keys.Union(oldColumnsForAssetElementRiskMD).ToList().ForEach(mdComboBox => SqlQueryCommand.Add(PatchHelper.Update_MDCB_Combo_boxItemFrom($"{mdComboBox}MDCB", "Signals", $"{getNewCollectionName(mdComboBox, mdComboBox)}MDCB", "RisksForm")));
                // These are queued after all updates and cover only the 25 keys, so each box is
                // re-pointed before its removal in the list.
                mdComboBoxesToBeRemoved.Keys.ToList().ForEach(mdComboBox => SqlQueryCommand.Add(PatchHelper.Remove_MDCB_Combo_boxItemBy($"{mdComboBox}MDCB", "Signals")));
            }
            catch (Exception ex)
            {
                // A failure while building the list is logged and swallowed; commands already
                // added remain queued.
                Logger.Error(ex);
            }
        }
    }
}

/*
 * Prepares, in its constructor, the SQL commands that migrate SewerValves risk data. The shared
 * SqlQueryCommand list first goes to RiskPatchHelper.CopyValueToRiskTable. Then 18 legacy columns
 * are dropped from SewerValves and SewerValves_archived, 28 MDCB combo boxes are re-pointed to
 * RisksForm, and 25 of them are removed from SewerValves. Every step merely appends, so the Add
 * order is the command order.
 */
using MyData.Components.Patch;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MyData.Admin.AutoPatches.MoveAssetRiskToRiskMdTablePatches
{
    class RiskAssessmentMigration082_SewerValves : SqlPatch
    {
        /// <summary>
        /// The same fixed string is parsed on each read, so the patch always keeps one identity.
        /// </summary>
        public override Guid ID
        {
            get { return new Guid("f1fd4fb8-41fb-4be4-91c8-20a428014b32"); }
        }

        public override string Description
        {
            get { return "Migrate SewerValves Risk Assessment values to Risk MD List Table"; }
        }

        public RiskAssessmentMigration082_SewerValves()
        {
            IgnoreError = false;

            try
            {
                // Passed the shared list before anything else, so the helper's commands for this
                // table precede every drop, update and remove below.
                RiskPatchHelper.CopyValueToRiskTable(SqlQueryCommand, "SewerValves");

                // These are column names, dropped from both the live and archived tables; the
                // combo-box names below are a separate, suffixed set.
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

                // These three are absent from the dictionary keys, so they are updated below but
                // never removed.
                var oldColumnsForAssetElementRiskMD = new List<string>
                {
                    "rater",
                    "recommendedAction",
                    "actionPriority"
                };

                // Maps each old combo-box name to its RisksForm name. Only overallRiskIndex is
                // renamed (to ori); the other 24 are unchanged. A duplicate key would throw here,
                // and the catch below would then leave only the helper's commands queued.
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

                // Uses the dictionary value for a key and the supplied default otherwise. Callers
                // pass the same name for both arguments, so a name that is not a key is returned
                // as is.
                Func<string, string, string> getNewCollectionName = (oldCollectionName, defaultCollectionName) =>
                {
                    return mdComboBoxesToBeRemoved.ContainsKey(oldCollectionName) ? mdComboBoxesToBeRemoved[oldCollectionName] : defaultCollectionName;
                };

                oldColumnsForAssetRisk.ForEach(column => SqlQueryCommand.Add(PatchHelper.DropColumn_Command("SewerValves", column)));
                oldColumnsForAssetRisk.ForEach(column => SqlQueryCommand.Add(PatchHelper.DropColumn_Command("SewerValves_archived", column)));

                // 25 keys plus 3 extra names give 28 update commands. For example,
                // overallRiskIndexMDCB on SewerValves maps to oriMDCB on RisksForm, and raterMDCB
                // maps to raterMDCB.
                mdComboBoxesToBeRemoved.Keys.Union(oldColumnsForAssetElementRiskMD).ToList().ForEach(mdComboBox => SqlQueryCommand.Add(PatchHelper.Update_MDCB_Combo_boxItemFrom($"{mdComboBox}MDCB", "SewerValves", $"{getNewCollectionName(mdComboBox, mdComboBox)}MDCB", "RisksForm")));
                // These commands are appended after every update and cover only the 25 keys, so
                // each box is re-pointed before its removal in the list.
                mdComboBoxesToBeRemoved.Keys.ToList().ForEach(mdComboBox => SqlQueryCommand.Add(PatchHelper.Remove_MDCB_Combo_boxItemBy($"{mdComboBox}MDCB", "SewerValves")));
            }
            catch (Exception ex)
            {
                // Exceptions during construction are logged and not rethrown; commands appended
                // before the failure remain in the list.
                Logger.Error(ex);
            }
        }
    }
}

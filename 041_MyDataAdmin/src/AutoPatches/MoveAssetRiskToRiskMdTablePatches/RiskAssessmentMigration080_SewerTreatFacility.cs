/*
 * Fills SqlQueryCommand at construction with the steps that migrate SewerTreatFacility risk data.
 * The shared list is first passed to RiskPatchHelper.CopyValueToRiskTable. Then 18 legacy columns
 * are dropped from SewerTreatFacility and SewerTreatFacility_archived, 28 MDCB combo boxes are
 * pointed at RisksForm, and 25 of those are removed. Nothing executes here; each step only
 * appends, so statement order is command order.
 */
using MyData.Components.Patch;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MyData.Admin.AutoPatches.MoveAssetRiskToRiskMdTablePatches
{
    class RiskAssessmentMigration080_SewerTreatFacility : SqlPatch
    {
        /// <summary>
        /// The same fixed string is parsed on every read, so the patch always reports one identity.
        /// </summary>
        public override Guid ID
        {
            get { return new Guid("8f194d59-6d66-405f-b0a1-f537a4ad7a89"); }
        }

        public override string Description
        {
            get { return "Migrate SewerTreatFacility Risk Assessment values to Risk MD List Table"; }
        }

        public RiskAssessmentMigration080_SewerTreatFacility()
        {
            IgnoreError = false;

            try
            {
                // Receives the shared list before anything else, so its commands for this table
                // precede all drop, update and remove commands below.
                RiskPatchHelper.CopyValueToRiskTable(SqlQueryCommand, "SewerTreatFacility");

                // These are table column names, dropped from the live and archived tables alike;
                // the combo-box names below are a separate set.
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

                // These names are absent from the dictionary keys, so they get an update below but
                // no removal.
                var oldColumnsForAssetElementRiskMD = new List<string>
                {
                    "rater",
                    "recommendedAction",
                    "actionPriority"
                };

                // Maps each old combo-box name to its RisksForm name. overallRiskIndex is the only
                // entry that changes (to ori); the other 24 map to themselves. A repeated key
                // would throw here, and the catch would then leave only the helper's commands
                // queued.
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

                // Uses the dictionary value when the name is a key and falls back to the default
                // otherwise. Callers pass the same name twice, so a name that is not a key is
                // returned unchanged.
                Func<string, string, string> getNewCollectionName = (oldCollectionName, defaultCollectionName)=>
                {
                    return mdComboBoxesToBeRemoved.ContainsKey(oldCollectionName) ? mdComboBoxesToBeRemoved[oldCollectionName] : defaultCollectionName;
                };

                oldColumnsForAssetRisk.ForEach(column => SqlQueryCommand.Add(PatchHelper.DropColumn_Command("SewerTreatFacility", column)));
                oldColumnsForAssetRisk.ForEach(column => SqlQueryCommand.Add(PatchHelper.DropColumn_Command("SewerTreatFacility_archived", column)));

                // Union yields 25 keys plus 3 extra names, for 28 update commands. For example,
                // overallRiskIndexMDCB becomes oriMDCB and actionPriorityMDCB stays
                // actionPriorityMDCB, on RisksForm.
                mdComboBoxesToBeRemoved.Keys.Union(oldColumnsForAssetElementRiskMD).ToList().ForEach(mdComboBox => SqlQueryCommand.Add(PatchHelper.Update_MDCB_Combo_boxItemFrom($"{mdComboBox}MDCB", "SewerTreatFacility", $"{getNewCollectionName(mdComboBox, mdComboBox)}MDCB", "RisksForm")));
                // Removal covers only the 25 keys and is queued after every update, so no box is
                // removed earlier in the list than its re-pointing.
                mdComboBoxesToBeRemoved.Keys.ToList().ForEach(mdComboBox => SqlQueryCommand.Add(PatchHelper.Remove_MDCB_Combo_boxItemBy($"{mdComboBox}MDCB", "SewerTreatFacility")));
            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed, so construction never throws; any commands
                // appended before the failure remain.
                Logger.Error(ex);
            }
        }
    }
}

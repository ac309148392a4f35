/*
 * Builds, in its constructor, the SQL command list that migrates SewerServices risk data.
 * RiskPatchHelper.CopyValueToRiskTable queues its commands first. Then 18 legacy columns are
 * dropped from SewerServices and SewerServices_archived, 28 MDCB combo boxes are re-pointed to
 * RisksForm, and 25 of them are removed. Every step only appends to SqlQueryCommand, so the order
 * of the Add calls sets the order of the commands.
 */
using MyData.Components.Patch;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MyData.Admin.AutoPatches.MoveAssetRiskToRiskMdTablePatches
{
    class RiskAssessmentMigration079_SewerServices : SqlPatch
    {
        /// <summary>
        /// A new Guid is parsed from the same fixed string on every read, so the patch always
        /// reports one identity.
        /// </summary>
        public override Guid ID
        {
            get { return new Guid("74cae0ef-cadf-4b19-a21f-06f01ea9d545"); }
        }

        public override string Description
        {
            get { return "Migrate SewerServices Risk Assessment values to Risk MD List Table"; }
        }

        public RiskAssessmentMigration079_SewerServices()
        {
            IgnoreError = false;

            try
            {
                // Receives the shared list first, so whatever it queues for this table comes
                // before every drop, update and remove command below.
                RiskPatchHelper.CopyValueToRiskTable(SqlQueryCommand, "SewerServices");

                // These are plain column names, dropped from both tables; the combo-box names
                // below carry an MDCB suffix.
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

                // These names are not dictionary keys, so they are re-pointed to RisksForm below
                // but never removed.
                var oldColumnsForAssetElementRiskMD = new List<string>
                {
                    "rater",
                    "recommendedAction",
                    "actionPriority"
                };

                // Maps each old combo-box name to its name on RisksForm. Only overallRiskIndex is
                // renamed (to ori); the other 24 keep their names. A duplicate key would make this
                // initializer throw, and that exception would end up in the catch below.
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

                // Returns the dictionary value when the name is a key, otherwise the default. Both
                // arguments receive the same name, so a name that is not a key comes back
                // unchanged.
                Func<string, string, string> getNewCollectionName = (oldCollectionName, defaultCollectionName) =>
                {
                    return mdComboBoxesToBeRemoved.ContainsKey(oldCollectionName) ? mdComboBoxesToBeRemoved[oldCollectionName] : defaultCollectionName;
                };

                oldColumnsForAssetRisk.ForEach(column => SqlQueryCommand.Add(PatchHelper.DropColumn_Command("SewerServices", column)));
                oldColumnsForAssetRisk.ForEach(column => SqlQueryCommand.Add(PatchHelper.DropColumn_Command("SewerServices_archived", column)));

                // 25 keys plus 3 extra names give 28 update commands. For example,
                // overallRiskIndexMDCB on SewerServices maps to oriMDCB on RisksForm, and
                // raterMDCB maps to raterMDCB.
                mdComboBoxesToBeRemoved.Keys.Union(oldColumnsForAssetElementRiskMD).ToList().ForEach(mdComboBox => SqlQueryCommand.Add(PatchHelper.Update_MDCB_Combo_boxItemFrom($"{mdComboBox}MDCB", "SewerServices", $"{getNewCollectionName(mdComboBox, mdComboBox)}MDCB", "RisksForm")));
                // These are queued after all updates, so each of the 25 boxes is re-pointed
                // earlier in the list than its removal.
                mdComboBoxesToBeRemoved.Keys.ToList().ForEach(mdComboBox => SqlQueryCommand.Add(PatchHelper.Remove_MDCB_Combo_boxItemBy($"{mdComboBox}MDCB", "SewerServices")));
            }
            catch (Exception ex)
            {
                // Failures while building the list are logged, not rethrown; commands already
                // added stay in SqlQueryCommand.
                Logger.Error(ex);
            }
        }
    }
}

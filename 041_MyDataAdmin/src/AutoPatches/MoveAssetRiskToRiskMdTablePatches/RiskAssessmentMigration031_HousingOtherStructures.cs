/*
 * Builds a migration for the HousingOtherStructures asset table, entirely inside the constructor.
 * The shared SqlQueryCommand collection is first passed to RiskPatchHelper.CopyValueToRiskTable.
 * Commands are then appended to drop 18 old risk columns from both the live table and its
 * _archived twin. Next come commands that repoint 28 combo-box items to the "RisksForm" form, and
 * last come commands that remove 25 of those items from this asset. The append order follows the
 * order of the statements, so the copy step comes before every drop and every update comes before
 * every removal.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MyData.Components.Patch;
using Cysalix.Data;
using MyData.Util;

namespace MyData.Admin.AutoPatches.MoveAssetRiskToRiskMdTablePatches
{
    class RiskAssessmentMigration031_HousingOtherStructures : SqlPatch
    {
        /// <summary>
        /// Each migration class in this folder returns its own literal here, so this value must
        /// stay unique to this class.
        /// </summary>
        public override Guid ID
        {
            get
            {
                return new Guid("65d8f39a-6475-4fbb-9869-f2750d2bc172");
            }
        }

        public override string Description
        {
            get
            {
                return "Migrate HousingOtherStructures Risk Assessment values to Risk MD List Table";
            }
        }

        /// <summary>
        /// All commands are built in the constructor. If anything throws while the lists are built
        /// or the helpers are called, the catch below logs it and construction still completes.
        /// </summary>
        public RiskAssessmentMigration031_HousingOtherStructures()
        {
            IgnoreError = false;

            try
            {
                // This runs first, so whatever it adds to SqlQueryCommand comes before the
                // commands that drop the old columns from HousingOtherStructures.
                RiskPatchHelper.CopyValueToRiskTable(SqlQueryCommand, "HousingOtherStructures");

                // Each of these 18 names produces one DropColumn_Command per table. Two tables are
                // targeted, so 36 drop entries are appended in total.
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

                // These three columns are never dropped. They only join the repointing step, and
                // because none of them is a dictionary key each maps to itself: "rater" yields
                // "raterMDCB" as both source and target.
                var assetUserRiskColumns = new List<string>
                {
                    "rater",
                    "recommendedAction",
                    "actionPriority"
                };

                // Keys are the old combo-box base names and values are the new base names. Only
                // "overallRiskIndex" is renamed (to "ori"); the other 24 keys map to themselves.
                // Every key is repointed and then removed below.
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

                // Returns the mapped name when the dictionary has the key, and the fallback
                // otherwise. "overallRiskIndex" gives "ori", while "actionPriority" gives back the
                // default it was passed.
                Func<string, string, string> getNewCollectionName =
                    (oldCollectionName, defaultCollectionName) =>
                        mdComboBoxesToBeRemoved.ContainsKey(oldCollectionName)
                        ? mdComboBoxesToBeRemoved[oldCollectionName]
                        : defaultCollectionName;

                assetOldRiskColumns.ForEach(column => SqlQueryCommand.Add(PatchHelper.DropColumn_Command("HousingOtherStructures", column)));

                // This repeats the same 18 drops on the archived copy so that both tables end up
                // with the same columns.
                assetOldRiskColumns.ForEach(column => SqlQueryCommand.Add(PatchHelper.DropColumn_Command("HousingOtherStructures_archived", column)));

                // The union yields 28 distinct names, since the three user columns do not overlap
                // the 25 keys. Each name becomes one update from name + "MDCB" on
                // HousingOtherStructures to mapped name + "MDCB" on "RisksForm". For example,
                // "overallRiskIndexMDCB" becomes "oriMDCB".
                mdComboBoxesToBeRemoved
                    .Keys
                    .Union(assetUserRiskColumns)
                    .ToList()
                    .ForEach(mdComboBox => SqlQueryCommand.Add(

                                PatchHelper.Update_MDCB_Combo_boxItemFrom(
                                    mdComboBox + "MDCB",
                                    "HousingOtherStructures",
                                    getNewCollectionName(mdComboBox, mdComboBox) + "MDCB",
                                    "RisksForm"
                                    )));

                // These are appended after all updates and cover only the 25 dictionary keys. The
                // three user-column combo boxes are therefore repointed but not removed here.
                mdComboBoxesToBeRemoved
                    .Keys
                    .ToList()
                    .ForEach(mdComboBox => SqlQueryCommand.Add(

                                PatchHelper.Remove_MDCB_Combo_boxItemBy(
                                    mdComboBox + "MDCB",
                                    "HousingOtherStructures"
                                    )));


            }
            catch (Exception e)
            {
                // The exception is logged rather than rethrown, so a failure partway through
                // leaves SqlQueryCommand holding only the entries appended before the throw.
                Logger.Error(e);
            }
        }
    }
}

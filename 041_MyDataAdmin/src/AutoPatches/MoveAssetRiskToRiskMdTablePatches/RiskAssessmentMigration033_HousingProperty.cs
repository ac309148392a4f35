/*
 * Builds a migration for the HousingProperty asset table, all within the constructor. The shared
 * SqlQueryCommand collection first goes to RiskPatchHelper.CopyValueToRiskTable. Drop commands for
 * 18 old risk columns are then appended, for HousingProperty and for HousingProperty_archived.
 * After that, 28 combo-box items are repointed to the "RisksForm" form, and 25 of them are then
 * removed for HousingProperty. The appends follow statement order, so the copy comes before every
 * drop and every update comes before every removal.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MyData.Components.Patch;
using Cysalix.Data;
using MyData.Util;

namespace MyData.Admin.AutoPatches.MoveAssetRiskToRiskMdTablePatches
{
    class RiskAssessmentMigration033_HousingProperty : SqlPatch
    {
        /// <summary>
        /// Each migration class here returns a different literal, so this value must stay unique to
        /// this class.
        /// </summary>
        public override Guid ID
        {
            get
            {
                return new Guid("b5c58cb1-6a26-4c31-9696-8a93642fd58b");
            }
        }

        public override string Description
        {
            get
            {
                return "Migrate HousingProperty Risk Assessment values to Risk MD List Table";
            }
        }

        /// <summary>
        /// Every command is built in this constructor. If a step throws, the catch below logs the
        /// exception and construction finishes regardless.
        /// </summary>
        public RiskAssessmentMigration033_HousingProperty()
        {
            IgnoreError = false;

            try
            {
                // This comes first, so its additions to SqlQueryCommand come ahead of the commands
                // that drop the old HousingProperty columns.
                RiskPatchHelper.CopyValueToRiskTable(SqlQueryCommand, "HousingProperty");

                // The 18 names here each produce one drop command per table, so 36 drop entries
                // are appended across the live and archived tables.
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

                // These three columns survive the drops and are used only for repointing. None is
                // a dictionary key, so each maps to itself: "actionPriority" gives
                // "actionPriorityMDCB" for both source and target.
                var assetUserRiskColumns = new List<string>
                {
                    "rater",
                    "recommendedAction",
                    "actionPriority"
                };

                // This maps 25 old combo-box base names to new ones. Only "overallRiskIndex" is
                // renamed (to "ori"), and the remaining 24 keys map to themselves. Every key is
                // repointed first and then removed.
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

                // Returns the dictionary value for a known key and otherwise the default argument.
                // "overallRiskIndex" yields "ori", while "recommendedAction" yields whatever
                // default was supplied.
                Func<string, string, string> getNewCollectionName =
                    (oldCollectionName, defaultCollectionName) =>
                        mdComboBoxesToBeRemoved.ContainsKey(oldCollectionName)
                        ? mdComboBoxesToBeRemoved[oldCollectionName]
                        : defaultCollectionName;

                assetOldRiskColumns.ForEach(column => SqlQueryCommand.Add(PatchHelper.DropColumn_Command("HousingProperty", column)));

                // The same 18 columns are dropped from the archive table so that its shape follows
                // the live table.
                assetOldRiskColumns.ForEach(column => SqlQueryCommand.Add(PatchHelper.DropColumn_Command("HousingProperty_archived", column)));

                // The union has 28 distinct members, because the keys and the user columns share
                // no names. Each member becomes an update from member + "MDCB" on HousingProperty
                // to mapped name + "MDCB" on "RisksForm". For example, "overallRiskIndexMDCB"
                // becomes "oriMDCB".
                mdComboBoxesToBeRemoved
                    .Keys
                    .Union(assetUserRiskColumns)
                    .ToList()
                    .ForEach(mdComboBox => SqlQueryCommand.Add(

                                PatchHelper.Update_MDCB_Combo_boxItemFrom(
                                    mdComboBox + "MDCB",
                                    "HousingProperty",
                                    getNewCollectionName(mdComboBox, mdComboBox) + "MDCB",
                                    "RisksForm"
                                    )));

                // These are appended after all updates and iterate only the 25 keys. The three
                // user-column combo boxes therefore stay in place after this step.
                mdComboBoxesToBeRemoved
                    .Keys
                    .ToList()
                    .ForEach(mdComboBox => SqlQueryCommand.Add(

                                PatchHelper.Remove_MDCB_Combo_boxItemBy(
                                    mdComboBox + "MDCB",
                                    "HousingProperty"
                                    )));


            }
            catch (Exception e)
            {
                // Logging instead of rethrowing means a mid-build failure leaves SqlQueryCommand
                // with just the entries appended so far.
                Logger.Error(e);
            }
        }
    }
}

/*
 * Builds a migration for the InfiltrationDevice asset table, entirely within the constructor. It
 * first passes the shared SqlQueryCommand collection to RiskPatchHelper.CopyValueToRiskTable.
 * Commands to drop 18 old risk columns are then appended for InfiltrationDevice and for
 * InfiltrationDevice_archived. After that, 28 combo-box items are repointed to the "RisksForm"
 * form, and 25 of them are then removed for this asset. Statement order is append order, so the
 * copy comes before every drop and the updates come before the removals.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MyData.Components.Patch;
using Cysalix.Data;
using MyData.Util;

namespace MyData.Admin.AutoPatches.MoveAssetRiskToRiskMdTablePatches
{
    class RiskAssessmentMigration035_InfiltrationDevice : SqlPatch
    {
        /// <summary>
        /// Each migration class here returns a different literal, so this value must stay unique to
        /// this class.
        /// </summary>
        public override Guid ID
        {
            get
            {
                return new Guid("4f00471b-7a61-4207-8b57-db2c5fb9f6f3");
            }
        }

        public override string Description
        {
            get
            {
                return "Migrate InfiltrationDevice Risk Assessment values to Risk MD List Table";
            }
        }

        /// <summary>
        /// All commands are built in this constructor. If any step throws, the catch below logs it
        /// and construction still completes.
        /// </summary>
        public RiskAssessmentMigration035_InfiltrationDevice()
        {
            IgnoreError = false;

            try
            {
                // This goes first so that its additions to SqlQueryCommand come before the
                // commands that drop the old InfiltrationDevice columns.
                RiskPatchHelper.CopyValueToRiskTable(SqlQueryCommand, "InfiltrationDevice");

                // These 18 names each produce one drop command per table, giving 36 drop entries
                // across the live and archived tables.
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

                // These three columns are left on the table and are used only for repointing. None
                // is a dictionary key, so each maps to itself: "recommendedAction" gives
                // "recommendedActionMDCB" as both source and target.
                var assetUserRiskColumns = new List<string>
                {
                    "rater",
                    "recommendedAction",
                    "actionPriority"
                };

                // This maps 25 old combo-box base names to new ones. Only "overallRiskIndex" is
                // renamed (to "ori"), and the remaining 24 keys map to themselves. Every key is
                // repointed and afterwards removed.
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

                // Returns the mapped value when the key is present and the default argument
                // otherwise. For example, "overallRiskIndex" yields "ori", while "rater" yields
                // the supplied default.
                Func<string, string, string> getNewCollectionName =
                    (oldCollectionName, defaultCollectionName) =>
                        mdComboBoxesToBeRemoved.ContainsKey(oldCollectionName)
                        ? mdComboBoxesToBeRemoved[oldCollectionName]
                        : defaultCollectionName;

                assetOldRiskColumns.ForEach(column => SqlQueryCommand.Add(PatchHelper.DropColumn_Command("InfiltrationDevice", column)));

                // The same 18 drops are repeated on the archived table so that it stays in line
                // with the live one.
                assetOldRiskColumns.ForEach(column => SqlQueryCommand.Add(PatchHelper.DropColumn_Command("InfiltrationDevice_archived", column)));

                // The union gives 28 distinct names, since the keys and the user columns do not
                // overlap. Each name yields an update from name + "MDCB" on InfiltrationDevice to
                // mapped name + "MDCB" on "RisksForm", such as "criticalityMDCB" to
                // "criticalityMDCB".
                mdComboBoxesToBeRemoved
                    .Keys
                    .Union(assetUserRiskColumns)
                    .ToList()
                    .ForEach(mdComboBox => SqlQueryCommand.Add(

                                PatchHelper.Update_MDCB_Combo_boxItemFrom(
                                    mdComboBox + "MDCB",
                                    "InfiltrationDevice",
                                    getNewCollectionName(mdComboBox, mdComboBox) + "MDCB",
                                    "RisksForm"
                                    )));

                // These are appended after all updates and iterate only the 25 dictionary keys.
                // The three user-column combo boxes are left out of this removal.
                mdComboBoxesToBeRemoved
                    .Keys
                    .ToList()
                    .ForEach(mdComboBox => SqlQueryCommand.Add(

                                PatchHelper.Remove_MDCB_Combo_boxItemBy(
                                    mdComboBox + "MDCB",
                                    "InfiltrationDevice"
                                    )));


            }
            catch (Exception e)
            {
                // The exception is logged instead of rethrown, so a failure partway through leaves
                // SqlQueryCommand with only the entries appended before it.
                Logger.Error(e);
            }
        }
    }
}
